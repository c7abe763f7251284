// Names under which the files use the classes beside them: each object keeps one type
global using DesignSolution = DesignSpace;
global using DesignRepresentation = DiagramRegion;
global using IFDS = DesignSpace;
global using CSDS = DesignSpace;
global using IADS = DesignSpace;
global using FRDS = DesignSpace;
global using DType = DRType;
