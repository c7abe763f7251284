/*
 * Links each component's interaction design spaces to interfaces on other components by matching
 * "Type" parameter values. It also rewrites parameter-map references to global parameters and
 * writes realization files under C:\CCM for the PDM mapping, FreeCAD, Pro/E and RD&T scripts.
 * Connections are stored as ParameterMap objects on the interaction spaces, and realizeSAsMapping
 * writes one link record for each map already present. The CAD-model steps pass data through
 * parameters: realizeDSCadmodel stores its script in "RD&T Model Script",
 * realizeOptimizedLocatingScheme stores a file path in the locating scheme's "Type", and
 * realizeDSCadmodelwithLocatingScheme reads both back. Part numbers in file names follow the order
 * of InstanceComponents.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Windows.Forms;


public partial class Model
{
    #region connect IA - between ADS and IFDS


    /// <summary>
    /// Matching for each non-external interaction space happens in two stages. Its "Type" value
    /// must equal an unconnected local interface "Type" with a non-null string value, and that
    /// local value must in turn equal an unconnected "Type" interface on a different component.
    /// Each hit adds a ParameterMap to the interaction space, keyed by the local interface
    /// parameter's ID and targeting the remote one. Unless IAMultiple is set, the break checks stop
    /// after the first map, so such a space gets at most one connection.
    /// </summary>
    private void connectIA()
    {
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace iada in cc.arrayIADS)
            {
                // These flags record how far the search got, so that only the earliest failing
                // stage is reported when nothing connects.
                bool connected = false;
                bool typeTest = false;
                bool localMatch = false;
                bool IAmultiple = iada.IAMultiple;

                if (!iada.IAExternal)
                {
                    foreach (CCParameter iaParam in iada.arrayParameters)
                    {
                        if (iaParam.GetName() == "Type")
                        {
                            typeTest = true;
                            foreach (DesignSpace ifds in cc.arrayIFDS)
                            {
                                foreach (CCParameter ifParam in ifds.arrayParameters)
                                {
                                    if (ifParam.GetName() == "Type" && 
                                        !isConnected(ifParam) &&
                                        ifParam.GetStringValue() != null &&
                                        iaParam.GetValue().ToString() == ifParam.GetValue().ToString())
                                    {
                                        // Set as soon as a local interface matches, even if no
                                        // remote partner is found later; this separates the second
                                        // and third warnings below.
                                        localMatch = true;

                                        foreach (Component remoteCC in InstanceComponents)
                                        {
                                            // The same check is repeated at every loop level
                                            // because break leaves only the innermost loop; later
                                            // local matches then reach this line and exit at once
                                            // instead of adding more maps.
                                            if (connected && !IAmultiple)
                                                break;

                                            // Skipping the component's own ID keeps an interaction
                                            // from linking two interfaces of the same component.
                                            if (remoteCC.GetID() != cc.GetID())
                                            {
                                                foreach (DesignSpace remoteIFDS in remoteCC.arrayIFDS)
                                                {
                                                    if (connected && !IAmultiple)
                                                        break;

                                                    foreach (CCParameter remoteIFParam in remoteIFDS.arrayParameters)
                                                    {
                                                        if (connected && !IAmultiple)
                                                            break;

                                                        if (remoteIFParam.GetName() == "Type" &&
                                                            !isConnected(remoteIFParam) &&
                                                            remoteIFParam.GetValue().ToString() == ifParam.GetValue().ToString())
                                                        {
                                                            ParameterMap pm = new ParameterMap(ifParam.GetID(), ifParam.GetName() + " Map");
                                                            pm.SetType(MapType.parameterMapping);
                                                            pm.SetLinkedCCID(remoteCC.GetID());
                                                            pm.SetLocalIFParameter(ifParam.GetID());
                                                            pm.SetTargetParameter(remoteIFParam.GetID());

                                                            iada.AddParameterMap(pm);

                                                            Log(cc.GetName() + " IA: " + iada.Name + " connects " + cc.GetName() + " IF: " + ifParam.GetValue().ToString() + " to " + remoteCC.GetName() + " IF: " + remoteIFParam.GetValue().ToString());
                                                            connected = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }                               
                                }
                            }
                        }
                    }
                }

                if (connected)
                    continue;

                // The warning names the earliest stage that failed: no Type parameter, no matching
                // local interface, or a local match without a remote one.
                if (!typeTest)
                {
                    Log(cc.GetName() + " - Interaction: " + iada.Name + " has no Type-parameter declaring the interaction type.", LogLevel.warning);
                }
                else if (!localMatch)
                {
                    Log(cc.GetName() + " - Interaction: " + iada.Name + " cannot find any matching and unconnected local Interface to the Interaction", LogLevel.warning);
                }
                else
                {
                    Log(cc.GetName() + " - Interaction: " + iada.Name + " cannot find any matching and unconnected global Interface to the Interaction", LogLevel.warning);
                }
            }
        }
    }

    #endregion

    #region reconnect Global - connects all the ContractingInterfaces with each other

    private void reConnectGlobal()
    {
        // This form scans the global parameters of every instance component.
        reConnectGlobal(InstanceComponents);
    }

    /// <summary>
    /// Each parameter flagged global in the given components' CIDS and IFDS spaces has its
    /// references rewritten in every instance component's maps, so entries that held the
    /// parameter's model ID now hold its own ID. The target scan always covers all of
    /// InstanceComponents, whatever array is passed.
    /// </summary>
    private void reConnectGlobal(Component[] arrayCCs_)
    {
        foreach (Component cc in arrayCCs_)
        {
            // CIDS
            foreach (DesignSpace cids in cc.arrayCIDS)
            {
                foreach (CCParameter p in cids.arrayParameters)
                {
                    if (p.isGlobal())
                    {
                        // Every kind of design space and the diagram regions are searched, since a
                        // global parameter may be referenced from any of them.
                        foreach (Component cc2 in InstanceComponents)
                        {
                            reConnectGlobalarrayDS(cc2.arrayCIDS, p);
                            reConnectGlobalarrayDS(cc2.arrayIFDS, p);
                            reConnectGlobalarrayDS(cc2.arrayIADS, p);
                            reConnectGlobalarrayDS(cc2.arrayDS, p);
                            reConnectGlobalarrayDS(cc2.arrayCSDS, p);
                            reConnectGlobalarrayDS(cc2.arrayFR, p);
                            reConnectGlobalarrayDS(cc2.arrayC, p);
                            reConnectGlobalarrayDR(cc2.arrayDR, p);
                        }
                    }
                }
            }

            // IFDS
            foreach (DesignSpace ifds in cc.arrayIFDS)
            {
                foreach (CCParameter p in ifds.arrayParameters)
                {
                    if (p.isGlobal())
                    {
                        foreach (Component cc2 in InstanceComponents)
                        {
                            reConnectGlobalarrayDS(cc2.arrayCIDS, p);
                            reConnectGlobalarrayDS(cc2.arrayIFDS, p);
                            reConnectGlobalarrayDS(cc2.arrayIADS, p);
                            reConnectGlobalarrayDS(cc2.arrayDS, p);
                            reConnectGlobalarrayDS(cc2.arrayCSDS, p);
                            reConnectGlobalarrayDS(cc2.arrayFR, p);
                            reConnectGlobalarrayDS(cc2.arrayC, p);
                            reConnectGlobalarrayDR(cc2.arrayDR, p);
                        }
                    }
                }
            }
        }
    }

    private void reConnectGlobalarrayDS(DesignSpace[] arrayDS, CCParameter p)
    {
        // Entries equal to the parameter's model ID are replaced by its own ID, both in the
        // selected-parameter list and in targetParameter; all other entries are left as they are.
        foreach (DesignSpace ds in arrayDS)
        {
            foreach (ParameterMap pm in ds.arrayParameterMaps)
            {
                for (int i = 0; i < pm.arrayGuidSelectedParameters.Length; i++)
                {
                    if (pm.arrayGuidSelectedParameters[i] == p.GetModelID())
                        pm.arrayGuidSelectedParameters[i] = p.GetID();
                }
                if (p.GetModelID() == pm.targetParameter)
                    pm.targetParameter = p.GetID();
            }
        }

    }

    /// <summary>
    /// Unlike the design-space variant, diagram region connections also match the parameter's clone
    /// ID and leave targetParameter untouched.
    /// </summary>
    private void reConnectGlobalarrayDR(DiagramRegion[] arrayDR, CCParameter p)
    {
        foreach (DiagramRegion dr in arrayDR)
        {
            foreach (ParameterMap pm in dr.arrayDRconnections)
            {
                for (int i = 0; i < pm.arrayGuidSelectedParameters.Length; i++)
                {
                    if (pm.arrayGuidSelectedParameters[i] == p.GetModelID() || pm.arrayGuidSelectedParameters[i] == p.GetCloneID())
                        pm.arrayGuidSelectedParameters[i] = p.GetID();
                }
            }
        }
    }

    #endregion

    #region connect IA external - between two ADS in interactive lists

    /// <summary>
    /// Returns true at the first interaction parameter named "External Connections" whose value
    /// prints as "True"; returns false if there is none, including when there are no components.
    /// </summary>
    private bool checkIAexternal()
    {
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.GetName() == "External Connections" && p.GetValue().ToString() == "True")
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Handles interaction spaces marked IAExternal, comparing their "Type" value directly with
    /// unconnected "Type" interface parameters on every other component. There is no break, so one
    /// interaction can gain a map for each matching interface. These maps are keyed by the
    /// interaction parameter's own ID rather than a local interface, and carry externalIA = true.
    /// </summary>
    private void connectIAexternal()
    {
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                bool typeTest = false;
                bool connected = false;
                if (ds.IAExternal == true)
                {
                    foreach (CCParameter p in ds.arrayParameters)
                    {
                        if (p.GetName() == "Type")
                        {
                            typeTest = true;
                            foreach (Component cc2 in InstanceComponents)
                            {
                                if (cc2.GetID() != cc.GetID())
                                {
                                    foreach (DesignSpace ds2 in cc2.arrayIFDS)
                                    {
                                        foreach (CCParameter p2 in ds2.arrayParameters)
                                        {
                                            if (p2.GetName() == "Type" && !isConnected(p2) && p2.GetValue().ToString() == p.GetValue().ToString())
                                            {
                                                ParameterMap pm = new ParameterMap(p.GetID(), p.GetName() + " Map");
                                                pm.SetType(MapType.parameterMapping);
                                                pm.SetLinkedCCID(cc2.GetID());
                                                pm.SetLocalIFParameter(p.GetID());
                                                pm.SetTargetParameter(p2.GetID());
                                                pm.externalIA = true;
                                                ds.AddParameterMap(pm);

                                                Log(cc.GetName() + " IA: " + ds.Name + " connects " + cc.GetName() + " IF: " + p.GetValue().ToString() + " to " + cc2.GetName() + " IF: " + p2.GetValue().ToString());
                                                connected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only two warnings are possible here, because this path has no separate
                    // local-interface stage.
                    if (!connected)
                    {
                        if (!typeTest)
                        {
                            Log(cc.GetName() + " - Interaction: " + ds.Name + " has no Type-parameter declaring the interaction type.", LogLevel.warning);
                        }
                        else
                        {
                            Log(cc.GetName() + " - Interaction: " + ds.Name + " cannot find any matching and unconnected local Interface to the Interaction", LogLevel.warning);
                        }
                    }
                } 
            }
        }
 
    }

    #endregion

    #region realize model

    /// <summary>
    /// Runs three file writers in a fixed order; realizeDSCadmodel and the locating-scheme methods
    /// are not called from here.
    /// </summary>
    private void realizeModel()
    {
        realizeSAsMapping();
        realizeFreeCadmodel();
        realizeProE();
    }

    //File.Exists that also sees the files this program writes under Mono, where FileStream maps
    //the "C:\CCM\..." paths (MONO_IOMAP) and File.Exists does not
    private static bool FileExists(string path)
    {
        if (File.Exists(path))
            return true;
        try
        {
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return true;
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one box-primitive script per "CAD-model" design space and stores the same text in its
    /// "RD&amp;T Model Script" parameter. Part numbers start at 1 and count only CAD-model spaces
    /// across all components.
    /// </summary>
    private void realizeDSCadmodel()
    {
        // Declared outside the loops, so a CAD-model space that lacks one of these parameters
        // reuses the value read for an earlier part, or null for the first part.
        string Height = null;
        string Width = null;
        string Thickness = null;
        string mirrorSign = null;
        string Profile = null;

        int partNumber = 1;
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.Name == "CAD-model")
                {
                    string name = "Part " + Convert.ToString(partNumber) + " - " + cc.GetName();
                    // FileMode.Create truncates any existing file; for example, the first
                    // CAD-model space of a component named Door goes to "C:\CCM\Part 1 -
                    // Door.txt".
                    StreamWriter Thewriter = new StreamWriter(new FileStream(@"C:\CCM\" + name + ".txt", FileMode.Create, FileAccess.Write));
                    string mirrorOffset = "0";
                    foreach (CCParameter p in ds.arrayParameters)
                    {

                        if (p.GetName() == "Height")
                            Height = p.GetStringValue();
                        if (p.GetName() == "Width")
                            Width = p.GetStringValue();
                        if (p.GetName() == "Thickness")
                            Thickness = p.GetStringValue();
                        if (p.GetName() == "Profile")
                            Profile = p.GetStringValue();
                        if (p.GetName() == "Mirror")
                        {
                            // Only the exact string "-1" sets the minus sign; any other Mirror
                            // value clears it.
                            if (p.GetStringValue() == "-1")
                            {
                                mirrorSign = "-";
                            }
                            else
                            {
                                mirrorSign = "";
                            }
                        }

                        // This runs once per parameter, so the Mirror parameter's effect on mirrorSign
                        // is overwritten for part 2, which is always mirrored with offset -5.
                        if (partNumber == 2)
                        {
                            mirrorSign = "-";
                            mirrorOffset = "-5";
                        }
                        else
                        {
                            mirrorOffset = "0";
                        }
                    }

                    Thewriter.WriteLine("Create_Part; " + name + ";" + "\r");

                    string aScript;

                    if (Profile == "L-profile")
                    {
                        string s = "Create_Geoprim_Box; " + name + "; Box01; " + mirrorOffset + "; 0; 0; " + Thickness + "; 1000; " + Height + "; 1; 0; 0; 0; 0; 1;";
                        Thewriter.WriteLine(s);
                        aScript = s;

                        // The second leg of the L runs from Thickness to Width; e.g. Width 500 and
                        // Thickness 10 give a length of 490, negated when mirrorSign is "-".
                        s = "Create_Geoprim_Box; " + name + "; Box02; " + mirrorSign + Thickness + "; 0; 0; " + mirrorSign + (Convert.ToString(Convert.ToDouble(Width) - Convert.ToDouble(Thickness))) + "; 1000; " + Thickness + "; 1; 0; 0; 0; 0; 1;";
                        // The stored script joins the boxes with "\n" and leaves out the
                        // Create_Part line that the file starts with.
                        aScript = aScript + "\n" + s;
                        Thewriter.WriteLine(s);
                    }
                    else
                    {

                        string s = "Create_Geoprim_Box; " + name + "; Box01; 0; 0; 0; " + Thickness + "; 1000; " + Height + "; 1; 0; 0; 0; 0; 1;";
                        Thewriter.WriteLine(s);

                        aScript = s;

                        s = "Create_Geoprim_Box; " + name + "; Box02; " + Convert.ToString(Convert.ToDouble(Width) - Convert.ToDouble(Thickness)) + "; 0; 0; " + Thickness + "; 1000; " + Height + "; 1; 0; 0; 0; 0; 1;";

                        Thewriter.WriteLine(s);
                        aScript = aScript + "\n" + s;
                        string s2 = "Create_Geoprim_Box; " + name + "; Box03; " + Thickness + "; 0; 0; " + Convert.ToString(Convert.ToDouble(Width) - Convert.ToDouble(Thickness) * 2) +
                            "; 1000; " + Thickness + "; 1; 0; 0; 0; 0; 1;";
                        Thewriter.WriteLine(s2);
                        aScript = aScript + "\n" + s2;
                    }

                    Thewriter.Close();

                    // Every parameter named "RD&T Model Script" receives the script; if there is
                    // none, the text exists only in the file.
                    foreach (CCParameter p in ds.arrayParameters)
                    {
                        if (p.GetName() == "RD&T Model Script")
                        {
                            p.SetValue(aScript);
                        }
                    }

                    iLog("Creates RD&T model Script for:" + name);
                    // partNumber advances only for CAD-model spaces, so numbering runs across
                    // components, not within each one.
                    partNumber++;
                }
            }
        }
    }

    /// <summary>
    /// Runs only when "C:\CCM\SAs Mapping.txt" already exists, then truncates and rewrites it. Two
    /// fixed header records come first, then one 301 record per component. After that, for each
    /// component, it writes a 306 record for each CSDS space's CSID and a 307 record for each
    /// parameter map in its interaction spaces, pairing the component ID with the linked component
    /// ID.
    /// </summary>
    private void realizeSAsMapping()
    {
        if (FileExists(@"C:\CCM\SAs Mapping.txt"))
        {
            StreamWriter sw = new StreamWriter(new FileStream(@"C:\CCM\SAs Mapping.txt", FileMode.Create, FileAccess.Write));
            iLog("Creating SAs PDM-mapping");
            sw.WriteLine("100;BASIC_2.0;D1822;Company A;SAP/R3;2000-01-01");
            sw.WriteLine("120;Mechanical;Design;MecDes");
            foreach (Component cc in InstanceComponents)
            {
                Guid CCid = cc.GetID();
                sw.WriteLine("301;" + Convert.ToString(CCid) + ";" + cc.GetName() + ";" + "01;;;;;;;;");
            }
            // A second pass over the components keeps all 301 records ahead of every 306 and 307
            // record.
            foreach (Component cc in InstanceComponents)
            {
                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    Guid ccid = cc.GetID();
                    sw.WriteLine("306;" + Convert.ToString(ccid) + ";" + "01;" + Convert.ToString(ds.CSID) + ";" + "01;001;1;;;;");
                }
                foreach (DesignSpace ds in cc.arrayIADS)
                {                        
                    foreach (ParameterMap pm in ds.arrayParameterMaps)
                    {
                        Guid linkedCCID = pm.GetLinkedCCID();
                        Guid ccid = cc.GetID();
                        sw.WriteLine("307;" + Convert.ToString(ccid) + ";" + "01;" + Convert.ToString(linkedCCID) + ";" + "01;equal;");
                    }                        
                }
            }
            sw.Close();
        }
    }

    /// <summary>
    /// Writes "name=value" lines for each "Pro/E connection" space into one text file per component
    /// under C:\CCM\ProE. The file is named after iName when that is non-empty, otherwise after the
    /// component name. It is opened at the component's first such space and closed after the
    /// component, so several spaces of one component share a file, and components without such a
    /// space produce none.
    /// </summary>
    private void realizeProE()
    {
        string modelName;
        StreamWriter sw = null;
        bool appended = false;

        foreach(Component cc in InstanceComponents)
        {
            if (cc.iName != null && cc.iName != "")
            {
                modelName = cc.iName;
            }
            else
            {
                modelName = cc.GetName();
            }                
            // A name containing "#" loses its last three characters, so "Bracket#01" becomes
            // "Bracket"; a name shorter than three characters that contains "#" makes Substring
            // throw.
            if(modelName.Contains("#"))
                modelName = modelName.Substring(0, modelName.Length - 3);

            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.Name == "Pro/E connection")
                {
                    if (!appended)
                    {
                        
                        string path = @"C:\CCM\ProE\" + modelName + ".txt";

                        // An existing file is truncated; otherwise the file is made with
                        // CreateNew, which throws an IOException if the file already exists.
                        if (FileExists(path))
                        {
                            sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write));
                        }
                        else
                        {
                            sw = new StreamWriter(new FileStream(path, FileMode.CreateNew, FileAccess.Write));
                        }
                        
                        Log("Append Pro/E parameter file: " + modelName);

                        appended = true;
                    }

                    foreach (CCParameter p in ds.arrayParameters)
                    {
                        sw.WriteLine(p.GetName() + "=" + p.GetStringValue());
                    }

                    Log("Added Pro/E parameters for: " + cc.GetName());                                               
                }

            }

            // The writer is closed once per component, after all its "Pro/E connection" spaces.
            if (appended)
            {
                sw.Close();
                appended = false;
            }

            
        }     
        // Log entries gathered during the loop are pushed to the GUI once, after all components
        // are done.
        PutLogToGUI();
    }

    /// <summary>
    /// Collects every design space named "Parametric 3D-model" or with the Freecad realization
    /// type, across all components, into a single FreeCAD macro. The file name comes from the first
    /// component and derivateID, and the folder is the FreeCadFolderPath of the first matching
    /// space, or C:\CCM\Freecad Macro when that is null. An import header and App.newDocument() are
    /// written once. Each space then adds a "#" line with its component name and its "name=value"
    /// lines, and a recompute and ViewFit footer follows.
    /// </summary>
    private void realizeFreeCadmodel()
    {
        bool appended = false;

        StreamWriter sw = null;
        // Reading element 0 means this method needs at least one component.
        string modelName = InstanceComponents[0].GetName();
        string path;
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.Name == "Parametric 3D-model" || ds.realizationType == RealizationType.Freecad)
                {
                    if (!appended)
                    {
                        if (ds.FreeCadFolderPath != null)
                        {
                            // For example, a first component named "Frame" with derivateID 3 gives
                            // "Frame_3.FCMacro".
                            path = Path.Combine(ds.FreeCadFolderPath, modelName + "_" + Convert.ToString(derivateID) + ".FCMacro");
                        }
                        else
                        {
                            path = @"C:\CCM\Freecad Macro\" + modelName + "_" + Convert.ToString(derivateID) + ".FCMacro";
                        }
                        
                        if (FileExists(path))
                        {
                            sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write));
                        }
                        else
                        {
                            sw = new StreamWriter(new FileStream(path, FileMode.CreateNew, FileAccess.Write));
                        }
                        
                        sw.WriteLine("# Macro Begin: +++++++++++++++++++++++++++++++++++++++++++++++++");
                        sw.WriteLine("import FreeCAD");
                        sw.WriteLine("import Part");
                        sw.WriteLine("import Sketcher");
                        sw.WriteLine("import PartDesign");
                        sw.WriteLine("App.newDocument()");
                        
                        Log("Append FreeCad script file: " + modelName);

                        appended = true;                            
                    }
                    sw.WriteLine("#" + cc.GetName());
                    foreach (CCParameter p in ds.arrayParameters)
                    {
                        // The "Freecad model [path]" parameter is kept out of the macro; every
                        // other parameter becomes an assignment line.
                        if (p.GetName() != "Freecad model [path]")
                        {
                            sw.WriteLine(p.GetName() + "=" + p.GetStringValue());
                        }                            
                    }

                    Log("Added FreeCad-macro for: " + cc.GetName());
                }
            }
        }     
        PutLogToGUI();

        // When no space matched, no file was opened and sw is still null, so the footer is
        // skipped.
        if (appended)
        {                
            sw.WriteLine("App.ActiveDocument.recompute()");
            sw.WriteLine("Gui.SendMsgToActiveView(\"ViewFit\")");
            sw.WriteLine("# Macro End:  +++++++++++++++++++++++++++++++++++++++++++++++++");
            sw.Close();
        }
    }

    private void realizeCatiaExcelSheet()
    {
    }

    /// <summary>
    /// For each "Locating Scheme" interface space of a component not named "Fixture", it waits
    /// until "C:\CCM\opt Part N - name.txt" exists, then stores that path in the space's "Type"
    /// parameter. N starts at 1 and counts only such spaces across components.
    /// </summary>
    private void realizeOptimizedLocatingScheme()
    {
        int partNumber = 1;
        foreach (Component cc in InstanceComponents)
        {
            if(cc.GetName() != "Fixture")
            { 
                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    if (ds.Name == "Locating Scheme")
                    {
                        string name = "Part " + Convert.ToString(partNumber) + " - " + cc.GetName();
                        string path = @"C:\CCM\opt " + name + ".txt";
                        iLog("Waiting for optimized locating scheme for" + cc.GetName() + ": " + "opt "+ name + ".txt");
                        // Polls every 100 ms with no timeout, using File.Exists directly rather
                        // than FileExists, so the thread stays in this loop until the file
                        // appears.
                        if (!File.Exists(path))
                        {
                            do
                            {
                                Thread.Sleep(100);
                            } while (File.Exists(path) == false);
                        }

                        foreach (CCParameter p in ds.arrayParameters)
                        {
                            if (p.GetName() == "Type")
                            {
                                p.SetValue(path);
                            }
                        }
                        iLog("Locating scheme found!");
                        partNumber++;
                    }    
                }
            }
        }
    }

    /// <summary>
    /// Writes "C:\CCM\Done Part N - name.txt" for each "CAD-model" space. The file holds the
    /// Create_Part line, the script saved earlier in "RD&amp;T Model Script", one Create_Point per
    /// line of the locating scheme file, and a Fixture part with a 3-2-1 positioning system. N
    /// counts CAD-model spaces the same way realizeDSCadmodel does, so part names match its files.
    /// </summary>
    private void realizeDSCadmodelwithLocatingScheme()
    {
        int partNumber = 1;
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.Name == "CAD-model")
                {
                    string aScript = null;
                    foreach (CCParameter p in ds.arrayParameters)
                    {
                        if (p.GetName() == "RD&T Model Script")
                        {
                            aScript = p.GetStringValue();
                        }
                    }

                    string path = null;
                    // If several "Type" parameters are found, the last one read wins; if there are
                    // none, path stays null.
                    foreach (DesignSpace ds2 in cc.arrayIFDS)
                    {
                        if (ds2.Name == "Locating Scheme")
                        {
                            foreach (CCParameter p in ds2.arrayParameters)
                            {
                                if (p.GetName() == "Type")
                                    path = p.GetStringValue();
                            }
                        }
                    }

                    string fileName = "Done Part " + Convert.ToString(partNumber) + " - " + cc.GetName();
                    string partName = "Part " + Convert.ToString(partNumber) + " - " + cc.GetName();

                    StreamWriter Thewriter = new StreamWriter(new FileStream(@"C:\CCM\" + fileName + ".txt", FileMode.Create, FileAccess.Write));

                    Thewriter.WriteLine("Create_Part; " + partName + ";" + "\r");

                    // When no script was stored, aScript is null and WriteLine writes an empty
                    // line.
                    Thewriter.WriteLine(aScript);

                    // File.Exists returns false for a null path, so missing locating data just
                    // produces no point lines.
                    if (File.Exists(path))
                    {
                        StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read));

                        string line = sr.ReadLine();
                        if (line != null)
                        {
                            do
                            {

                                // Each line gets a trailing ";", so "A1; 10; 0; 5" becomes
                                // "Create_Point; Part 1 - Door; A1; 10; 0; 5;".
                                string pointLine = line.Insert(line.Length, ";");

                                Thewriter.WriteLine("Create_Point; " + partName + "; " + pointLine);

                                line = sr.ReadLine();

                            } while (line != null);
                        }
                        sr.Close();
                    }

                    Thewriter.WriteLine("Create_Part; Fixture;");
                    // Uses the fixed point names A1, A2, A3, B1, B2 and C1, whatever points the
                    // locating file contained.
                    Thewriter.WriteLine("Create_PosSys; " + partName + "; 3-2-1; DT; Fixture; A1; A2; A3; B1; B2; C1;");

                    Thewriter.Close();

                    iLog("Creates RD&T model Script with locating scheme for:" + partName);
                    partNumber++;
                }
            }
        }
    }

    #endregion

}
