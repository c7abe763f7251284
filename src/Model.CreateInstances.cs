using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

public partial class Model
{
    public void CreateInstances()
    {
        bool hasParameterSets = false;
        CSdoCIParameters = new CCParameter[0];
        Component[] components = Components;
        //We will sort through all parameters in the CS's DS, and then extract only those who is strings which have sweepable or a "synonym configuration". Synonym configurations are parameters with an input delimited string. 
        for (int i = 0; i < components.Length; i++)
        {
            DesignSpace[] ciDesignSpaces = components[i].arrayCIDS;
            for (int j = 0; j < ciDesignSpaces.Length; j++)
            {
                CCParameter[] parameters = ciDesignSpaces[j].arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    CCParameter parameter = parameters[k];
                    string stringValue = parameter.GetStringValue();
                    // IndexOf(...) > 0 requires the delimiter after the first character, so a
                    // value starting with ":" or ";" is not treated as a set. A value holding both
                    // ":" and ";" is added twice, once per check.
                    if (stringValue != null && stringValue.IndexOf(":") > 0)
                    {
                        if (CSdoCIParameters.Length == 0)
                        {
                            Log("Parameter Set generates multiple instances", LogLevel.Hint);
                        }
                        Array.Resize(ref CSdoCIParameters, CSdoCIParameters.Length + 1);
                        CSdoCIParameters[CSdoCIParameters.Length - 1] = parameter;
                        hasParameterSets = true;
                    }
                    // This check runs independently of the ":" check above; a value matching both
                    // enters CSdoCIParameters twice, and the loop below gives the second copy
                    // another ":" range entry, since the ":" branch is tested first.
                    if (stringValue != null && stringValue.IndexOf(";") > 0)
                    {
                        if (CSdoCIParameters.Length == 0)
                        {
                            Log("Parameter Set generates multiple instances", LogLevel.Hint);
                        }
                        Array.Resize(ref CSdoCIParameters, CSdoCIParameters.Length + 1);
                        CSdoCIParameters[CSdoCIParameters.Length - 1] = parameter;
                        hasParameterSets = true;
                    }
                }
            }
        }
        startExcel();
        SetiCCs = new Component[0][];
        InstanceComponents = new Component[0];
        posX = 10000;
        posY = 10000;
        iLog("Starting instanciation....", LogLevel.Info);
        // hasParameterSets is true exactly when CSdoCIParameters is non-empty, so this branch only
        // runs when at least one parameter holds a ":" range or ";" list.
        if (hasParameterSets)
        {
            startInstance = new double[0];
            endInstance = new double[0];
            stepInstance = new double[0];
            orginalString = new string[0];
            arrayInstance = new string[0][];
            //Start foreach loop of all CI parameters which we saved from before.
            foreach (CCParameter sweptParameter in CSdoCIParameters)
            {
                //If delimiter is ":", create array for each step for defined CI parameter, which tell it's range and step.
                if (sweptParameter.GetStringValue().Contains(":"))
                {
                    string stringValue = sweptParameter.GetStringValue();
                    double rangeStart;
                    double rangeEnd;
                    double rangeStep;
                    //Try to seperate and populate the array for each step.
                    try
                    {
                        // Parsing goes through Convert.ToDecimal, which reads the text with the
                        // current culture, so the decimal separator follows the machine's regional
                        // settings.
                        rangeStart = Convert.ToDouble(Convert.ToDecimal(stringValue.Substring(0, stringValue.IndexOf(":"))));
                        rangeEnd = Convert.ToDouble(Convert.ToDecimal(stringValue.Substring(stringValue.LastIndexOf(":") + 1)));
                        // For "a:b:c" this length plus LastIndexOf is the count of characters
                        // strictly between the two colons, so rangeStep is the middle field. Example:
                        // "0:1:5" gives IndexOf 1, LastIndexOf 3, length -2, substring (2, 1) =
                        // "1", so start 0, step 1, end 5. With a single colon ("2:7") the count is
                        // -1 and Substring throws ArgumentOutOfRangeException, which the handler
                        // below takes as a malformed value.
                        int length = -1 - stringValue.IndexOf(":");
                        rangeStep = Convert.ToDouble(Convert.ToDecimal(stringValue.Substring(stringValue.IndexOf(":") + 1, stringValue.LastIndexOf(":") + length)));
                    }
                    //Stop and set all values for each step in the parameter array to 0 if convert method fail.
                    catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException)
                    {
                        MessageBox.Show("Parameter " + sweptParameter.GetName() + " is not formatted correctly, e.g. 0:1:5", "Syntax error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        rangeStart = 0.0;
                        rangeEnd = 0.0;
                        rangeStep = 0.0;
                    }
                    //Save all values from the parameter to their respective step arrays which we will use in future calculations.
                    Array.Resize(ref startInstance, startInstance.Length + 1);
                    startInstance[startInstance.Length - 1] = rangeStart;
                    Array.Resize(ref endInstance, endInstance.Length + 1);
                    endInstance[endInstance.Length - 1] = rangeEnd;
                    Array.Resize(ref stepInstance, stepInstance.Length + 1);
                    stepInstance[stepInstance.Length - 1] = rangeStep;
                    Array.Resize(ref orginalString, orginalString.Length + 1);
                    orginalString[orginalString.Length - 1] = stringValue;
                    Array.Resize(ref arrayInstance, arrayInstance.Length + 1);
                    // Range parameters get an empty value list so arrayInstance stays aligned with
                    // the other step arrays by index.
                    arrayInstance[arrayInstance.Length - 1] = new string[0];
                }
                else
                {
                    //If the delimiter is ";" instead of ":" we will not seperate the "instances" by a range, but instead we will loop each instance and 
                    //save the 'new' instance into the arrayInstance.
                    if (!sweptParameter.GetStringValue().Contains(";"))
                    {
                        continue;
                    }
                    string stringValue2 = sweptParameter.GetStringValue();
                    Array.Resize(ref arrayInstance, arrayInstance.Length + 1);
                    arrayInstance[arrayInstance.Length - 1] = new string[0];
                    // listRow pins the row for this parameter; arrayInstance may be resized again
                    // for later parameters, but this index stays valid.
                    int listRow = arrayInstance.Length - 1;
                    int itemStart = 0;
                    //Here we loop to save each instance into the arrayInstance.
                    if (itemStart < stringValue2.Length)
                    {
                        string item;
                        do
                        {
                            int delimiterIndex = stringValue2.IndexOf(";", itemStart);
                            // A ";" at position 0 can never reach here (the value was only
                            // collected when IndexOf(";") > 0), and later searches start at
                            // itemStart > 0, so a returned 0 cannot occur; -1 means no delimiter
                            // left.
                            // Example: "a;b;c" yields "a", "b", "c". A trailing ";" adds no empty
                            // item, but ";;" in the middle adds an empty one.
                            if (delimiterIndex > 0)
                            {
                                item = stringValue2.Substring(itemStart, delimiterIndex - itemStart);
                                itemStart = delimiterIndex + 1;
                            }
                            else
                            {
                                item = stringValue2.Substring(itemStart, stringValue2.Length - itemStart);
                                itemStart = stringValue2.Length;
                            }
                            Array.Resize(ref arrayInstance[listRow], arrayInstance[listRow].Length + 1);
                            arrayInstance[listRow][arrayInstance[listRow].Length - 1] = item;
                        }
                        while (itemStart < stringValue2.Length);
                    }
                    //And here we save all defaults (Zero values) the start of CI parameter's range and its range and step.
                    Array.Resize(ref startInstance, startInstance.Length + 1);
                    startInstance[startInstance.Length - 1] = 0.0;
                    Array.Resize(ref endInstance, endInstance.Length + 1);
                    endInstance[endInstance.Length - 1] = 0.0;
                    Array.Resize(ref stepInstance, stepInstance.Length + 1);
                    stepInstance[stepInstance.Length - 1] = 0.0;
                    Array.Resize(ref orginalString, orginalString.Length + 1);
                    orginalString[orginalString.Length - 1] = stringValue2;
                }
            }
            SetiCCs = new Component[0][];
            //Generate all instances for the CI parameters we are dealing with utilising the arrays we generated in the previous
            //action.
            createMatrixInstances(0);
            // The loop starts at 1, so SetiCCs[0] is not instantiated, connected or laid out here.
            for (int setIndex = 1; setIndex < SetiCCs.Length; setIndex++)
            {
                //Check if the SetiCCs that we generated is not to big.
                if (SetiCCs.Length >= 5000)
                {
                    //If true exit this while loop.
                    break;
                }
                //Get next instance to work with.
                InstanceComponents = SetiCCs[setIndex];
                //Here we restart level- or instance variables.
                level = InstanceComponents.Length - 1;
                for (int j = 0; j < InstanceComponents.Length; j++)
                {
                    Instanceiate(InstanceComponents[j]);
                }
                reConnectGlobal(InstanceComponents);
                connectIAexternal();
                connectIA();
                updateIWparentCEParameters();
                Log("Connections done!");
                // Grid layout: columnHeight is the floor of the square root of the set size.
                // Example: 10 components give columnHeight = 3, so component 7 has row = 1, X =
                // 2*170 + 201*50 = 10390, Y = 1*170 + 10000 = 10170. Odd rows shift X by 50. An
                // empty set gives columnHeight = 0 and the division throws, but the loop body is
                // not entered then.
                int columnHeight = (int)Math.Sqrt(InstanceComponents.Length);
                int index = 0;
                foreach (Component component in InstanceComponents)
                {
                    int row = index % columnHeight;
                    component.setX(index / columnHeight * 170 + (row % 2 + 200) * 50);
                    component.setY(row * 170 + 10000);
                    index++;
                }
                if (!CheckAllMaps())
                {
                    Log("Parameter Maps are not complete and missing parameters!", LogLevel.Warning);
                }
                // The set is written back because the calls above may have replaced
                // InstanceComponents.
                SetiCCs[setIndex] = InstanceComponents;
            }
            //At he end of our calculations we want to reset all the parameters which we modified or generated in the cow of calculations.
            // Restores each swept parameter's original text by position; this depends on
            // orginalString having one entry per CSdoCIParameters entry in the same order, which
            // holds only when no parameter was collected twice.
            for (int k = 0; k < CSdoCIParameters.Length; k++)
            {
                CSdoCIParameters[k].SetValue(orginalString[k]);
            }
        }
        else
        {
            //If there are no parameters with delimited string settings, create just one instance of the current CC.
            // Only the first component is instantiated in this branch; Components must be
            // non-empty or this throws.
            Component currentCC = Components[0];
            addInstance(ref InstanceComponents, currentCC, posX, posY, "", Guid.Empty);
            CreateOneInstance();
            //The "extra" compared to the if method - adding the created instance to our SetiCC-array and reconnects global connections
            //of all the instances in the array, and the connects the instances to eachother inside the if their respective
            //instance array.
            if (SetiCCs.Length > 1)
            {
                SetiCCs[0] = InstanceComponents;
                for (int l = 1; l < SetiCCs.Length; l++)
                {
                    if (SetiCCs.Length >= 5000)
                    {
                        break;
                    }
                    InstanceComponents = SetiCCs[l];
                    level = InstanceComponents.Length - 1;
                    for (int m = 0; m < InstanceComponents.Length; m++)
                    {
                        Instanceiate(InstanceComponents[m]);
                    }
                    reConnectGlobal(InstanceComponents);
                    connectIAexternal();
                    connectIA();
                    // Unlike the swept branch, updateIWparentCEParameters is not called for these
                    // sets.
                    Log("Connections done!");
                    int columnHeight = (int)Math.Sqrt(InstanceComponents.Length);
                    int index = 0;
                    foreach (Component component in InstanceComponents)
                    {
                        int row = index % columnHeight;
                        component.setX(index / columnHeight * 170 + (row % 2 + 200) * 50);
                        component.setY(row * 170 + 10000);
                        index++;
                    }
                    if (!CheckAllMaps())
                    {
                        Log("Parameter Maps are not complete and missing parameters!", LogLevel.Warning);
                    }
                    SetiCCs[l] = InstanceComponents;
                }
            }
        }
        //An if statement which checks if we generated instances with sweepable parameters. If true reconnects all instances in each array of the
        //SetiCCs 2D array with reconnectGlobal.
        if (SetiCCs.Length > 1)
        {
            for (int n = 0; n < SetiCCs.Length; n++)
            {
                InstanceComponents = SetiCCs[n];
                reConnectGlobal(InstanceComponents);
            }
        }
        else
        {
            //If false only reconnect our saved instances in our InstanceComponents array.
            reConnectGlobal(InstanceComponents);
        }
        PutLogToGUI();
    }

    /// <summary>
    /// Expects InstanceComponents[0] to exist; it becomes the root tree node. level and
    /// instanceLevel are reset to 0 first so instantiation starts at the top.
    /// </summary>
    public void CreateOneInstance()
    {
        level = 0;
        instanceLevel = 0;
        //Check InstanceComponents for Name
        if (InstanceComponents[0].iName != null && InstanceComponents[0].iName != "")
        {
            Component rootCC = InstanceComponents[0];
            InstanceComponents[0].tnCC = new TreeNode("CC: " + rootCC.GetName() + " - " + rootCC.iName);
        }
        else
        {
            InstanceComponents[0].tnCC = new TreeNode("CC: " + InstanceComponents[0].GetName());
        }
        treeViewCC.Nodes.Add(InstanceComponents[0].tnCC);
        //Start time
        DateTime startTime = DateTime.Now;

        Instanceiate(InstanceComponents[0]);
        //generate stats
        TimeSpan elapsed = DateTime.Now - startTime;
        Log("Instanciation done!", LogLevel.Info);
        Log("Connect IA to IF");
        reConnectGlobal(InstanceComponents);
        connectIAexternal();
        connectIA();
        updateIWparentCEParameters();
        Log("Connections done!");
        // Same grid layout as in CreateInstances, written with the terms in a different order.
        int columnHeight = (int)Math.Sqrt(InstanceComponents.Length);
        int index = 0;
        //Adjust the instance postion in the GUI after instanciation.
        foreach (Component component in InstanceComponents)
        {
            int row = index % columnHeight;
            component.setX((row % 2 + 200) * 50 + index / columnHeight * 170);
            component.setY(row * 170 + 10000);
            index++;
        }
        if (!CheckAllMaps())
        {
            Log("Parameter Maps are not complete and missing parameters!", LogLevel.Warning);
        }
        // Timing is logged at Warning level, so it appears wherever warnings are shown.
        Log("Excecution time Create One Instace: " + Convert.ToString(elapsed.TotalMilliseconds) + "ms", LogLevel.Warning);
    }

    /// <summary>
    /// Runs each region's formulas, marks targets whose composition parameter reads as false, then
    /// deletes marked design spaces until a full pass finds none.
    /// </summary>
    public void executeDRFormulas(Component instanciateCC)
    {
        DiagramRegion[] arrayDR = instanciateCC.arrayDR;
        for (int i = 0; i < arrayDR.Length; i++)
        {
            DiagramRegion dR = arrayDR[i];
            dR.unSelectedAll();
            ParameterMap[] arrayDRconnections = dR.arrayDRconnections;
            for (int j = 0; j < arrayDRconnections.Length; j++)
            {
                ParameterMap parameterMap = arrayDRconnections[j];
                if (parameterMap.formula != null && parameterMap.formula != "")
                {
                    ExecuteParameterMap(parameterMap);
                    CCParameter compositionParameter = parameterMap.CompositionParameter;
                    // Only these exact spellings count as false, English and Swedish variants in
                    // three casings; any other text, including "no" or "0.0", leaves the target
                    // kept.
                    if (compositionParameter != null && (compositionParameter.GetStringValue() == "0" || compositionParameter.GetStringValue() == "false" || compositionParameter.GetStringValue() == "False" || compositionParameter.GetStringValue() == "FALSE" || compositionParameter.GetStringValue() == "falskt" || compositionParameter.GetStringValue() == "Falskt" || compositionParameter.GetStringValue() == "FALSKT"))
                    {
                        Guid targetParameter = parameterMap.GetTargetParameter();
                        DesignSpace dSinDR = getDSinDR(targetParameter, dR);
                        if (dSinDR != null)
                        {
                            propagateMarkInDR(dSinDR, dR);
                            // propagateMarkInDR already sets DRselected on dSinDR at its end, so
                            // this assignment repeats it.
                            dSinDR.DRselected = true;
                        }
                    }
                }
            }
            // Repeats until a pass deletes nothing, because the Delete calls change the region's
            // arrays during the pass and later marked entries may only be reached on a fresh read.
            // A marked design space that none of the Delete calls removes from these arrays would
            // keep the loop running forever.
            while (true)
            {
                bool nothingDeleted = true;
                DesignSpace[] arrayDRusesDS = dR.arrayDRusesDS;
                for (int k = 0; k < arrayDRusesDS.Length; k++)
                {
                    DesignSpace dS = arrayDRusesDS[k];
                    if (dS.DRselected)
                    {
                        deletePMforIF(dS);
                        dR.DeleteUsedDS(dS);
                        dR.DeleteUsedFR(dS);
                        dR.DeleteUsedC(dS);
                        // A design space that is none of these four kinds is removed from the
                        // region but not from the component.
                        if (dS.isCE())
                        {
                            instanciateCC.DeleteCS(dS);
                        }
                        else if (getDSType(dS) == DSType.IFparameters)
                        {
                            instanciateCC.DeleteIF(dS);
                        }
                        else if (getDSType(dS) == DSType.IAparameters)
                        {
                            instanciateCC.DeleteIA(dS);
                        }
                        else if (getDSType(dS) == DSType.parameter)
                        {
                            instanciateCC.DeleteCI(dS);
                        }
                        nothingDeleted = false;
                    }
                }
                DesignSpace[] arrayDRusesFR = dR.arrayDRusesFR;
                foreach (DesignSpace dS2 in arrayDRusesFR)
                {
                    if (dS2.DRselected)
                    {
                        deletePMforIF(dS2);
                        dR.DeleteUsedDS(dS2);
                        dR.DeleteUsedFR(dS2);
                        dR.DeleteUsedC(dS2);
                        instanciateCC.DeleteFR(dS2);
                        nothingDeleted = false;
                    }
                }
                DesignSpace[] arrayDRusesC = dR.arrayDRusesC;
                foreach (DesignSpace dS3 in arrayDRusesC)
                {
                    if (dS3.DRselected)
                    {
                        deletePMforIF(dS3);
                        dR.DeleteUsedDS(dS3);
                        dR.DeleteUsedFR(dS3);
                        dR.DeleteUsedC(dS3);
                        instanciateCC.DeleteC(dS3);
                        nothingDeleted = false;
                    }
                }
                if (nothingDeleted)
                {
                    break;
                }
            }
        }
    }

    //Calculate formula found on a design rule
    public void calcDRFormulas(Component currentCC)
    {
        // The return value of startExcel is ignored here, unlike the parameterless overload, so
        // formulas run even if Excel failed to start.
        startExcel();
        DiagramRegion[] arrayDR = currentCC.arrayDR;
        for (int i = 0; i < arrayDR.Length; i++)
        {
            ParameterMap[] arrayDRconnections = arrayDR[i].arrayDRconnections;
            for (int j = 0; j < arrayDRconnections.Length; j++)
            {
                ParameterMap parameterMap = arrayDRconnections[j];
                if (parameterMap.formula != null && parameterMap.formula != "")
                {
                    ExecuteModelSelfExistParameterMap(parameterMap);
                }
            }
        }
    }

    //Another calc formulas! This one calculates design rules for all components
    public void calcDRFormulas()
    {
        if (startExcel())
        {
            Component[] components = Components;
            for (int i = 0; i < components.Length; i++)
            {
                calcDRFormulas(components[i]);
            }
        }
    }

    /// <summary>
    /// Recurses only along equal and ConditionalEqual links. A cycle of such links within the
    /// region would recurse without end, since nothing records visited nodes.
    /// </summary>
    public void propagateDeleteInDR(DesignSpace ds, DiagramRegion dr)
    {
        ParameterMap[] arrayDRconnections = dr.arrayDRconnections;
        for (int i = 0; i < arrayDRconnections.Length; i++)
        {
            ParameterMap parameterMap = arrayDRconnections[i];
            if (parameterMap.GetParentParameterID() == ds.ID)
            {
                DRConnectionType dRconnection = parameterMap.DRconnection;
                if (dRconnection == DRConnectionType.equal || dRconnection == DRConnectionType.ConditionalEqual)
                {
                    Guid targetParameter = parameterMap.GetTargetParameter();
                    DesignSpace dSinDR = getDSinDR(targetParameter, dr);
                    if (dSinDR != null)
                    {
                        propagateDeleteInDR(dSinDR, dr);
                    }
                }
            }
        }
        deletePMforIF(ds);
    }

    /// <summary>
    /// Same traversal as propagateDeleteInDR but marks instead of deleting; the mark is set after
    /// the children, so a cycle of equal links is not stopped by it.
    /// </summary>
    public void propagateMarkInDR(DesignSpace ds, DiagramRegion dr)
    {
        ParameterMap[] arrayDRconnections = dr.arrayDRconnections;
        for (int i = 0; i < arrayDRconnections.Length; i++)
        {
            ParameterMap parameterMap = arrayDRconnections[i];
            if (parameterMap.GetParentParameterID() == ds.ID)
            {
                DRConnectionType dRconnection = parameterMap.DRconnection;
                if (dRconnection == DRConnectionType.equal || dRconnection == DRConnectionType.ConditionalEqual)
                {
                    Guid targetParameter = parameterMap.GetTargetParameter();
                    DesignSpace dSinDR = getDSinDR(targetParameter, dr);
                    if (dSinDR != null)
                    {
                        propagateMarkInDR(dSinDR, dr);
                    }
                }
            }
        }
        ds.DRselected = true;
    }

    //Finds the parameter the through a specific design rule uses in one of three lists; each for a different parameter 
    //type. 
    public DesignSpace getDSinDR(Guid id, DiagramRegion dr)
    {
        if (dr != null)
        {
            DesignSpace[] arrayDRusesDS = dr.arrayDRusesDS;
            for (int i = 0; i < arrayDRusesDS.Length; i++)
            {
                DesignSpace dS = arrayDRusesDS[i];
                if (dS.ID == id)
                {
                    return dS;
                }
            }
            DesignSpace[] arrayDRusesFR = dr.arrayDRusesFR;
            for (int j = 0; j < arrayDRusesFR.Length; j++)
            {
                DesignSpace dS = arrayDRusesFR[j];
                if (dS.ID == id)
                {
                    return dS;
                }
            }
            DesignSpace[] arrayDRusesC = dr.arrayDRusesC;
            for (int k = 0; k < arrayDRusesC.Length; k++)
            {
                DesignSpace dS = arrayDRusesC[k];
                if (dS.ID == id)
                {
                    return dS;
                }
            }
            return null;
        }
        return null;
    }

    public void FindCISets()
    {
        setParameters = new CCParameter[0];
        start = new double[0];
        end = new double[0];
        step = new double[0];
        indexSet = 0;
        Component[] components = InstanceComponents;
        for (int i = 0; i < components.Length; i++)
        {
            DesignSpace[] ciDesignSpaces = components[i].arrayCIDS;
            for (int j = 0; j < ciDesignSpaces.Length; j++)
            {
                CCParameter[] parameters = ciDesignSpaces[j].arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    CCParameter parameter = parameters[k];
                    if (!(parameter.GetStringValue() == null) && parameter.GetStringValue().Contains(":"))
                    {
                        string stringValue = parameter.GetStringValue();
                        // Decimal values as in CreateInstances. This parse has no error handling,
                        // so malformed text throws.
                        double rangeStart = Convert.ToDouble(stringValue.Substring(0, stringValue.IndexOf(":")));
                        double rangeEnd = Convert.ToDouble(stringValue.Substring(stringValue.LastIndexOf(":") + 1));
                        int length = -1 - stringValue.IndexOf(":");
                        double rangeStep = Convert.ToDouble(stringValue.Substring(stringValue.IndexOf(":") + 1, stringValue.LastIndexOf(":") + length));
                        Array.Resize(ref setParameters, setParameters.Length + 1);
                        setParameters[setParameters.Length - 1] = parameter;
                        Array.Resize(ref start, start.Length + 1);
                        start[start.Length - 1] = rangeStart;
                        Array.Resize(ref end, end.Length + 1);
                        end[end.Length - 1] = rangeEnd;
                        Array.Resize(ref step, step.Length + 1);
                        step[step.Length - 1] = rangeStep;
                        indexSet++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects the ancestor chains of both design spaces, excluding the design spaces themselves,
    /// and returns the component of the nearest ancestor of ds1 that is also an ancestor of ds2.
    /// Returns null if either input is null or no ancestor is shared.
    /// </summary>
    public Component findFirstCommonCC(DiagramRegion dr, DesignSpace ds1, DesignSpace ds2)
    {
        DesignSpace ancestor1 = ds1;
        List<DesignSpace> ancestors1 = new List<DesignSpace>();
        if (ds1 != null)
        {
            do
            {
                ancestor1 = dr.CEParent(ancestor1);
                if (ancestor1 != null)
                {
                    ancestors1.Add(ancestor1);
                    continue;
                }
                break;
            }
            while (ancestor1 != null);
        }
        DesignSpace ancestor2 = ds2;
        List<DesignSpace> ancestors2 = new List<DesignSpace>();
        if (ds2 != null)
        {
            do
            {
                ancestor2 = dr.CEParent(ancestor2);
                if (ancestor2 != null)
                {
                    ancestors2.Add(ancestor2);
                    continue;
                }
                break;
            }
            while (ancestor2 != null);
        }
        Component result = null;
        using (List<DesignSpace>.Enumerator enumerator = ancestors1.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                DesignSpace current = enumerator.Current;
                if (!ancestors2.Contains(current))
                {
                    continue;
                }
                result = getCCfromID(current.CSID);
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Same search as findFirstCommonCC but returns the shared design space itself.
    /// </summary>
    public DesignSpace findFirstCommonCE(DiagramRegion dr, DesignSpace ds1, DesignSpace ds2)
    {
        DesignSpace ancestor1 = ds1;
        List<DesignSpace> ancestors1 = new List<DesignSpace>();
        if (ds1 != null)
        {
            do
            {
                ancestor1 = dr.CEParent(ancestor1);
                if (ancestor1 != null)
                {
                    ancestors1.Add(ancestor1);
                    continue;
                }
                break;
            }
            while (ancestor1 != null);
        }
        DesignSpace ancestor2 = ds2;
        List<DesignSpace> ancestors2 = new List<DesignSpace>();
        if (ds2 != null)
        {
            do
            {
                ancestor2 = dr.CEParent(ancestor2);
                if (ancestor2 != null)
                {
                    ancestors2.Add(ancestor2);
                    continue;
                }
                break;
            }
            while (ancestor2 != null);
        }
        DesignSpace result = null;
        using (List<DesignSpace>.Enumerator enumerator = ancestors1.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                DesignSpace current = enumerator.Current;
                if (!ancestors2.Contains(current))
                {
                    continue;
                }
                result = current;
                break;
            }
        }
        return result;
    }

    public void ConfigureDerivates()
    {
        FindCISets();
        // NumParameterSets takes the count FindCISets just produced.
        NumParameterSets = indexSet;
        if (indexSet > 0)
        {
            levelSetParameter = 0;
            ConfigureAllSetParameters(setParameters[0], 0);
        }
        else
        {
            ConfigureDerivateInstance();
        }
    }

    public bool FMExecute(Component[] FMExec_iCCs)
    {
        foreach (Component iCC in FMExec_iCCs)
        {
            DiagramRegion[] arrayDR = iCC.arrayDR;
            if (arrayDR != null)
            {
                foreach (DiagramRegion dR in arrayDR)
                {
                    DesignSpace[] arrayDRusesC = dR.arrayDRusesC;
                    if (arrayDRusesC != null)
                    {
                        // The loop variable is unused, so the connection scan repeats once per
                        // entry in arrayDRusesC.
                        foreach (DesignSpace _ in arrayDRusesC)
                        {
                            ParameterMap[] arrayDRconnections = dR.arrayDRconnections;
                            foreach (ParameterMap parameterMap in arrayDRconnections)
                            {
                                // Only TrueFalse links whose formula parses to an integer below 1
                                // cause a deletion; a non-integer formula makes Convert.ToInt32
                                // throw.
                                if (parameterMap.DRconnection != DRConnectionType.TrueFalse || parameterMap.formula == null || !(parameterMap.formula != "") || Convert.ToInt32(parameterMap.formula) >= 1)
                                {
                                    continue;
                                }
                                int targetDSIndex = -1;
                                int dsIndex = 0;
                                DesignSpace[] arrayDS = iCC.arrayDS;
                                // Finds the last design space that is the target, not the first.
                                while (dsIndex < arrayDS.Length)
                                {
                                    DesignSpace dS = arrayDS[dsIndex];
                                    targetDSIndex = ((parameterMap.targetParameter != dS.ID) ? targetDSIndex : dsIndex);
                                    dsIndex++;
                                }
                                if (targetDSIndex > -1)
                                {
                                    CCParameter[] dsParameters = iCC.arrayDS[targetDSIndex].arrayParameters;
                                    for (int j = 0; j < dsParameters.Length; j++)
                                    {
                                        DeleteParameter(FMExec_iCCs, dsParameters[j]);
                                    }
                                    string name = iCC.arrayDS[targetDSIndex].Name;
                                    iLog("Design solution: " + name + " does not meet requirement: " + parameterMap.name + " and is ignored");
                                    // The parameters are removed from all instance components
                                    // before the design space itself is deleted.
                                    iCC.DeleteDS(targetDSIndex);
                                }
                                int targetCSIndex = -1;
                                DesignSpace[] arrayCSDS = iCC.arrayCSDS;
                                int csIndex = 0;
                                while (csIndex < arrayCSDS.Length)
                                {
                                    DesignSpace dS = arrayCSDS[csIndex];
                                    targetCSIndex = ((parameterMap.targetParameter != dS.ID) ? targetCSIndex : csIndex);
                                    csIndex++;
                                }
                                if (targetCSIndex <= -1)
                                {
                                    continue;
                                }
                                CCParameter[] csParameters = iCC.arrayCSDS[targetCSIndex].arrayParameters;
                                for (int k = 0; k < csParameters.Length; k++)
                                {
                                    DeleteParameter(FMExec_iCCs, csParameters[k]);
                                }
                                string csName = iCC.arrayCSDS[targetCSIndex].Name;
                                iLog("Design solution: " + csName + " does not meet requirement: " + parameterMap.name + " and is ignored");
                                iCC.DeleteCS(targetCSIndex);
                            }
                        }
                    }
                    DesignSpace[] arrayDRusesFR = dR.arrayDRusesFR;
                    if (arrayDRusesFR == null)
                    {
                        continue;
                    }
                    foreach (DesignSpace ds in arrayDRusesFR)
                    {
                        // A requirement with no matching design solution aborts at once, leaving
                        // currentFMExec_iCCs unchanged while the deletions already made stay in
                        // place.
                        if (countFRforMultiDS(ds, dR) < 1)
                        {
                            return false;
                        }
                    }
                }
            }
        }
        // currentFMExec_iCCs is only updated when every requirement still has a design solution.
        currentFMExec_iCCs = FMExec_iCCs;
        return true;
    }
}
