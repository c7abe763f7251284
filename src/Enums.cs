using System;

// The files name one value by different names in different places; each value is declared once
// and its other names are aliases of it, so that what one file writes, the file that reads it sees.

//Kind of a design space, as Model.getDSType tells it
[Serializable]
public enum DSType
{
    UD, DS = UD, DemandSide = UD, IAIBDS = UD,
    CO, ConsumerOther = CO, InputTraining = CO,
    CSDS, CollectorStation = CSDS,
    IFDS, IF = IFDS, InterfaceFloor = IFDS, IFparameters = IFDS,
    CIDS, CollecterIndividual = CIDS, parameter = CIDS,
    IADS, InterfaceArea = IADS, IAparameters = IADS,
    FR, FlowReverser = FR, DRM = FR,
    C, Consumer = C,
    Costs
}

//Type of a component; the values are the ComboBoxCCType indexes 0-3, All is only a filter
[Serializable]
public enum CCType
{
    Normal = 0, NORMAL = Normal,
    Template = 1, Test = Template, PROCESSING = Template,
    Body = 2, ControlInterface = Body, COMMUNICATION = Body,
    Group = 3, Real = Group, EVALUATION = Group,
    All = 4
}

//What a design space is in a tree: top = 0 (a DS), fr = 1, c = 2
[Serializable]
public enum DRType
{
    top = 0, TOP = top, dNORMAL = top,
    fr = 1,
    c = 2
}

//Kind of a connection in a tree
[Serializable]
public enum DRConnectionType
{
    INT, Coupled = INT, XFORM = INT, PARAMETER_TO_PARAMETER = INT, ifused = INT,
    OPT,
    CON, ifrconnection = CON, OC = CON, TO = CON, order = CON,
    VER,
    ISB, isbconnection = ISB, IC = ISB, isb = ISB,
    UNI,
    ASO,
    IndirectRemote, iib = IndirectRemote,
    IBox,
    ReducedBox,
    OtherDrivesMeBecauseOfMe,
    ifused2way,
    FRAMEWORK_TO_PARAMETER,
    EQUAL, equal = EQUAL,
    FORMULA_DEPENDENT,
    ConditionalEqual,
    TrueFalse,
    DR_2
}

//Kind of matrix DSMatrix shows: DS to DS (DSM), DS to FR (ADM), DS to CO (PIM)
[Serializable]
public enum DSMType
{
    DStoDS, DSM_DS2DS = DStoDS,
    DStoFR,
    DSToCO, PIM = DSToCO
}

//How a design solution is realized; the first seven are the cbRealization positions 0-6
[Serializable]
public enum RealizationType
{
    None, CCSPEC = None,
    Freecad, EXTCC = Freecad, Spreadsheet = Freecad, CATIADPs = Freecad,
    CATIA_Excel, EXTAD = CATIA_Excel, CATIAVBA = CATIA_Excel, EXCEL = CATIA_Excel,
    VBS, EXTAE = VBS, CATIAVBS = VBS, CWSCRIPT = VBS, ExcelOnly_OneSheetForAll = VBS,
    Read_Excel_File, EXTAS = Read_Excel_File, JavaScript = Read_Excel_File, IPSSPREADSHEET = Read_Excel_File,
    Read_CSV_File, LINK = Read_CSV_File, Python = Read_CSV_File, EXCELVB = Read_CSV_File,
    IPS_LUA, SQLThread = IPS_LUA, IPS_Matlab_no_format = IPS_LUA,
    Excel_File,
    Done,
    Composed
}

//Which arrows Sketch.DrawAllConnections draws
[Serializable]
public enum ArrowFilter
{
    All,
    DontShow,
    OnlyOut
}

//Log levels, lowest first: a message shows when LogShowLevel <= its level
[Serializable]
public enum LogLevel
{
    DEBUG = 0,
    fEVENT,
    Hint,
    INFORMATIONAL, INFO = INFORMATIONAL, INFORM = INFORMATIONAL, Info = INFORMATIONAL,
    CCMOnly,
    WARNING, WARN = WARNING, Warning = WARNING, warning = WARNING,
    ERROR, ErrorFlag = ERROR,
    ExitFlag
}

//Direction of a parameter map: NONE (Both) writes the result into the parent parameter, INPUT
//(ParentToDR) into the target parameter, DRToModelSelf into the composition parameter
[Serializable]
public enum MapDirection
{
    NONE, Both = NONE,
    INPUT, Input = INPUT, ParentToDR = INPUT,
    Output,
    DRToModelSelf
}

//Type of a parameter map; None for maps that link no interaction
[Serializable]
public enum MapType
{
    None,
    parameterMapping, IA = parameterMapping
}
