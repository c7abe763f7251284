/*
 * Moves parameter values between the model's design spaces and Excel. CreateExcelOutput writes
 * every design space's parameters into an output worksheet held in exAppOutput/exWsOutput.
 * ReadExcelSheet and ReadCSV wait for a realization file and copy its values back into parameters.
 * The three map executors use the shared worksheet excelSheet as a calculator: input values go
 * into column B (selected parameter i goes to cell B(i+1)), the map's formula goes into E2, and
 * the displayed result is read back. ExecuteParameterMap uses each parameter's changeFlag and the
 * map's calculated flag so that only maps whose inputs changed are worked out again.
 */
using System;
using System.DirectoryServices;

using System.Diagnostics;

using System.Xml.Serialization;

using System.Windows.Forms;
using System.Reflection;

using System.Threading;


using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;



public partial class Model
{

    /// <summary>
    /// Runs in two modes. If any design space in arrayDS has realization type CATIA_Excel, each
    /// such workbook is updated in place and Excel is then quit. Otherwise, parameters from all
    /// design-space arrays are written into ParameterSheet.xlsx in pathData, or into a new
    /// one-sheet workbook, and Excel is left visible if anything was written.
    /// </summary>
    public void CreateExcelOutput()
    {
        Log("Trying to start Excel");
        System.Threading.Thread.CurrentThread.CurrentCulture =
  new System.Globalization.CultureInfo("en-US");
            //set up excel applicaion
            exAppOutput = new Excel.Application();

        Component[] components;
        components = this.InstanceComponents;
        bool hasCatiaExcel;

        string tmpPath;
        hasCatiaExcel = false;
        // Default target for the non-CATIA mode. The CATIA loop below overwrites it, so after the
        // loop it holds the last CATIA Excel path that exists.
        tmpPath = this.pathData + @"\ParameterSheet.xlsx";

        // Only arrayDS is searched for CATIA_Excel design spaces. CIDS, IFDS and the other arrays
        // are not checked here.
        for (int z = 0; z < components.Length; z++)
        {
            DesignSpace[] arrayDS;
            arrayDS = components[z].arrayDS;
            for (int i = 0; i < arrayDS.Length; i++)
            {
                DesignSpace ds;
                ds = arrayDS[i];
                if (ds.realizationType == RealizationType.CATIA_Excel)
                {
                    hasCatiaExcel = true;
                    if (System.IO.File.Exists(ds.CatiaExcelPath))
                    {
                        // Each existing CATIA workbook is opened, updated and closed in turn, so
                        // several design spaces can each update their own file.
                        tmpPath =ds.CatiaExcelPath;
                        Log("Updating Catia Excel Parameter Sheet");
                        Excel.Workbook tmpWb = exAppOutput.Workbooks.Open(tmpPath);

                        // A read-only workbook only triggers a warning. The sheet is still cleared
                        // and filled, and tmpWb.Save is still called afterwards.
                        if (tmpWb.ReadOnly)
                        {
                            MessageBox.Show("Excel document is read only, and CCM cannot update this document. Check that it's not opened by any application", "Excel document is open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // exAppOutput.Sheets refers to the active workbook, which is the one just
                        // opened. Its second sheet takes the parameters, so a CATIA workbook needs
                        // at least two sheets.
                        exWsOutput =
                      (Excel.Worksheet)exAppOutput.Sheets[2];
                        exWsOutput.UsedRange.ClearContents();

                        // The counter is reset per workbook, so each CATIA sheet is filled from
                        // its first output row.
                        numOutputParameters = 0;

                        printDSParameterstoExcel(ds);
                        tmpWb.Save();
                        // The first argument false closes without saving again, because Save has
                        // just run.
                        tmpWb.Close(false, Missing.Value, false);
                        Log("Catia Excel Sheet updated!");

                    }

                    else {
                        MessageBox.Show("Excel document for DS: " + ds.Name + " can't be found! Check file path: \n" + ds.CatiaExcelPath, "Excel document can't be found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                
                }
                

            }


        }


        // Excel is quit once every CATIA workbook has been handled. The branches below therefore
        // open or create nothing in this mode.
        if (hasCatiaExcel)
        {

            exAppOutput.Visible = true;
            exAppOutput.ScreenUpdating = true;
            exAppOutput.DisplayAlerts = true;
            exAppOutput.Quit();
        }

        // If a CATIA file was found, tmpPath points at it and the inner test skips it. In the
        // non-CATIA mode, this opens the existing ParameterSheet.xlsx when it is present.
        if (pathData != null && System.IO.File.Exists(tmpPath))
        {
            if (!hasCatiaExcel)
            {
                Log("Found MELREREN-case Excel");
                exAppOutput.Workbooks.Open(tmpPath);
                // Like the CATIA workbooks, the existing parameter sheet is written on its second
                // sheet.
                exWsOutput = (Excel.Worksheet)exAppOutput.Sheets[2];

            }
                
        }
        else {
           
            // After the CATIA_Excel pass Excel has been quit, so no new output workbook is created
            // here.
            if (hasCatiaExcel)
            { }
            else{

                // Without an existing parameter sheet, a fresh workbook is made and trimmed to one
                // sheet. That sheet is renamed and used as the output sheet.
                exAppOutput.Workbooks.Add();

                // Deletes the extra sheets of the workbook just added. Deleting from the highest
                // index down keeps the lower indices valid.
                int count = exAppOutput.ActiveWorkbook.Sheets.Count;
                if (count > 1)
                {
                    for (int sheetIndex = count; sheetIndex > 1; sheetIndex--)
                    {
                        ((Excel.Worksheet)exAppOutput.ActiveWorkbook.Sheets[sheetIndex]).Delete();
                    }
                }


                exWsOutput = (Excel.Worksheet)exAppOutput.ActiveSheet;
                exWsOutput.Name = "CCM  Output Data";

            }
        }

        // Non-CATIA mode. The output sheet is cleared, then the parameters of every design-space
        // array of every component are printed.
        if(!hasCatiaExcel){
        
            Log("Generating output data");
            exWsOutput.UsedRange.ClearContents();
            
            numOutputParameters = 0;
            
            //print all parameters in all CCs to excel
            //loop over CCS

            foreach (Component c in this.InstanceComponents)
            {

                //loop over ds parameters
                for (int i = 0; i < c.arrayDS.Length; i++)
                {
                    DesignSpace ds = c.arrayDS[i];
                    // Composed design spaces in arrayDS are skipped. Entries of the other arrays
                    // are printed whatever their realization type.
                    if (ds.realizationType != RealizationType.Composed)
                    {
                        printDSParameterstoExcel(ds);
                    }


                }

                //loop over cids parameters
                for (int i = 0; i < c.arrayCIDS.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayCIDS[i]);
                }

                //loop over ifds parameter
                for (int i = 0; i < c.arrayIFDS.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayIFDS[i]);

                }

                //loop over iads parameter
                for (int i = 0; i < c.arrayIADS.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayIADS[i]);

                }


                for (int i = 0; i < c.arrayC.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayC[i]);

                }

                for (int i = 0; i < c.arrayFR.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayFR[i]);

                }


                //loop over csds parameter
                for (int i = 0; i < c.arrayCSDS.Length; i++)
                {
                    printDSParameterstoExcel(c.arrayCSDS[i]);

                }

            }


            // numOutputParameters is zero only if nothing was counted while printing. In that case
            // Excel is quit instead of being shown.
            if (numOutputParameters > 0)
            {

                exAppOutput.Visible = true;
                exAppOutput.ScreenUpdating = true;
                exAppOutput.DisplayAlerts = true;
            }
            else
            {
                Log("No output data parameters");
                exAppOutput.Quit();
            }
        }


        // Log entries collected during the run are passed to the GUI at the very end, in both
        // modes.
        PutLogToGUI();
    }

    /// <summary>
    /// Starts a VBS realization only if the type is VBS, the extension is exactly ".vbs" (a
    /// case-sensitive comparison, so ".VBS" fails), and the file exists. Process.Start returns
    /// without waiting for the script to finish.
    /// </summary>
    public void ExcecuteVBScript(DesignSpace ds)
    {
        if (ds.realizationType == RealizationType.VBS && System.IO.Path.GetExtension(ds.RealizationPath) == ".vbs" && System.IO.File.Exists(ds.RealizationPath))
        {
            Process.Start(ds.RealizationPath);
        }            
    }
    
    /// <summary>
    /// Replaces every occurrence of replace with with across the whole file and writes the file
    /// back. A missing file is left alone. String.Replace throws if replace is null or empty.
    /// </summary>
    public void replaceInTextFile(string path, string replace, string with)
    {

        if (System.IO.File.Exists(path))
        {

            string tmpText = System.IO.File.ReadAllText(path);

            System.IO.File.WriteAllText(path, tmpText.Replace(replace, with));


        }

    }



    /// <summary>
    /// Waits up to 100 × 200 ms (20 s) for the realization file. Returns false on timeout or on
    /// abort.
    /// </summary>
    private bool WaitForRealizationFile(DesignSpace ds)
    {
        // Counts down from 100, so 100 existence checks separated by 200 ms sleeps are made before
        // the method gives up.
        for (int attemptsLeft = 100; attemptsLeft > 0; attemptsLeft--)
        {
            if (System.IO.File.Exists(ds.RealizationPath))
            {
                return true;
            }
            // True when attemptsLeft is a multiple of 10, so progress is logged every tenth attempt
            // (about every 2 s).
            if (attemptsLeft - attemptsLeft / 10 * 10 == 0)
            {
                iLog("Attempts left: " + Convert.ToString(attemptsLeft));
            }
            Thread.Sleep(200);
            // Abort is checked after each sleep, so a cancel takes effect within about 200 ms.
            if (Abort)
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// The .csv counterpart of ReadExcelSheet: waits for the realization file, then copies the
    /// values of line 2 into the parameters whose names stand in line 1. Fields are separated by
    /// ';' or, where the first line has none, by ','.
    /// </summary>
    public bool ReadCSV(DesignSpace ds)
    {
        // A timeout or abort returns false before the file is touched.
        if (!WaitForRealizationFile(ds))
        {
            return false;
        }
        string[] lines = System.IO.File.ReadAllLines(ds.RealizationPath);
        // A file without a value line counts as a failure, even though it exists.
        if (lines.Length < 2)
        {
            return false;
        }
        // Example: the lines "Length;Width" and "12,5;3" contain ';', so ';' is the separator.
        // Length receives "12,5" and Width receives "3"; the comma inside the value stays as it
        // is.
        char separator = lines[0].IndexOf(';') >= 0 ? ';' : ',';
        string[] names = lines[0].Split(separator);
        string[] values = lines[1].Split(separator);
        // Stops at the shorter of the two lines, so extra names or values are ignored. Each
        // parameter with a matching name gets the value, duplicates included.
        for (int i = 0; i < names.Length && i < values.Length; i++)
        {
            foreach (CCParameter tmpParameter in ds.arrayParameters)
            {
                if (tmpParameter.GetName() == names[i].Trim())
                {
                    tmpParameter.SetValue(values[i].Trim());
                }
            }
        }
        return true;
    }

    //The text of the script at the design space's realization path
    public string ReadScriptFile(DesignSpace ds)
    {
        // Does not wait for the file. File.ReadAllText throws if it is missing.
        return System.IO.File.ReadAllText(ds.RealizationPath);
    }

    /// <summary>
    /// Waits for the realization file, then copies row 2 values into
    /// parameters whose names match the row 1 headers. Returns false on timeout or on abort.
    /// </summary>
    public bool ReadExcelSheet(DesignSpace ds)
    {
        int cols;

        // Uses the same 20-second wait as ReadCSV. A timeout or abort returns false before Excel
        // is used.
        if (!WaitForRealizationFile(ds))
        {
            return false;
        }

        Excel.Workbook tmpWb;
        Excel.Worksheet tmpWs;
        tmpWb = exApp.ActiveWorkbook;

        // Opens the file in exApp, so exApp must already be running.
        tmpWb = exApp.Workbooks.Open(ds.RealizationPath);
        tmpWs = (Excel.Worksheet)tmpWb.Sheets[1];


        // Each column of the used range is read as a possible header in row 1.
        cols = tmpWs.UsedRange.Columns.Count;

        for (int i = 1; i <= cols; i++)
        {

            Excel.Range cell;
            cell = (Excel.Range)tmpWs.Cells[1, i];

            // Range.Text is the displayed text, so cell formatting decides the string stored. A
            // cell showing a rounded number gives the rounded text.
            string tmpStringName = Convert.ToString(cell.Text);
            foreach (CCParameter tmpParameter in ds.arrayParameters)
            {
                if (tmpParameter.GetName() == tmpStringName)
                {
                    cell = (Excel.Range)tmpWs.Cells[2, i];
                    string tmpValue;
                    tmpValue = Convert.ToString(cell.Text);
                    tmpParameter.SetValue(tmpValue);

                }


            }



        }
        // The first argument false closes the workbook without saving. The realization file is
        // only read.
        tmpWb.Close(false, Missing.Value, false);

        return true;
    }


    /// <summary>
    /// Evaluates one map in the ParentToDR or Both direction, and skips maps with connection DR_2.
    /// The formula "=B1" is a plain copy and a formula taking a constant factor is multiplied in
    /// code; every other formula is worked out by Excel. The result goes to targetParameter for
    /// ParentToDR and to parentParameterID for Both.
    /// </summary>
    public void ExecuteFormula(ParameterMap pm)
    {
        if (pm.DRconnection != DRConnectionType.DR_2)
        {
            if (pm.mapDirection == MapDirection.ParentToDR || pm.mapDirection == MapDirection.Both)
            {
                System.Guid[] tmpID = pm.GetSelectedID();

                string tmpFormula;

                tmpFormula = pm.GetFormula();

                bool equalSelectedParam;
                equalSelectedParam = false;

                if (tmpFormula != null)
                {
                    

                    // Only the exact text "=B1" counts as a copy. Spaces or other terms send the
                    // formula to the Excel branch.
                    if (tmpFormula == "=B1")
                    {
                        equalSelectedParam = true;
                    }
                }
                bool isMultiFactorFormula;
                isMultiFactorFormula = false;
                double factor =0.0; 
                if (tmpFormula != null)
                {
                    

                    if (tmpFormula.Contains("=B1*B2") || tmpFormula.Contains("=B2*B1"))
                    {
                        string factorText;
                        // The factor is read from the formula starting at its fifth character
                        // (index 4). It is taken only when that text has no 'B'.
                        factorText = tmpFormula.Substring(4);
                        if (!factorText.Contains("B"))
                        {
                            factorText = factorText.Replace(",", ".");
                            factor = Convert.ToDouble(factorText);
                            isMultiFactorFormula = true;
                        }
                        
                        
                    }
                }
                



                Log("Excecutes parameter map: " + pm.name);


                // The copy and factor branches read only the first selected parameter, so tmpID
                // must have at least one entry.
                if (equalSelectedParam)
                {
                    if ((GetInsParameter(tmpID[0]).GetStringValue() != null) && (GetInsParameter(tmpID[0]).GetStringValue() != ""))
                    {
                        string tmpResultValue;
                        tmpResultValue = GetInsParameter(tmpID[0]).GetStringValue();

                        if (pm.mapDirection == MapDirection.ParentToDR)
                        {
                            GetInsParameter(pm.targetParameter).SetValue(tmpResultValue);

                        }
                        else
                        {
                            GetInsParameter(pm.parentParameterID).SetValue(tmpResultValue);
                        }

                        Log((getParentCC(GetInsParameter(tmpID[0])).GetName() + " - " + GetInsParameter(tmpID[0]).GetName()) + " is used. Value: " + GetInsParameter(tmpID[0]).GetStringValue(),LogLevel.CCMOnly);
                    }
                    else
                    {
                        Log((getInsParentCC(GetInsParameter(tmpID[0])).GetName() + " - " + GetInsParameter(tmpID[0]).GetName()) + " is used, but empty at this point", LogLevel.ErrorFlag);
                    }


                }
                else if (isMultiFactorFormula)
                {
                    if ((GetInsParameter(tmpID[0]).GetStringValue() != null) && (GetInsParameter(tmpID[0]).GetStringValue() != ""))
                    {
                        string inputValue = GetInsParameter(tmpID[0]).GetStringValue();
                        // Example: an input "2,5" becomes "2.5". With factor 4 the result is 10,
                        // which is stored as "10".
                        inputValue = inputValue.Replace(",", ".");
                        double tmpNumber = Convert.ToDouble(inputValue) * factor;
                        string tmpResultValue = Convert.ToString(tmpNumber);
                        if (pm.mapDirection == MapDirection.ParentToDR)
                        {
                            GetInsParameter(pm.targetParameter).SetValue(tmpResultValue);
                        }
                        else
                        {
                            GetInsParameter(pm.parentParameterID).SetValue(tmpResultValue);
                        }

                        Log((getParentCC(GetInsParameter(tmpID[0])).GetName() + " - " + GetInsParameter(tmpID[0]).GetName()) + " is used. Value: " + GetInsParameter(tmpID[0]).GetStringValue(), LogLevel.CCMOnly);
                    }
                    else
                    {
                        Log((getInsParentCC(GetInsParameter(tmpID[0])).GetName() + " - " + GetInsParameter(tmpID[0]).GetName()) + " is used, but empty at this point", LogLevel.ErrorFlag);
                    }
                
                
                }
                else{
                
                    //check is all used values are set
                    bool anyEmpty;
                    // In the Excel branch, the map is used only when every selected parameter has
                    // a value, including parameters the formula does not reference.
                    anyEmpty = false;
                    for (int i = 0; i < tmpID.Length; i++)
                    {

                        if (GetInsParameter(tmpID[i]).GetStringValue() == null || GetInsParameter(tmpID[i]).GetStringValue() == "")
                        {
                            anyEmpty = true;
                            break;

                        }
                    }

                    if (!anyEmpty)
                    {
                        for (int i = 0; i < tmpID.Length; i++)
                        {
                            string tmpExString ;
                            CCParameter selectedParam;
                            selectedParam = GetInsParameter(tmpID[i]);
                            // Selected parameter i is written to row i+1 of column B. With the
                            // formula "=B1+B3" and three selected parameters, only B1 and B3 are
                            // written.
                            tmpExString = "B" + Convert.ToString(i + 1);

                            // A name followed by a digit is another name, so "B1" does not match
                            // inside "B10".
                            if (tmpFormula != null && System.Text.RegularExpressions.Regex.IsMatch(tmpFormula, tmpExString + "(?![0-9])"))
                            {
                                if (selectedParam.GetStringValue() != null && selectedParam.GetStringValue() != "")
                                {
                                    excelSheet.Cells[(i + 1), 2] = selectedParam.GetStringValue();

                                }

                                else if (selectedParam.GetStringValue() == null && selectedParam.GetName() == "##--DOES NOT EXIST--##")
                                {
                                    excelSheet.Cells[(i + 1), 2] = "0";

                                    Log((getParentCC(selectedParam).GetName() + " - " + selectedParam.GetName()) + " is used, but not found. Set default value: 0");
                                }


                                else
                                {
                                    anyEmpty = true;

                                }
                            }

                        }
                    }

                    if (!anyEmpty)
                    {
                        string tmpParam;
                        // Excel calculates the formula placed in E2. Its displayed text becomes
                        // the result, with no comma replacement here.
                        excelSheet.Cells[2, 5] = pm.GetFormula();
                        Excel.Range tmpRange;
                        tmpRange = excelSheet.get_Range("E2:E2", Missing.Value);
                        tmpParam = Convert.ToString(tmpRange.Text);

                        if (pm.mapDirection == MapDirection.ParentToDR)
                        {
                            GetInsParameter(pm.targetParameter).SetValue(tmpParam);
                        }



                        else
                        {
                            GetInsParameter(pm.parentParameterID).SetValue(tmpParam);
                        }
                        Log("Parameter map: " + pm.name + " is finished");



                    }
                    else
                    {
                        Log("Parameter map: " + pm.name + " could not be used, since not all used parameters are set");
                    }
                }

            }
        }

    }


    /// <summary>
    /// Main map executor for the ParentToDR, Both and DRToModelSelf directions. A map already
    /// marked calculated is skipped unless one of its selected parameters has changeFlag set. A
    /// successful run marks the map calculated and sets the target's changeFlag, so maps that read
    /// the target run again.
    /// </summary>
    public void ExecuteParameterMap(ParameterMap pm)
    {
        if (pm.mapDirection == MapDirection.ParentToDR || pm.mapDirection == MapDirection.Both || pm.mapDirection == MapDirection.DRToModelSelf)
        {

                System.Guid[] tmpID = pm.GetSelectedID();

                string tmpFormula;

                tmpFormula = pm.GetFormula();

                // emptyUsedParameter is reset for each map. anyEmptyUsedParameters is only ever
                // set to true in this method, so it builds up across all maps executed.
                emptyUsedParameter = false;

                
                //check if any used value has changed
                bool anyChanged = false;
                // Every selected parameter is checked, whether or not the formula references it.
                for (int i = 0; i < tmpID.Length; i++)
                {
                    if (GetInsParameter(tmpID[i]).changeFlag == true)
                    {
                        anyChanged = true;
                        break;
                    }
                }
                if (!anyChanged && pm.calculated == true)
                {
                    return;
                }

                for (int i = 0; i < tmpID.Length; i++)
                {
                    string tmpExString;
                    tmpExString = "B" + Convert.ToString(i + 1);


                    CCParameter selectedParam; 
                    selectedParam = null;

                    if (tmpFormula != null && System.Text.RegularExpressions.Regex.IsMatch(tmpFormula, tmpExString + "(?![0-9])"))
                    {
                        selectedParam = GetInsParameter(tmpID[i]);
                        if (selectedParam.GetStringValue() != null && selectedParam.GetStringValue() != "")
                        {


                            excelSheet.Cells[(i + 1), 2] = GetInsParameter(tmpID[i]).GetStringValue();

                            // An input's change flag is cleared once its value has been written to
                            // the sheet, even if the map later fails.
                            selectedParam.changeFlag = false;
                            
                        }
                        else if (selectedParam.GetStringValue() == null && selectedParam.GetName() == "##--DOES NOT EXIST--##")
                        {
                            // A selected parameter with the sentinel name and no value is treated
                            // as 0, so the map can still be worked out.
                            excelSheet.Cells[(i + 1), 2] = "0";
                            Log((getParentCC(selectedParam).GetName() + " - " + selectedParam.GetName()) + " is used, but not foud. Set default value: 0");
                        }
                        else
                        {
                            string tmpCCname = getInsParentCC(selectedParam).GetName();
                            Log((tmpCCname + " - " + selectedParam.GetName()) + " is used, but empty at this point", LogLevel.ErrorFlag);
                            anyEmptyUsedParameters = true;
                            emptyUsedParameter = true;

                        }

                    }

                }

                if (!emptyUsedParameter)
                {
                    string tmpParam;
                    excelSheet.Cells[2, 5] = pm.GetFormula();
                    Excel.Range tmpRange;
                    tmpRange = excelSheet.get_Range("E2:E2", Missing.Value);
                    tmpParam = Convert.ToString(tmpRange.Text);
                    // Example: E2 showing "3,75" is stored as "3.75", so results keep '.' as the
                    // decimal separator.
                    tmpParam = tmpParam.Replace(",", ".");

                    if (pm.mapDirection == MapDirection.ParentToDR)
                    {
                        GetInsParameter(pm.targetParameter).SetValue(tmpParam);
                    }

                    else if (pm.mapDirection == MapDirection.DRToModelSelf)
                    {

                        // DRToModelSelf writes into the map's composition parameter instead of an
                        // instance parameter.
                        pm.CompositionParameter.SetValue(tmpParam);

                    }



                    else
                    {
                        GetInsParameter(pm.parentParameterID).SetValue(tmpParam);
                    }

                    // The result is stored before it is checked. An empty text is therefore
                    // written to the target, and the map stays uncalculated.
                    if ((string)tmpRange.Text == "")
                    {
                        anyEmptyUsedParameters = true;
                        Log("Parameter map: " + pm.name + " could not be used, since result of formula is null", LogLevel.ErrorFlag);
                    }
                    else {

                        pm.calculated = true;
                        
                        // Any direction other than ParentToDR, DRToModelSelf included, flags
                        // parentParameterID as changed.
                        if (pm.mapDirection == MapDirection.ParentToDR)
                        {
                            GetInsParameter(pm.targetParameter).changeFlag = true;
                        }
                        else
                        {
                            GetInsParameter(pm.parentParameterID).changeFlag = true;
                        }

                        
                        }

                }
                else
                {
                    Log("Parameter map: " + pm.name + " could not be used, since not all used parameters are set", LogLevel.ErrorFlag);
                }

        }
    }

    /// <summary>
    /// Works out a DRToModelSelf map through excelSheet, but only while exApp is not null. Inputs
    /// are looked up with GetParameter instead of GetInsParameter. A missing input value sets the
    /// composition parameter to an empty string rather than keeping its old value.
    /// </summary>
    public void ExecuteModelSelfExistParameterMap(ParameterMap pm)
    {
        if (pm.mapDirection == MapDirection.DRToModelSelf)
        {
            if (exApp != null)
            {
                System.Guid[] tmpID = pm.GetSelectedID();

                string tmpFormula;

                tmpFormula = pm.GetFormula();

                emptyUsedParameter = false;
                for (int i = 0; i < tmpID.Length; i++)
                {
                    string tmpExString;
                    tmpExString = "B" + Convert.ToString(i + 1);

                    if (tmpFormula != null && System.Text.RegularExpressions.Regex.IsMatch(tmpFormula, tmpExString + "(?![0-9])"))
                    {
                        CCParameter selectedParam;
                        selectedParam = GetParameter(tmpID[i]);
                        if (selectedParam.GetStringValue() != null && selectedParam.GetStringValue() != "")
                        {
                            excelSheet.Cells[(i + 1), 2] = GetParameter(tmpID[i]).GetStringValue();
                        }
                        else
                        {
                            emptyUsedParameter = true;
                        }
                    }
                }

                // Unlike ExecuteParameterMap, the result is stored as displayed, with no comma
                // replacement and no check for empty text.
                if (!emptyUsedParameter)
                {
                    excelSheet.Cells[2, 5] = pm.GetFormula();
                    Excel.Range tmpRange;
                    tmpRange = excelSheet.get_Range("E2:E2", Missing.Value);

                    pm.CompositionParameter.SetValue(Convert.ToString(tmpRange.Text));

                }
                else
                {
                    pm.CompositionParameter.SetValue("");
                }
            }
        }
    }


    /// <summary>
    /// Checks that every selected parameter of every ParentToDR or Both map in all seven
    /// design-space arrays of every instance component has a name other than the sentinel. At the
    /// first one that fails, it logs it with ExitFlag and returns false.
    /// </summary>
    public bool CheckAllMaps()
    {
        DesignSpace[] tmpDSs = null;

        foreach (Component c in this.InstanceComponents)
        {
            // The seven cases fix the order in which the arrays are searched: CIDS, DS, CSDS, C,
            // FR, IFDS, IADS.
            for (int i = 0; i < 7; i++)
            {
                switch (i)
                {
                    case 0:
                        tmpDSs = c.arrayCIDS;
                        break;

                    case 1:
                        tmpDSs = c.arrayDS;
                        break;

                    case 2:
                        tmpDSs = c.arrayCSDS;
                        break;

                    case 3:
                        tmpDSs = c.arrayC;
                        break;

                    case 4:
                        tmpDSs = c.arrayFR;
                        break;

                    case 5:
                        tmpDSs = c.arrayIFDS;
                        break;

                    case 6:
                        tmpDSs = c.arrayIADS;
                        break;
                }

                // tmpDSs is set on each pass by the switch, so each of the seven arrays must be
                // non-null.
                for (int j = 0; j < tmpDSs.Length; j++)
                {
                    ParameterMap[] tmpPMs;
                    tmpPMs = tmpDSs[j].arrayParameterMaps;

                    for (int k = 0; k < tmpPMs.Length; k++)
                    {
                        ParameterMap pm;
                        pm = tmpPMs[k];
                        if (pm.mapDirection == MapDirection.ParentToDR || pm.mapDirection == MapDirection.Both)
                        {

                            for (int n = 0; n < pm.arrayGuidSelectedParameters.Length; n++)
                            {
                                // The check stops at the first sentinel found. Later missing
                                // parameters are neither logged nor checked.
                                if (GetInsParameter(pm.arrayGuidSelectedParameters[n]).GetName() == "##--DOES NOT EXIST--##")
                                {
                                    iLog("Parameter: " + GetInsParameter(pm.arrayGuidSelectedParameters[n]).GetName() + " is missing", LogLevel.ExitFlag);
                                    return false;
                                }

                            }
                        }
                    }


                }
            }
        }

        return true;
    }
}
