/*
 * Holds the working state of a parameter model: two component collections (Components and
 * InstanceComponents), Excel interop handles, WinForms log and tree controls, and many run and
 * result arrays. Each component is searched through seven design-space arrays (arrayDS, arrayCSDS,
 * arrayIADS, arrayIFDS, arrayCIDS, arrayFR, arrayC), and each design space carries an
 * arrayParameters list. The lookup methods walk these arrays in a fixed order and return the first
 * component that owns a design space with a matching ID, or a parameter with a matching GetID. The
 * collecting methods pass each parameter to addParametetToArray together with the shared
 * arrayParameters field and then return that field. resetAllResetable writes original values back
 * into resettable parameters of the instance components only.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application; 




[Serializable()]
public partial class Model
{
    /// <summary>
    /// Searched by both getParentCC overloads, getCCIndex and getAllCCandGlobalParameters; the
    /// Project constructor fills it from saved_CCs, while the other two constructors leave it null.
    /// </summary>
    public Component[] Components;
    /// <summary>
    /// Searched only by the getInsParentCC overloads and resetAllResetable; none of the lookups
    /// over Components ever consult this collection.
    /// </summary>
    public Component[] InstanceComponents;
    public Component[][] SetiCCs;
    public Component[][][] savedSetiCCs;
    public Component[] showCCs;
    public Component[] childrenCCs;
    public DesignSpace[] selectedDS;
    public ParameterMap[] selectedPM;
    /// <summary>
    /// Both UI-taking constructors set this to INFORMATIONAL; the parameterless constructor leaves
    /// it at the enum default.
    /// </summary>
    public LogLevel LogShowLevel;

    public string pathData;
    public int derivateID;
    /// <summary>
    /// Shared scratch result for getAllCCParameters and getAllCCandGlobalParameters. Both reset it
    /// at their start, so a later call replaces what an earlier call left here.
    /// </summary>
    CCParameter[] arrayParameters;
    string bufferLog;
    /// <summary>
    /// German culture, in which the comma is the decimal separator.
    /// </summary>
    private static CultureInfo cultureInfo = new CultureInfo("de-DE");
    /// <summary>
    /// Matches digits followed by a required comma or dot and more digits, ending at a word
    /// boundary, but not when optional spaces, dots or commas and then M, m, S or s follow. For
    /// example "12.75" matches, while the integer "12" and "3,5 m" do not.
    /// </summary>
    private static String decimalNumberPattern = "[0-9]+([,.][0-9]+)" + @"\b(?![\s.,]*[MmSs])";
    int posX;
    int posY;
    int level;
    int instanceLevel;
    int numOutputParameters;

    public Application exApp, exAppOutput;
    public Workbook exWb;
    public Worksheet excelSheet;
    public Range excelRangeWS;
    public Worksheet exWsOutput;
    public RichTextBox LogText;
    public ToolStripStatusLabel statusLabel;
    public TreeView treeViewCC;

    //dont change any of the run values during setPar!
    public CCParameter[] setParameters;
    public CCParameter[] CSdoCIParameters;

    public double[] start, end, step;
    public double[] startInstance, endInstance, stepInstance;

    public string[] orginalString;
    public string[][] arrayInstance;
    public string[] resultLabels;
    public string[] resultDerivateName;

    public double[] resultAnsys1;
    public double[] resultAnsys2;
    public double[] resultAnsys3;
    public double[] resultAnsys4;
    public double[] resultAnsys5;
	
    public double[] resultRDnTRMS;
	
    public Guid[] arrayGuid;
    public int NumParameterSets;
    public int levelSetParameter;
    public int indexSet; // only forwarded to input-excel
    public bool anyEmptyUsedParameters;
    public bool emptyUsedParameter;

    public int NumParameterSetsInstance;
    public int levelSetParameterInstance;

    public bool allReqOK;

    /// <summary>
    /// Kept static, so every Model instance shares this one value.
    /// </summary>
    public static int offsetExcelParameters = 5;

    public static double initValueMax = -1000000000;
    public static double initValueMin = 1000000000;

    public static int logsize = 1000000;

    public Component currentFMexecCC;
    public Component[] currentFMExec_iCCs;
    public int iCCsIndex;

    /// <summary>
    /// Loaded from the project when one is given; otherwise set to 0.6.
    /// </summary>
    public float scaleRate;

    // abort calculation
    public bool Abort = false;
    public bool multiInstances = false;

    public int snippets;

    /// <summary>
    /// Leaves every field at its default, including Components and InstanceComponents. Enumerating
    /// a null array throws, so the lookup methods fail until these collections are set.
    /// </summary>
    public Model()
    {

    }

    /// <summary>
    /// Restores the saved model from the project: log text, both component collections, the two
    /// instance-set arrays, the shown components and the scale rate. The remaining fields keep
    /// their defaults.
    /// </summary>
    public Model(Project p, RichTextBox rtb, ToolStripStatusLabel sl, TreeView tview)
    {
        this.LogText = rtb;
        LogShowLevel = LogLevel.INFORMATIONAL;
        this.statusLabel = sl;
        this.treeViewCC = tview;
        // Replaces whatever the rich text box held with the project's saved log.
        rtb.Text = p.saved_logText;
        this.Components = p.saved_CCs;
        this.InstanceComponents = p.saved_iCCs;
        this.SetiCCs = p.saved_SetiCCs;
        this.savedSetiCCs = p.saved_savedSetiCCs;
        this.showCCs = p.saved_ShowCCs;
        scaleRate = p.saved_scaleRate;
    }

    /// <summary>
    /// Starts a model with no components loaded. Only the UI references, the log level and the
    /// default scale rate are set.
    /// </summary>
    public Model(RichTextBox rtb, ToolStripStatusLabel sl, TreeView tview)
    {
        this.LogText = rtb;
        LogShowLevel = LogLevel.INFORMATIONAL;
        this.statusLabel = sl;
        this.treeViewCC = tview;
        scaleRate = 0.6f;
    }

    /// <summary>
    /// Finds the component in Components that owns a design space with the same ID as dsFind.
    /// Returns null when dsFind is null or no component holds a match.
    /// </summary>
    public Component getParentCC(DesignSpace dsFind)
    {

        // A null argument skips the whole search and falls through to the null return.
        if (dsFind != null)
        {
            // Interaktion
            foreach (Component cc in Components)
            {

                // Arrays are checked per component in the order DS, CSDS, IADS, IFDS, CIDS, FR, C.
                // The first match wins, so if an ID appeared in two components, the one earlier in
                // Components would be returned.
                foreach (DesignSpace ds in cc.arrayDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayIADS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                // Integration
                foreach (DesignSpace ds in cc.arrayCIDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }



                foreach (DesignSpace ds in cc.arrayFR)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayC)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }

            }
        }

        return null;
    }

    /// <summary>
    /// Finds the component whose design spaces contain a parameter with an equal GetID, walking the
    /// same seven arrays in the same order as the design-space overload.
    /// </summary>
    public Component getParentCC(CCParameter p)
    {

        // Interaktion
        foreach (Component cc in Components)
        {

            foreach (DesignSpace ds in cc.arrayDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayCSDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayIADS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayIFDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            // Integration
            foreach (DesignSpace ds in cc.arrayCIDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayFR)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayC)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(p.GetID()))
                        return cc;

        }


        // A miss yields a freshly constructed Component instead of null. Callers therefore cannot
        // test for null to detect "not found".
        return new Component();
    }


    /// <summary>
    /// Same search as getParentCC(CCParameter), but over InstanceComponents. The array order here
    /// is DS, CSDS, IADS, IFDS, C, FR, CIDS.
    /// </summary>
    public Component getInsParentCC(CCParameter pFind)
    {

        // Interaktion
        foreach (Component cc in InstanceComponents)
        {

            foreach (DesignSpace ds in cc.arrayDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayCSDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayIADS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayIFDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            // Integration
            foreach (DesignSpace ds in cc.arrayC)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayFR)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

            foreach (DesignSpace ds in cc.arrayCIDS)
                foreach (CCParameter param in ds.arrayParameters)
                    if (param.GetID().Equals(pFind.GetID()))
                        return cc;

        }


        // As in the Components variant, a miss returns a new Component rather than null.
        return new Component();
    }

    /// <summary>
    /// Design-space lookup over InstanceComponents, mirroring getParentCC(DesignSpace) in its order
    /// and its null handling.
    /// </summary>
    public Component getInsParentCC(DesignSpace dsFind)
    {

        if (dsFind != null)
        {
            // Interaktion
            foreach (Component cc in InstanceComponents)
            {

                foreach (DesignSpace ds in cc.arrayDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayIADS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                // Integration
                foreach (DesignSpace ds in cc.arrayCIDS)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }



                foreach (DesignSpace ds in cc.arrayFR)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }


                foreach (DesignSpace ds in cc.arrayC)
                {
                    if (ds.ID == dsFind.ID)
                        return cc;
                }

            }
        }

        // Null signals either a null argument or no owning instance component.
        return null;
    }

    /// <summary>
    /// Gathers the parameters of every design space of the component, in the order DS, CSDS, IFDS,
    /// CIDS, IADS, C, FR. The result is whatever arrayParameters holds after the
    /// addParametetToArray calls.
    /// </summary>
    public CCParameter[] getAllCCParameters(Component cc)
    {
        // The shared field is reset first, so parameters gathered by an earlier call do not carry
        // over.
        arrayParameters = new CCParameter[0];

        foreach (DesignSpace ds in cc.arrayDS)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayCSDS)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayIFDS)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayCIDS)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayIADS)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayC)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        foreach (DesignSpace ds in cc.arrayFR)
            foreach (CCParameter p in ds.arrayParameters)
                addParametetToArray(arrayParameters, p);

        // Returns the shared field itself, so a later call to either collecting method reassigns
        // the field that this reference came from.
        return arrayParameters;
    }

    /// <summary>
    /// Returns the zero-based position in Components of the component with an equal GetID, or -1 if
    /// there is none. For example, a match on the third entry returns 2.
    /// </summary>
    public int getCCIndex(Component checkCC)
    {

        int i = 0;


        foreach (Component cc in Components)
        {
            // Matching is by ID, not by reference, so a different object with the same ID is still
            // found.
            if (checkCC.GetID().Equals(cc.GetID()))
            {
                return i;

            }

            i++;

        }

        // -1 is the "not found" value; it cannot collide with a real index, which is always zero
        // or greater.
        return -1;

    }

    /// <summary>
    /// Walks all seven design-space arrays of every instance component. Components itself is not
    /// touched.
    /// </summary>
    public void resetAllResetable()
    {
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    // Only parameters whose isReseting reports true are overwritten. All other
                    // parameters keep their current value.
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayIADS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayC)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }

            foreach (DesignSpace ds in cc.arrayFR)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    if (p.isReseting())
                    {
                        p.SetValue(p.GetOriginalState());
                    }

                }

            }



        }


    }

    /// <summary>
    /// Collects the component's own parameters, then adds the parameters flagged isGlobal from
    /// every other component in Components.
    /// </summary>
    public CCParameter[] getAllCCandGlobalParameters(Component cc)
    {
        arrayParameters = new CCParameter[0];

        // getAllCCParameters resets and fills the same shared field, and its result is kept here
        // as the starting set.
        arrayParameters = getAllCCParameters(cc);

        foreach (Component otherCC in Components)
        {
            // Skips the given component itself, because its parameters, global or not, were
            // already collected above.
            if (otherCC != cc)
            {
                foreach (DesignSpace ds in otherCC.arrayDS)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayCSDS)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayIFDS)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayCIDS)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayIADS)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayC)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);

                foreach (DesignSpace ds in otherCC.arrayFR)
                    foreach (CCParameter p in ds.arrayParameters)
                        if (p.isGlobal())
                            addParametetToArray(arrayParameters, p);
            }
        }

        // Like getAllCCParameters, this hands back the shared field rather than a separate array.
        return arrayParameters;
    }


}
