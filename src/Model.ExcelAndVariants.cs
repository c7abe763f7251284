/*
 * Manages Excel automation sessions and works out variant counts and interface usage over the
 * model's components, diagram regions, design spaces and parameter maps. startExcel opens a hidden
 * one-sheet workbook under the en-US culture and keeps the application, workbook, sheet and a
 * working range in fields; closeExcel later quits and releases them. CreateExcelOptimization opens
 * a second, separate instance and fills it through the print methods. countFRforMultiDS and
 * productOfDSforMultiDS call each other to sum and multiply variant counts, writing each result
 * into numberOfVariants. The IF methods clear and set the IFused flag from parameter connections,
 * and removeUnusedIF then deletes interface design spaces that stay unmarked.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;


public partial class Model
{
    /// <summary>
    /// Returns true straight away when exApp is already set, without touching that instance.
    /// Otherwise it creates and configures a new instance and returns true only if every step
    /// succeeded. The fields exApp, exWb, excelSheet and excelRangeWS are assigned here and cleared
    /// again by closeExcel.
    /// </summary>
    public bool startExcel()
    {
        bool started = false;

        if (this.exApp == null)
        {
            Range excelRange = null;

            // The thread culture is saved and then replaced with en-US before Excel is created.
            // The saved value is only written to the log, and nothing here switches the culture
            // back, so the thread stays on en-US after the method returns, whether it succeeds or
            // fails.
            CultureInfo startingCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            CultureInfo cultureNow = Thread.CurrentThread.CurrentCulture;
            Log("Trying to start Excel");

            try
            {
                this.exApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                String exVersion = this.exApp.Version;
                iLog("Starting Culture : " + startingCulture.Name);
                iLog("Set Culture: " + cultureNow.Name);
                iLog("Excel Version: " + exVersion);

                //set strings
                string separatorName = "";
                // The separator is first set to a dot and then read back. The comparison sorts
                // whatever Excel reports into dot, comma or the "Unkown" label, and that label is
                // logged.
                this.exApp.DecimalSeparator = ".";
                if (Convert.ToString(this.exApp.DecimalSeparator) == ".")
                { separatorName = ". - Dot"; }
                else if (Convert.ToString(this.exApp.DecimalSeparator) == ",")
                { separatorName = ", - Comma"; }
                else { separatorName = "Unkown"; }

                iLog("Seperator: " + separatorName);

                if (this.exApp == null)
                {
                    MessageBox.Show("EXCEL could not be started. Check that your office installation and project references are correct.", "EXCEL could not be started", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log("Excel failed to start");
                    return false;
                }


                // With the instance hidden and alerts off, the sheet deletions below run without
                // Excel showing a confirmation dialog, and no screen redraws happen while the
                // workbook is built.
                this.exApp.Visible = false;
                this.exApp.ScreenUpdating = false;
                this.exApp.DisplayAlerts = false;

                // Type.Missing lets Excel pick its default template, so the new workbook starts
                // with however many sheets the local Excel settings give it.
                this.exWb = this.exApp.Workbooks.Add(Type.Missing);

                int sheetcount = this.exApp.ActiveWorkbook.Sheets.Count;

                // Sheets are deleted from the highest index downward, so the indices still to be
                // visited stay valid. For example, with 3 sheets it deletes sheet 3 and then sheet
                // 2, leaving sheet 1. The loop stops at 1 because a workbook must keep at least
                // one sheet.
                while (sheetcount > 1)
                {
                    Worksheet worksheet = (Worksheet)this.exApp.ActiveWorkbook.Sheets[sheetcount];
                    worksheet.Delete();
                    sheetcount = sheetcount - 1;
                }

                // After the loop, the active sheet is the single remaining sheet, and it becomes
                // the data sheet.
                this.excelSheet = (Worksheet)this.exApp.ActiveSheet;
                if (this.excelSheet == null)
                {
                    MessageBox.Show("Worksheet could not be created. Check that your office installation and project references are correct.", "Worksheet could not be created", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log("Excel failed to start");
                    return false;
                }
                this.excelSheet.Name = "CCM Data";


                // This E2 range serves only as a probe that get_Range works; it is never stored or
                // used again.
                excelRange = this.excelSheet.get_Range("E2:E2");
               

                if (excelRange == null)
                {
                    MessageBox.Show("Could not get a range. Check to be sure you have the correct versions of the office DLLs.", "Could not get a range.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log("Excel failed to start");
                    return false;
                }

                // The fixed A1:Z1000 block is kept in excelRangeWS for later use, and its number
                // format is logged as a check.
                this.excelRangeWS = this.excelSheet.get_Range("A1:Z1000");

                iLog(Convert.ToString(excelRangeWS.NumberFormat));
                Log("Excel started");
                started = true;
            }
            catch (Exception ex)
            {
                // An instance that was created is quit and dropped, so a later call starts Excel
                // again rather than taking the "Excel running" path.
                started = false;
                iLog("Failed to start Excel. Error message: " + ex.Message);
                if (this.exApp != null)
                {
                    this.exApp.Quit();
                    this.exApp = null;
                }
            }

            return started;
        }
        else
        {
            Log("Excel running");
        }

        // This return is reached only when Excel was already running at entry.
        return true;
    }

    /// <summary>
    /// Creates a new output instance on every call and assigns it to exAppOutput and exWsOutput. It
    /// writes a header row at offsetExcelParameters, then writes parameter rows and parameter-map
    /// rows for every design space of every instance component.
    /// </summary>
    public void CreateExcelOptimization()
    {
        Log("Trying to start Excel");

        this.exAppOutput = new Microsoft.Office.Interop.Excel.ApplicationClass();

        this.exAppOutput.Workbooks.Add(Type.Missing);

        // This is the same reduction to a single sheet as in startExcel, written as an if plus a
        // do-while, which behaves the same as a plain while loop.
        int sheetcount = this.exAppOutput.ActiveWorkbook.Sheets.Count;

        if (sheetcount > 1)
        {
            do
            {
                Worksheet worksheet = (Worksheet)this.exAppOutput.ActiveWorkbook.Sheets[sheetcount];
                worksheet.Delete();
                sheetcount = sheetcount - 1;
            }
            while (sheetcount > 1);

        }

        this.exWsOutput = (Worksheet)this.exAppOutput.ActiveSheet;
        this.exWsOutput.Name = "CCM  Optimization";


        Log("Generating output data");
        // The output instance stays hidden and silent while it is being filled, and is shown only
        // at the end if there is anything to show.
        this.exAppOutput.Visible = false;
        this.exAppOutput.ScreenUpdating = false;
        this.exAppOutput.DisplayAlerts = false;

        //number of parameters (existing and outputs)
        numOutputParameters = 0;

        //array with guids of new created smart tags (not in use any more)
        arrayGuid = new Guid[0];

        //Header on Excel sheet
        this.exWsOutput.Cells[offsetExcelParameters, 1] = "CC";
        // Columns 1 to 4 of row offsetExcelParameters hold the header; the print methods fill the
        // rows below it.
        this.exWsOutput.Cells[offsetExcelParameters, 2] = "DS";
        this.exWsOutput.Cells[offsetExcelParameters, 3] = "Parameter";
        this.exWsOutput.Cells[offsetExcelParameters, 4] = "Value/Formula";

        // The first pass writes the parameters of every design space list, in the order DS, CIDS,
        // IFDS, IADS, FR, C, CSDS. The map pass starts only after every component has finished
        // this pass.
        foreach (var cc in InstanceComponents)
        {
            foreach (DesignSpace ds1 in cc.arrayDS)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayCIDS)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayIFDS)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayIADS)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayFR)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayC)
            {
                this.printAllDSParameterstoExcel(ds1);
            }
            foreach (DesignSpace ds1 in cc.arrayCSDS)
            {
                this.printAllDSParameterstoExcel(ds1);
            }

        }

        // The second pass writes parameter maps from the same lists, but here arrayC comes before
        // arrayFR, which differs from the order of the first pass.
        foreach (var cc in InstanceComponents)
        {

            foreach (DesignSpace ds2 in cc.arrayDS)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayCIDS)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayIFDS)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayIADS)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayC)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayFR)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
            foreach (DesignSpace ds2 in cc.arrayCSDS)
            {
                this.printAllDSParameterMapstoExcel(ds2);
            }
        }
        // numOutputParameters was reset to 0 above, and only the print calls run between that
        // reset and this test, so a positive value means those calls recorded output. Otherwise
        // the instance is quit, but exAppOutput stays set, so closeExcel will quit and release it
        // again.
        if (numOutputParameters > 0)
        {
            this.exAppOutput.Visible = true;
            this.exAppOutput.ScreenUpdating = true;
            this.exAppOutput.DisplayAlerts = true;

        }
        else
        {
            Log("No output data parameters");
            this.exAppOutput.Quit();
        }
        // The log entries gathered during the run are passed to the GUI whether or not output was
        // produced.
        PutLogToGUI();
    }

    /// <summary>
    /// Next(0, 300) returns 0 to 299, and that offset is added to the component's starting
    /// coordinates. For example, a start X of 10 with a draw of 120 gives X 130. The Components
    /// array grows by one on every call, and the new component is placed last.
    /// </summary>
    public Component AddNewCC(string name)
    {
        Component cc = new Component(name);
        Random randomPosition = new Random();
        cc.setX(randomPosition.Next(0, 300) + cc.getX());
        cc.setY(randomPosition.Next(0, 300) + cc.getY());
        Array.Resize<Component>(ref this.Components, Components.Length + 1);
        this.Components[this.Components.Length - 1] = cc;

        return cc;
    }

    /// <summary>
    /// The result is the sum of productOfDSforMultiDS over the targets of existing maps connected
    /// to fr. A target of IF type counts only when its IFused flag is set. For example, targets
    /// with products 2 and 3 plus an unused IF with 4 give 5. The sum is stored in
    /// fr.numberOfVariants, while a null fr returns 0 and stores nothing.
    /// </summary>
    public uint countFRforMultiDS(DesignSpace fr, DiagramRegion dr)
    {
        uint variants;
        ParameterMap[] dsParameterMaps = dr.isbPMconnectedToFR(fr);

        if (fr != null)
        {
            variants = 0;
            //count fr

            foreach (var dsParameterMap in dsParameterMaps)
            {
                // The recursive product is computed before the doesExist test, so the target's
                // numberOfVariants is updated even for maps that are not counted.
                uint targetVariants = productOfDSforMultiDS(dr.getDSfromDRarray(dsParameterMap.targetParameter), dr);

                DesignSpace target = dr.getDSfromDRarray(dsParameterMap.targetParameter);
                if (dsParameterMap.doesExist())
                {
                    if (getDSType(target) == DSType.IF)
                    {
                        if (target.IFused)
                            variants = variants + targetVariants;
                    }
                    else
                        variants = variants + targetVariants;
                }
            }
            //upate number of variant
            fr.numberOfVariants = variants;
        }
        else
        {
            variants = 0;
        }
        return variants;
    }

    /// <summary>
    /// The result is the product of the variant counts of framework regions reached through
    /// existing maps. A design space imported from another component (non-empty CSID) uses the
    /// first diagram region of that component and the first design space that region uses. Without
    /// a matching component, region or design space, the product stays 1. The result is stored in
    /// ds.numberOfVariants in every branch.
    /// </summary>
    public uint productOfDSforMultiDS(DesignSpace ds, DiagramRegion dr)
    {

        uint product = 1;

        if (ds.CSID != Guid.Empty)
        {
            Component importedCC;
            importedCC = getCCfromID(ds.CSID);
            if (importedCC != null)
            {
                DiagramRegion[] importedArrayDR = importedCC.arrayDR;
                if (importedArrayDR.Length > 0)
                {
                    DiagramRegion importedDR = importedArrayDR[0];
                    DesignSpace[] drUsesDS = importedDR.arrayDRusesDS;

                    if (drUsesDS.Length > 0)
                    {
                        DesignSpace dsUsedDS = drUsesDS[0];

                        ParameterMap[] framePM2 = importedDR.rfPMconnectedToDS(dsUsedDS);

                        foreach (var pm in framePM2)
                        {
                            uint numberOfFR = countFRforMultiDS(importedDR.getDSfromDRarray(pm.targetParameter), importedDR);
                            if (pm.doesExist() && numberOfFR > 0)
                            {
                                // Framework regions that count 0 variants are skipped instead of
                                // multiplied, so in the imported case they can never make the
                                // product 0.
                                product = product * numberOfFR;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // frChanged becomes true when ds has framework maps and is cleared as soon as one of
            // them contributes. So counts 2, 0 and 3 give 6, counts that are all 0 give 0, and no
            // maps at all gives 1.
            bool frChanged = false;
          
            //for each ds check all connections to framewokr
            ParameterMap[] framePM = dr.rfPMconnectedToDS(ds);
            if (framePM.Length > 0)
                frChanged = true;
            foreach (var pm in framePM)
            {
                uint frVariants = countFRforMultiDS(dr.getDSfromDRarray(pm.targetParameter), dr);
                if (pm.doesExist() && frVariants > 0)
                {
                    product = product * frVariants;
                    frChanged = false;
                }
            }
            if (frChanged)
                product = 0;
        }

        ds.numberOfVariants = product;

        return product;
    }

    /// <summary>
    /// Resets snippets to 0 and then replaces the value of each property parameter in cc's CI
    /// design spaces with its sum over the region. Convert.ToString(double) formats with the
    /// current thread culture, which is en-US once startExcel has run.
    /// </summary>
    public void sumPropertyInDR(DiagramRegion dr, DesignSpace ds, Component cc)
    {
        this.snippets = 0;
        foreach (var ceItem in cc.arrayCIDS)
        {
            foreach (var item in ceItem.arrayParameters)
            {
                if (item.isProperty())
                {
                    double sum = sumDSPropertyInDR(ds, dr, item.GetName());
                    item.SetValue(Convert.ToString(sum));
                }
            }
        }
    }

    /// <summary>
    /// Only imported design spaces in dr that have no framework region are searched. A match is
    /// either a direct hit on ccFindCE with an ID or modelID equal to ceFindID, or a hit found by
    /// recursing into the imported component's regions. In both cases the top-level design space in
    /// dr is returned, not the nested one, and null is returned if nothing matches.
    /// </summary>
    public DesignSpace getImportedParentCEinDR(Component ccFindCE, Guid ceFindID, DiagramRegion dr)
    {
        foreach (DesignSpace ds in dr.arrayDRusesDS)
        {
            if (ds.CSID != Guid.Empty && !dr.DShasFR(ds))
            {
                //CE
                Component ccParent = getCCfromID(ds.CSID);
                //DR
                if (ccParent != null)
                {
                    if (ccParent.GetID() == ccFindCE.GetID())
                    {
                        if (ds.ID == ceFindID || ds.modelID == ceFindID)
                        {
                            return ds;
                        }
                    }

                    foreach (DiagramRegion drCE in ccParent.arrayDR)
                    {
                        if (getImportedParentCEinDR(ccFindCE, ceFindID, drCE) != null)
                        {
                            return ds;
                        }
                    }
                }

            }

        }
        return null;
    }

    /// <summary>
    /// A null ds is passed straight back. Otherwise this returns the first design space used in dr
    /// that was imported from ds's parent component, or ds itself if there is none. getParentCC
    /// must return a component here, because its ID is read without a null test.
    /// </summary>
    public DesignSpace getImportedParentCEinDR(DesignSpace ds, DiagramRegion dr)
    {
        if (ds == null)
            return ds;

        Component ccParent = getParentCC(ds);


        foreach (DesignSpace dsUsed in dr.arrayDRusesDS)
        {

            if (dsUsed.CSID == ccParent.GetID())
            {

                return dsUsed;
            }

        }

        return ds;

    }

    /// <summary>
    /// This is the instance counterpart of the search above. It resolves components with
    /// getInsCCfromID and matches on ID alone, and that match is tested only once the imported
    /// component has been found.
    /// </summary>
    public DesignSpace getInsImportedParentCEinDR(DesignSpace dsFindParent, DiagramRegion dr)
    {
        foreach (DesignSpace ds in dr.arrayDRusesDS)
        {
            if (ds.CSID != Guid.Empty && !dr.DShasFR(ds))
            {
                //CE
                Component ccParent = getInsCCfromID(ds.CSID);
                //DR
                if (ccParent != null)
                {
                    if (ds.ID == dsFindParent.ID)
                    {
                        return ds;
                    }

                    foreach (DiagramRegion drCE in ccParent.arrayDR)
                    {
                        if (getInsImportedParentCEinDR(dsFindParent, drCE) != null)
                        {
                            return ds;
                        }
                    }
                }

            }

        }
        return null;
    }

    /// <summary>
    /// Sets IFused on both ends of every parameter-to-parameter connection in the model components.
    /// It clears nothing first, so flags left over from earlier runs stay set.
    /// </summary>
    public void markUsedIF()
    {
        foreach (var cc in Components)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var pm in dr.arrayDRconnections)
                {
                    if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER)
                    {
                        DesignSpace dsTarget, dsParent;
                        Guid parentID = pm.GetParentParameterID();
                        dsParent = getDSfromModelID(parentID);
                        if (dsParent != null)
                            dsParent.IFused = true;

                        Guid targetID = pm.GetTargetParameter();
                        dsTarget = getDSfromModelID(targetID);
                        if (dsTarget != null)
                            dsTarget.IFused = true;

                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing runs over all instance components before any marking, so a flag set by one
    /// component's connection cannot be wiped by a later component's reset. Both
    /// parameter-to-parameter and framework-to-parameter connections count as use here.
    /// </summary>
    public void markUnusedInstaciatedIF()
    {
        foreach (var cc in InstanceComponents)
        {
            foreach (var ds in cc.arrayIFDS)
            {
                ds.IFused = false;
            }
        }


        foreach (var cc in InstanceComponents)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var pm in dr.arrayDRconnections)
                {
                    if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER || pm.DRconnection == DRConnectionType.FRAMEWORK_TO_PARAMETER)
                    {
                        DesignSpace ds;
                        Guid parentID = pm.GetParentParameterID();
                        ds = getInsDSfromID(parentID);
                        if (ds != null)
                            ds.IFused = true;

                        Guid targetID = pm.GetTargetParameter();
                        ds = getInsDSfromID(targetID);
                        if (ds != null)
                            ds.IFused = true;

                    }
                }
            }
        }
    }

    /// <summary>
    /// Rewrites every map end equal to modelID so that it holds newID, for the four connection
    /// types listed. For a parameter-to-parameter end that carries a CE ID, the rewrite happens
    /// only when that ID equals parentCC's instanciating CSID. For example, with a target CE ID of
    /// X, the end is rewritten when the CSID is X and kept when it is Y. Ends with no CE ID and
    /// ends of the other three types are always rewritten.
    /// </summary>
    public void updateArrayCCsWithNewParameterID(ref Component[] arrayCCs, Guid modelID, Guid newID, Component parentCC)
    {


        foreach (var cc in arrayCCs)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var pm in dr.arrayDRconnections)
                {
                    if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER || pm.DRconnection == DRConnectionType.FRAMEWORK_TO_PARAMETER ||
                        pm.DRconnection == DRConnectionType.EQUAL || pm.DRconnection == DRConnectionType.FORMULA_DEPENDENT)
                    {
                        if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER)
                        {
                            if (pm.targetParameter == modelID)
                            {
                                if (pm.targetParameterCEID != Guid.Empty)
                                {
                                    Guid parentCSID = parentCC.GetInstanciatingCSID();

                                    if (pm.targetParameterCEID == parentCSID)
                                        pm.targetParameter = newID;
                                }
                                else
                                    pm.targetParameter = newID;

                            }

                            if (pm.parentParameterID == modelID)
                            {

                                if (pm.parentParameterCEID != Guid.Empty)
                                {
                                    Guid parentCSID = parentCC.GetInstanciatingCSID();

                                    if (pm.parentParameterCEID == parentCSID)
                                        pm.parentParameterID = newID;
                                }
                                else
                                    pm.parentParameterID = newID;

                            }

                        }
                        else
                        {
                            if (pm.targetParameter == modelID)
                                pm.targetParameter = newID;

                            if (pm.parentParameterID == modelID)
                                pm.parentParameterID = newID;
                        }
                    }
                }
            }
        }
    }

    public void updateIWparentCEParameters()
    {
        foreach (var cc in this.InstanceComponents)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var item in dr.arrayDRconnections)
                {
                    if (item.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER)
                    {
                        Guid[] parentCEIDs = item.arrayParentParameterCEID;
                        for (int i = 0; i < parentCEIDs.Length; i++)
                        {
                            DesignSpace ds;
                            ds = this.getDSfromModelID(parentCEIDs[i], this.InstanceComponents);
                        }

                        Guid[] targetCEIDs = item.arrayTargetParameterCEID;
                        for (int i = 0; i < targetCEIDs.Length; i++)
                        {
                            DesignSpace ds;
                            ds = this.getDSfromModelID(targetCEIDs[i], this.InstanceComponents);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deletes from every instance region the parameter-to-parameter and framework-to-parameter
    /// maps whose parent parameter is ifds, matched by either its ID or its modelID. Maps that only
    /// target ifds are left in place.
    /// </summary>
    public void deletePMforIF(DesignSpace ifds)
    {
        foreach (Component cc in this.InstanceComponents)
        {
            foreach (DiagramRegion dr in cc.arrayDR)
            {
                foreach (var pm in dr.arrayDRconnections)
                {
                    if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER || pm.DRconnection == DRConnectionType.FRAMEWORK_TO_PARAMETER)
                    {
                        Guid parentID = ifds.ID;
                        if (pm.GetParentParameterID() == parentID || pm.GetParentParameterID() == ifds.modelID)
                        {
                            dr.DeleteUsedPM(pm);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns a new Excel instance or null, logging the reason when it fails. The instance is not
    /// stored in any field, so closeExcel never quits it; the caller has to.
    /// </summary>
    public Microsoft.Office.Interop.Excel.Application GetExcel()
    {
        try
        {
            //Start Excel.
            return new Microsoft.Office.Interop.Excel.ApplicationClass();
        }
        catch (Exception ex)
        {
            iLog("Cannot get handle to Excel - " + ex.Message);
            return null;
        }
    }

    public void closeExcel()
    {
        if (this.exApp != null)
        {
            this.exApp.DisplayAlerts = false;
            this.exApp.Quit();
            // COM references are released after Quit and then collected twice, because finalizers
            // can free further runtime-callable wrappers that keep the Excel process alive.
            // The workbook and sheet are null when the start failed before they were assigned.
            if (this.exWb != null)
                Marshal.FinalReleaseComObject(this.exWb);
            if (this.excelSheet != null)
                Marshal.FinalReleaseComObject(this.excelSheet);
            Marshal.FinalReleaseComObject(this.exApp);
            this.exWb = null;
            this.excelSheet = null;
            this.exApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            iLog("Closed excel formula session", LogLevel.INFO);
        }
        // The output session is quit and released separately from the formula session, so it is
        // closed even when startExcel never succeeded.
        if (this.exAppOutput != null)
        {
            this.exAppOutput.DisplayAlerts = false;
            this.exAppOutput.Quit();
            Marshal.FinalReleaseComObject(this.exAppOutput);
            this.exAppOutput = null;
            iLog("Closed excel output session", LogLevel.INFO);
        }
    }



    /****
	 * 
	 * PRIVATE FUNCTIONS
	 * 
     *****/

    /** Add a parameter object reference to an arrya that can be written losses ***/
    private void addParametetToArray(CCParameter[] arrayParameters, CCParameter p)
    {
        // The field this.arrayParameters grows by one and p is stored in the new last slot. For
        // example, a length of 4 becomes 5, with p at index 4.
        Array.Resize<CCParameter>(ref this.arrayParameters, this.arrayParameters.Length + 1);
        this.arrayParameters[this.arrayParameters.Length - 1] = p;
    }

    /// <summary>
    /// Runs in three passes over the instance components: clear every IF flag, mark both ends of
    /// each parameter-to-parameter connection, then remove still-unmarked IF design spaces from
    /// each region with DeleteUsedDS. Unlike markUnusedInstaciatedIF, framework-to-parameter
    /// connections do not count as use here.
    /// </summary>
    private void removeUnusedIF()
    {
        //mark all ifs as unused
        foreach (var cc in this.InstanceComponents)
        {
            foreach (var ds in cc.arrayIFDS)
            {
                ds.IFused = false;
            }
        }

        //identify used ifs
        foreach (var cc in this.InstanceComponents)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var pm in dr.arrayDRconnections)
                {
                    if (pm.DRconnection == DRConnectionType.PARAMETER_TO_PARAMETER)
                    {
                        DesignSpace dsParentIF,
                            dsTarget;
                        Guid parentID = pm.GetParentParameterID();
                        dsParentIF = getDSfromModelID(parentID, this.InstanceComponents);
                        if (dsParentIF != null)
                            dsParentIF.IFused = true;

                        Guid targetID = pm.GetTargetParameter();
                        dsTarget = getDSfromModelID(targetID, this.InstanceComponents);
                        if (dsTarget != null)
                            dsTarget.IFused = true;
                    }
                }
            }
        }

        foreach (var cc in this.InstanceComponents)
        {
            foreach (var dr in cc.arrayDR)
            {
                foreach (var ds in dr.arrayDRusesDS)
                {
                    // The type is looked up from ds.ID, and only design spaces classified as IF
                    // can be removed by this pass.
                    if (getDSType(ds.ID) == DSType.IF)
                    {
                        if (!ds.IFused)
                        {
                            dr.DeleteUsedDS(ds);
                        }
                    }
                }
            }
        }
    }

}
