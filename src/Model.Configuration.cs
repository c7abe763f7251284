/*
 * Runs the iterative configuration of a derivative, using a hidden Excel instance to evaluate
 * formulas. ConfigureDerivateInstance starts or reuses that instance, then repeats passes over
 * InstanceComponents. Each pass executes the parameter maps of every design-space array, evaluates
 * CSDS formulas in the sheet, runs the file, script and reader realizations whose first parameter
 * acts as an execute flag, and checks constraints. The loop ends once no used parameter was empty
 * and every constraint condition reads "True", when Abort is set, or after ten passes. Values set
 * by one map or realization are seen by later ones in the same pass and by every following pass,
 * because they share the component parameters and the fields exApp, excelSheet and the status
 * flags.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

public partial class Model
{
    /// <summary>
    /// Drives the whole configuration run, and relies on InstanceComponents, statusLabel and
    /// pathData being set up beforehand. Its result is written into the component parameters, the
    /// log and the generated files, not returned. The three realize methods at the end run only
    /// when a solution was found.
    /// </summary>
    public void ConfigureDerivateInstance()
    {
        Log("Trying to start Excel");
        // A running application with an active sheet is reused as is, so excelSheet keeps the
        // worksheet assigned by an earlier call and is not looked up again here.
        if (exApp != null && exApp.ActiveSheet != null)
        {
            Log("Excel already started");
        } 
        else
        {
            // A new application gets one new workbook, and its sheet becomes the only scratch
            // sheet used for every formula evaluation below.
            exApp = new Excel.Application();
            exApp.Workbooks.Add(Type.Missing);

            // A new workbook may hold several sheets. They are deleted from the last index down,
            // so with 3 sheets, sheets 3 and 2 go and sheet 1 stays.
            int addiSheets = exApp.ActiveWorkbook.Sheets.Count;

            if (addiSheets > 1)
            {
                // The enclosing if keeps this do-while from running when there is only one sheet,
                // so the last remaining sheet is never deleted.
                do
                {
                    ((Excel.Worksheet)exApp.ActiveWorkbook.Sheets[addiSheets]).Delete();

                    addiSheets--;
                }
                while (addiSheets > 1);
            }


            // The active sheet is the single remaining one, and excelSheet stays assigned to it
            // for the rest of the run and for later calls that reuse the application.
            excelSheet = (Excel.Worksheet)exApp.ActiveSheet;
            excelSheet.Name = "CCM Data";
            Log("Excel started");
        }
        // These settings are applied on both branches. A dot decimal separator keeps the numbers
        // written to column B and read back from E2 in one format, and the other three keep Excel
        // hidden and without dialogs while it works as a calculator.
        exApp.DecimalSeparator = ".";
        exApp.Visible = false;
        exApp.ScreenUpdating = false;
        exApp.DisplayAlerts = false;

        // Flag roles: emptyUsedParameter is per map, anyEmptyUsedParameters is per pass, allReqOK
        // ends the loop on success, and Abort is checked by the while condition.
        emptyUsedParameter = true;
        anyEmptyUsedParameters = true;
        allReqOK = false;
        Abort = false;

        statusLabel.Text = "Started";
        Log("Starts configuring...", LogLevel.ERROR);
        // The pass counter starts at 1 and is raised once per pass before the realizations run. It
        // is the value tested against the ten-pass cap.
        int iteration = 1;
        while (allReqOK == false && Abort == false)
        {

            //Start a new loop and reset the resetable fields.
            anyEmptyUsedParameters = false;
            // Each pass shows its number in the status label before anything is recalculated.
            statusLabel.Text = "Loop " + Convert.ToString(iteration);
            // Called at the start of every pass, before any map runs, so the maps below start from
            // the state it leaves.
            resetAllResetable();

            //Execute all parameter mappings
            var iCCsCopy = InstanceComponents;
            // The arrays are visited in a fixed order: DS, CIDS, IADS, IFDS, C, FR, then CSDS.
            // Values produced by an earlier array are already set when a later one reads them in
            // the same pass. Reordering the blocks changes which values are available in a given
            // pass.
            for (int i = 0; i < InstanceComponents.Length; i++)
            {                    
                var iCC = iCCsCopy[i];
                DesignSpace[] arrayDSTemp = iCC.arrayDS;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ExecuteParameterMap(arrayParameterMapTemp[k]);                        
                    }
                }
                // Only maps with direction INPUT or NONE are executed for CIDS, so maps with any
                // other direction in this array never run in this loop.
                arrayDSTemp = iCC.arrayCIDS;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ParameterMap parameterMapTemp = arrayParameterMapTemp[k];
                        MapDirection mapDirection = parameterMapTemp.mapDirection;
                        if (mapDirection == MapDirection.INPUT || mapDirection == MapDirection.NONE)
                        {
                        ExecuteParameterMap(parameterMapTemp);
                        }
                    }
                }
                arrayDSTemp = iCC.arrayIADS;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ExecuteParameterMap(arrayParameterMapTemp[k]);
                    }
                }

                arrayDSTemp = iCC.arrayIFDS;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ExecuteParameterMap(arrayParameterMapTemp[k]);
                    }
                }

                arrayDSTemp = iCC.arrayC;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ExecuteParameterMap(arrayParameterMapTemp[k]);
                    }
                }

                arrayDSTemp = iCC.arrayFR;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    ParameterMap[] arrayParameterMapTemp = arrayDSTemp[j].arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ExecuteParameterMap(arrayParameterMapTemp[k]);
                    }
                }

                // CSDS maps are not passed to ExecuteParameterMap. They are evaluated here through
                // the Excel sheet, and again only for INPUT or NONE maps.
                arrayDSTemp = iCC.arrayCSDS;
                for (int j = 0; j < arrayDSTemp.Length; j++)
                {
                    DesignSpace dSTemp = arrayDSTemp[j];
                    ParameterMap[] arrayParameterMapTemp = dSTemp.arrayParameterMaps;
                    for (int k = 0; k < arrayParameterMapTemp.Length; k++)
                    {
                        ParameterMap parameterMapTemp = arrayParameterMapTemp[k];
                        MapDirection mapDirection = parameterMapTemp.mapDirection;
                        if (mapDirection == MapDirection.INPUT || mapDirection == MapDirection.NONE)
                        {
                            // The selected IDs are the map's input parameters. The z-th ID is
                            // placed in sheet row z+1, so its value sits in cell B(z+1), where the
                            // formula refers to it.
                            Guid[] selectedId = parameterMapTemp.GetSelectedID();
                            String formula = parameterMapTemp.GetFormula();

                            // A map without a formula is skipped entirely and leaves the empty
                            // flags unchanged.
                            if (formula != null)
                            {
                                String csName = dSTemp.Name;
                                Log("Excecutes parameter map: CC: " + iCC.GetName() + " CS: " + csName + " Parameter Map:" + parameterMapTemp.name);
                                
                                // Reset for each map, so one map with a missing input does not
                                // block the maps after it.
                                emptyUsedParameter = false;

                                // Sheet layout: column A holds a label "Variable n:name" and
                                // column B holds the value for row n. Column B cells that the
                                // formula does not name are not rewritten and keep whatever an
                                // earlier map left there.
                                for (int z = 0; z < selectedId.Length; z++)
                                {    
                                    
                                        // The label is written for every selected input, whether
                                        // or not the formula uses it.
                                        excelSheet.Cells[z + 1, 1] = "Variable " + (z + 1).ToString() + ":" + GetInsParameter(selectedId[z]).GetName(); ;
                                        String tempName = "B" + (z + 1).ToString();
                                        // A value is only needed if its cell name appears in the
                                        // formula, not followed by a digit, so "B1" does not
                                        // match inside "B10".
                                        if (System.Text.RegularExpressions.Regex.IsMatch(formula, tempName + "(?![0-9])"))
                                        {
                                            // Three cases for a used input: a non-empty value is
                                            // copied to column B, the named placeholder "##--DOES
                                            // NOT EXIST--##" with a null value is written as 0,
                                            // and anything else counts as empty and blocks this
                                            // map.
                                            CCParameter ccPtemp = GetInsParameter(selectedId[z]);
                                            if (ccPtemp.GetStringValue() != null && ccPtemp.GetStringValue() != "")
                                            {
                                                GetInsParameter(selectedId[z]).GetStringValue();
                                                excelSheet.Cells[z + 1, 2] = GetInsParameter(selectedId[z]).GetStringValue();
                                                Log(getParentCC(GetInsParameter(selectedId[z])).GetName() + " - " + GetInsParameter(selectedId[z]).GetName() + " is used. Value: " + GetInsParameter(selectedId[z]).GetStringValue(), LogLevel.INFORM);
                                            }
                                            else if (ccPtemp.GetStringValue() == null && ccPtemp.GetName() == "##--DOES NOT EXIST--##")
                                            {
                                                // A missing parameter enters the formula as 0, so
                                                // the map can still be evaluated instead of waiting
                                                // for a value that will not come.
                                                excelSheet.Cells[z + 1, 2] = "0";
                                                Log(getParentCC(ccPtemp).GetName() + " - " + ccPtemp.GetName() + " is used, but not foud. Set default value: 0");
                                            }
                                            else
                                            {
                                                // An empty used input sets both flags. The map is
                                                // not evaluated, and the whole pass cannot count as
                                                // successful. The loop over inputs still continues,
                                                // so every empty input of the map gets logged.
                                                String parCCName = getInsParentCC(ccPtemp).GetName();
                                                Log(parCCName + " - " + ccPtemp.GetName() + " is used, but empty at this point", LogLevel.ERROR);
                                                anyEmptyUsedParameters = true;
                                                emptyUsedParameter = true;
                                            }
                                        }
                                }

                                // Only maps whose used inputs are all filled are evaluated. The
                                // others wait for a later pass, when earlier maps may have filled
                                // their inputs.
                                if (!emptyUsedParameter)
                                {
                                    // D2 holds a label. The formula text goes into E2, where Excel
                                    // evaluates it against the column B values. Reading r.Text
                                    // gives the displayed result, so the parameter receives the
                                    // formatted string. For example, with "=B1*2" and B1 set to
                                    // "2.5", E2 shows 5 and the target gets "5".
                                    excelSheet.Cells[2, 4] = "Formula:";
                                    excelSheet.Cells[2, 5] = parameterMapTemp.GetFormula();
                                    Excel.Range r = excelSheet.get_Range("E2:E2");

                                    // INPUT maps write the result to targetParameter. NONE maps
                                    // write it to the map's own parentParameterID.
                                    if (parameterMapTemp.mapDirection == MapDirection.INPUT)
                                    {
                                        GetInsParameter(parameterMapTemp.targetParameter).SetValue(Convert.ToString(r.Text));
                                    }
                                    else
                                    {
                                        GetInsParameter(parameterMapTemp.parentParameterID).SetValue(Convert.ToString(r.Text));
                                    }
                                    Log("Parameter map: " + parameterMapTemp.name + " is finished", LogLevel.INFORM);
                                }
                                else
                                {
                                    Log("Parameter map: " + parameterMapTemp.name + " could not be used, since not all used parameters are set", LogLevel.ERROR);
                                }
                            }
                        }
                    }
                }

            }
            
            //Check everything once more that it's fullfilled.
            iteration++;
            
            // This first constraint check only logs warnings after the maps have run. The check
            // that decides success comes after the realizations.
            Component[] arrayCCTemp = InstanceComponents;
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] constraints = arrayCCTemp[t].arrayC;
                for (int n = 0; n < constraints.Length; n++)
                {
                    DesignSpace constraint = constraints[n];
                    CCParameter[] constraintParameters = constraint.arrayParameters;
                    for (int z = 0; z < constraintParameters.Length; z++)
                    {
                        CCParameter parameter = constraintParameters[z];
                        if (parameter.isConstrainCondition() == true)
                        {
                            if (parameter.GetStringValue() != "True")
                            {
                                String cstName = constraint.Name;
                                Log("Constraint " + arrayCCTemp[t].GetName() + " - " + cstName + ":" + parameter.GetName() + " is not fulfilled! ", LogLevel.WARN);
                            }
                        }
                    }
                }
            }
            // An Excel_File design space is realized only once all of its parameters hold a
            // non-null, non-empty value.
            arrayCCTemp = InstanceComponents;
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] arrayDSTemp = arrayCCTemp[t].arrayDS;
                for (int n = 0; n < arrayDSTemp.Length; n++)
                {
                    DesignSpace Temp = arrayDSTemp[n];
                    if (Temp.realizationType == RealizationType.Excel_File)
                    {                           
                        // Any single null or "" parameter keeps allOk false. The design space then
                        // keeps its type and is retried on the next pass.
                        Boolean allOk = true;
                        int k;
                        CCParameter[] parameters = Temp.arrayParameters;
                        {
                            for (k = 0; k < parameters.Length; k++)
                            {

                                CCParameter parameter = parameters[k];
                                if (parameter.GetStringValue() == null || parameter.GetStringValue() == "")
                                {
                                    allOk = false;
                                }
                            }
                        }
                        if (allOk)
                        {
                            // Once the output is created, the type becomes Done and the first
                            // parameter is set to "Done" with its change flag raised, so this
                            // block does not run again for this design space.
                            CreateExcelOutput();
                            Temp.realizationType = RealizationType.Done;

                            Temp.arrayParameters[0].SetValue("Done");
                            Temp.arrayParameters[0].changeFlag = true;
                        }
                        else
                        {
                            Log("All parameters for DS: " + Temp.Name + " are not set and CCM will write to excel sheet during this loop.");
                        }

                    }

                }
            }
            // OneSheetForAll design spaces need at least one parameter and a path. The first
            // parameter is the execute flag.
            arrayCCTemp = InstanceComponents;
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] arrayDSTemp = arrayCCTemp[t].arrayDS;
                for (int n = 0; n < arrayDSTemp.Length; n++)
                {
                    DesignSpace Temp = arrayDSTemp[n];
                    if (Temp.realizationType == RealizationType.ExcelOnly_OneSheetForAll && Temp.arrayParameters.Length > 0 && Temp.RealizationPath != null)
                    {
                        string readExecuteParam = Temp.arrayParameters[0].GetStringValue();
                        // The flag test is a case-insensitive substring search for "true" or
                        // "sant", so "True", "TRUE" and "istrue" all start the realization, while
                        // null or any other text leaves it waiting.
                        if (readExecuteParam != null && ((readExecuteParam.IndexOf("true", StringComparison.OrdinalIgnoreCase) >= 0) || readExecuteParam.IndexOf("sant", StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            // With more than one parameter, the file is treated as a template and
                            // the remaining parameters are substituted into a copy of it.
                            if (Temp.arrayParameters.Length > 1)
                            {
                                if (File.Exists(Temp.RealizationPath))
                                {                                        
                                    string path = Temp.RealizationPath;
                                    string fileName = Path.GetFileName(path);
                                    // The suffix goes before the file's extension, or at the end
                                    // of a path without one.
                                    string newPath = Temp.RealizationPath.Insert(Temp.RealizationPath.Length - Path.GetExtension(Temp.RealizationPath).Length, "_mod");
                                    // The copy overwrites an earlier one. With a path such as
                                    // run.vbs, newPath becomes run_mod.vbs, and the source file
                                    // itself is never edited.
                                    File.Copy(path, newPath, true);

                                    // The index starts at 1 because parameter 0 is the execute
                                    // flag. Every occurrence of a parameter's name in the copy is
                                    // replaced by its value, one parameter at a time. A value
                                    // inserted earlier can therefore be matched by a later
                                    // parameter's name.
                                    for (int k = 1; k < Temp.arrayParameters.Length; k++)
                                    {
                                        string val = Temp.arrayParameters[k].GetStringValue();
                                        string name = Temp.arrayParameters[k].GetName();
                                        if (File.Exists(newPath))
                                        {
                                            string text = File.ReadAllText(newPath);
                                            File.WriteAllText(newPath, text.Replace(name, val));
                                        }
                                    }

                                    // From here on the design space points at the modified copy,
                                    // so the script runs or the file copy below uses the
                                    // substituted text.
                                    Temp.RealizationPath = newPath;
                                    if (Path.GetExtension(Temp.RealizationPath) == ".vbs")
                                    {
                                        ExcecuteVBScript(Temp);
                                    }
                                    else
                                    {
                                        // The modified copy is placed in pathData under the source
                                        // file's name, without the "_mod" suffix, overwriting any
                                        // file already there.
                                        File.Copy(Temp.RealizationPath, pathData + "\\" + fileName, true);
                                    }
                                }

                            }
                            else
                            {
                                // With only the flag parameter, the file is used unchanged: a .vbs
                                // script is executed, and any other file is copied into pathData.
                                if (Path.GetExtension(Temp.RealizationPath) == ".vbs")
                                { 
                                    ExcecuteVBScript(Temp);
                                }
                                else
                                {
                                    File.Copy(Temp.RealizationPath, pathData + "\\" + Path.GetFileName(Temp.RealizationPath), true);
                                }
                            }
                            // The type is reset and the flag set to "Done" after either branch,
                            // including when the template file was not found, so the realization
                            // is attempted only once.
                            Temp.realizationType = RealizationType.None;

                            Temp.arrayParameters[0].SetValue("Done");
                            Temp.arrayParameters[0].changeFlag = true;
                        }
                    }
                }
            }
            // IPS_Matlab_no_format design spaces build a script from a file, run it through
            // wrapperIPS, and parse name/value pairs out of the returned text into their own
            // parameters.
            arrayCCTemp = InstanceComponents;
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] arrayDSTemp = arrayCCTemp[t].arrayDS;
                for (int n = 0; n < arrayDSTemp.Length; n++)
                {
                    DesignSpace Temp = arrayDSTemp[n];
                    if (Temp.realizationType == RealizationType.IPS_Matlab_no_format)
                    {
                        CCParameter[] arrayParametersTemp = Temp.arrayParameters;
                        if (arrayParametersTemp.Length > 0)
                        {
                            string readExecuteParam = arrayParametersTemp[0].GetStringValue();
                            if (readExecuteParam != null && ((readExecuteParam.IndexOf("true", StringComparison.OrdinalIgnoreCase) >= 0) || readExecuteParam.IndexOf("sant", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                String scriptText = ReadScriptFile(Temp);
                                for (int k = 1; k < Temp.arrayParameters.Length; k++)
                                {
                                    // A parameter named "ReplaceThis_X" replaces every "X" in the
                                    // script with its value. Substring(12) drops the 12-character
                                    // prefix, so "ReplaceThis_WIDTH" with value "40" turns each
                                    // "WIDTH" into "40".
                                    if (Temp.arrayParameters[k].GetName().StartsWith("ReplaceThis_"))
                                    {
                                        String WhatToReplace = Temp.arrayParameters[k].GetName().Substring(12);
                                        scriptText = scriptText.Replace(WhatToReplace, Temp.arrayParameters[k].GetStringValue());
                                    }
                                }
                                wrapperIPS IPS = new wrapperIPS();
                                // init_IPS is called before excecute_IPS, and free_IPS after the
                                // output is parsed. All three are static calls on wrapperIPS.
                                wrapperIPS.init_IPS();

                                string outputIPS = wrapperIPS.excecute_IPS(scriptText);
                                // The output is read as quoted names, each followed by a colon,
                                // one more character, and a value ending at the next comma. For
                                // {"a": 5, "b": "x"}, the first pair gives name start 2, length 1
                                // and value start 6, so a = "5". The scan then resumes at 7 and
                                // finds b, whose value "x" runs to the end.
                                int nameStart = 0;
                                for (int z = 0; z < outputIPS.Length; z++)
                                {
                                    nameStart = outputIPS.IndexOf("\"", nameStart) + 1;
                                    // IndexOf returned -1, so no further quote exists and parsing
                                    // stops.
                                    if (nameStart == 0)
                                    {
                                        break;
                                    }
                                    int nameLength = outputIPS.IndexOf("\"", nameStart + 1) - nameStart;
                                    if (nameLength > 0)
                                    {
                                        // The +2 skips the colon and the single character after
                                        // it, which is a space in the traced output.
                                        int valueStart = outputIPS.IndexOf(":", nameLength + nameStart) + 2;
                                        int valueLength = outputIPS.IndexOf(",", valueStart + 1) - valueStart;
                                        // The last value has no trailing comma, so it runs to the
                                        // second-to-last character, which drops the closing brace.
                                        // In the trace, valueStart 14 in an 18-character string
                                        // gives length 3, which is "\"x\"".
                                        if (valueLength < 0) { valueLength = outputIPS.Length - valueStart - 1; }
                                        string variableName = outputIPS.Substring(nameStart, nameLength);
                                        string variableValue = outputIPS.Substring(valueStart, valueLength);
                                        // Quotes around string values are stripped, so "\"x\"" is
                                        // stored as "x".
                                        variableValue = variableValue.Replace("\"", "");

                                        CCParameter[] dsParameters = Temp.arrayParameters;
                                        // Every parameter of this design space whose name equals
                                        // the parsed name receives the value, and its change flag
                                        // is raised.
                                        for (int j = 0; j < dsParameters.Length; j++)
                                        {
                                            CCParameter ccP = dsParameters[j];
                                            if (ccP.GetName() == variableName)
                                            {
                                                ccP.SetValue(variableValue);
                                                ccP.changeFlag = true;
                                            }
                                        }

                                        // Scanning continues at the end of the value, so the next
                                        // quote found opens the next name.
                                        nameStart = valueLength + valueStart;
                                    }
                                    else
                                    {
                                        // A zero-length name stops the loop by moving the scan
                                        // position to the end of the text.
                                        nameStart = outputIPS.Length;
                                    }

                                }



                                wrapperIPS.free_IPS();

                                // The flag "Done" and the reset type keep the script from running
                                // again in later passes.
                                Temp.realizationType = RealizationType.None;
                                Temp.arrayParameters[0].SetValue("Done");
                                Temp.arrayParameters[0].changeFlag = true;
                            }
                        }
                    }
                }
            }

            //ReadExcelSheet
            arrayCCTemp = InstanceComponents;
            // Read_Excel_File design spaces are read when their flag parameter asks for it. The
            // parameters they fill can then feed maps in the next pass.
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] arrayDSTemp = arrayCCTemp[t].arrayDS;
                for (int n = 0; n < arrayDSTemp.Length; n++)
                {
                    DesignSpace Temp = arrayDSTemp[n];
                    if (Temp.realizationType == RealizationType.Read_Excel_File)
                    {
                        CCParameter[] arrayParametersTemp = Temp.arrayParameters;
                        if (arrayParametersTemp.Length > 0)
                        {
                            string readExecuteParam = arrayParametersTemp[0].GetStringValue();
                            if (readExecuteParam != null && ((readExecuteParam.IndexOf("true", StringComparison.OrdinalIgnoreCase) >= 0) || readExecuteParam.IndexOf("sant", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                iLog("Trying to read excelsheet: " + Temp.RealizationPath);
                                // On failure the type and flag are left unchanged, so the read is
                                // attempted again on the next pass.
                                if (ReadExcelSheet(Temp))
                                {
                                    // The read file is removed when asked, so the next derivative
                                    // waits for a new one.
                                    if (Temp.EraseAfterRead) { File.Delete(Temp.RealizationPath); }
                                    Temp.realizationType = RealizationType.None;
                                    Temp.arrayParameters[0].SetValue("Done");
                                    Temp.arrayParameters[0].changeFlag = true;
                                    iLog("Done reading excelsheet: " + Temp.RealizationPath);
                                }
                                else
                                {
                                    iLog("Failed to read excelsheet: " + Temp.RealizationPath);
                                }
                            }
                        }
                    }
                }
            }
            
            //ReadExcelSheet End
            //ReadCSV

            arrayCCTemp = InstanceComponents;
            // Read_CSV_File design spaces follow the same execute-flag, retry and optional erase
            // rules as the Excel reader above.
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {
                DesignSpace[] arrayDSTemp = arrayCCTemp[t].arrayDS;
                for (int n = 0; n < arrayDSTemp.Length; n++)
                {
                    DesignSpace Temp = arrayDSTemp[n];
                    if (Temp.realizationType == RealizationType.Read_CSV_File)
                    {
                        CCParameter[] arrayParametersTemp = Temp.arrayParameters;
                        if (arrayParametersTemp.Length > 0)
                        {
                            string readExecuteParam = arrayParametersTemp[0].GetStringValue();
                            if (readExecuteParam != null && ((readExecuteParam.IndexOf("true", StringComparison.OrdinalIgnoreCase) >= 0) || readExecuteParam.IndexOf("sant", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                iLog("Trying to read CSV-file: " + Temp.RealizationPath);
                                // Success resets the type and marks the flag "Done". Failure only
                                // logs, and the file is retried on the next pass.
                                if (ReadCSV(Temp))
                                {
                                    if (Temp.EraseAfterRead) { File.Delete(Temp.RealizationPath); }
                                    Temp.realizationType = RealizationType.None;
                                    Temp.arrayParameters[0].SetValue("Done");
                                    Temp.arrayParameters[0].changeFlag = true;
                                }
                                else
                                {
                                    iLog("Failed to read CSV-file: " + Temp.RealizationPath);
                                }
                            }
                        }
                    }
                }
            }

            //ReadCSV end
            //Check everything once more that it's fullfilled.
            if (anyEmptyUsedParameters == false)
            {
                // Success requires every constraint-condition parameter in every component's
                // arrayC to hold exactly "True" as a case-sensitive string. Null, "true" or
                // "False" all fail.
                Boolean constrainsOk = true;
                arrayCCTemp = InstanceComponents;
                for (int t = 0; t < arrayCCTemp.Length; t++)
                {
                    Component ccTemp = arrayCCTemp[t];
                    DesignSpace[] constraints = ccTemp.arrayC;
                    for (int n = 0; n < constraints.Length; n++)
                    {
                        DesignSpace constraint = constraints[n];
                        CCParameter[] constraintParameters = constraint.arrayParameters;
                        for (int z = 0; z < constraintParameters.Length; z++)
                        {
                            CCParameter parameter = constraintParameters[z];
                            if (parameter.isConstrainCondition() == true)
                            {
                                if (parameter.GetStringValue() != "True")
                                {
                                    constrainsOk = false;
                                    String cstName = constraint.Name;
                                    Log("Constraint " + ccTemp.GetName() + " - " + cstName + ":" + parameter.GetName() + " is not fulfilled! ", LogLevel.WARN);
                                }
                            }
                        }
                    }
                }
                // Setting allReqOK ends the while loop at its next check. When any used parameter
                // was empty in this pass, the constraints are not checked here at all.
                if(constrainsOk) { allReqOK = true; }
            }
            // Starting at 1 and incremented once per pass, iteration reaches 11 at the end of the
            // tenth pass, so at most ten passes run.
            if (iteration > 10)
            {
                break;
            }
        }
        // The flag reflects only the last pass that ran.
        if (anyEmptyUsedParameters)
        {
            Log("Configuration has parameters that are never initialized! Is this inteded?", LogLevel.WARN);
        }
        // After the cap, iteration is 11, so this message appears when ten passes ran without
        // success.
        if (iteration >= 10 && allReqOK == false)
        {
            Log("Configuration doesn't reach a solution after " + Convert.ToString(10) + " iterations!", LogLevel.ERROR);
        }
        if (allReqOK == true)
        {
            Log("Configuration has found a solution!", LogLevel.ERROR);
        } 
        else
        {
            Log("No solution found!", LogLevel.ERROR);
            Log("Following parameters needs to be set, but are empty: ", LogLevel.ERROR);
            // On failure, every map of every array, for every component and regardless of
            // direction, is scanned to report the parameters that are still empty.
            var arrayCCsCopy = InstanceComponents;
            for (int m = 0; m < InstanceComponents.Length; m++)
            {
                Component iCC = arrayCCsCopy[m];
                DesignSpace[] arrayDSTemp = new DesignSpace[]{};
                // The switch walks the seven design-space arrays in a fixed order so that a single
                // loop body covers them all.
                for (int j = 0; j < 7; j++)
                {
                    switch (j)
                    {
                        case 0:
                            arrayDSTemp = iCC.arrayCIDS;
                            break;
                        case 1:
                            arrayDSTemp = iCC.arrayDS;
                            break;
                        case 2:
                            arrayDSTemp = iCC.arrayCSDS;
                            break;
                        case 3:
                            arrayDSTemp = iCC.arrayIFDS;
                            break;
                        case 4:
                            arrayDSTemp = iCC.arrayIADS;
                            break;
                        case 5:
                            arrayDSTemp = iCC.arrayC;
                            break;
                        case 6:
                            arrayDSTemp = iCC.arrayFR;
                            break;
                    }
                    for (int k = 0; k < arrayDSTemp.Length; k++)
                    {
                        ParameterMap[] arrayParameterMapTemp = arrayDSTemp[k].arrayParameterMaps;
                        for (int l = 0; l < arrayParameterMapTemp.Length; l++)
                        {
                            ParameterMap parameterMapTemp = arrayParameterMapTemp[l];
                            Guid[] selectedId = parameterMapTemp.GetSelectedID();
                            String formula = parameterMapTemp.GetFormula();

                            // Only a parent parameter equal to "" is reported. A null value does
                            // not match and is not listed.
                            if (GetInsParameter(parameterMapTemp.parentParameterID).GetStringValue() == "")
                            {
                                String parCCName = getInsParentCC(GetInsParameter(parameterMapTemp.parentParameterID)).GetName();
                                Log("Empty: " + parCCName + " - " + GetInsParameter(parameterMapTemp.parentParameterID).GetName() + ". Used in parameter map:" + parameterMapTemp.name, LogLevel.ERROR);
                            }

                            for (int b = 0; b < selectedId.Length; b++)
                            {
                                String tempName = "B" + (b + 1).ToString();

                                // Inputs are reported only if the formula refers to their cell,
                                // using the same name test as the evaluation step.
                                if (formula != null && System.Text.RegularExpressions.Regex.IsMatch(formula, tempName + "(?![0-9])"))
                                {
                                    // Inputs are reported only if the formula refers to their
                                    // cell, using the same name test as the evaluation step.
                                    if (GetInsParameter(selectedId[b]).GetStringValue() != null && GetInsParameter(parameterMapTemp.parentParameterID) != null && GetInsParameter(selectedId[b]).GetStringValue() == "")
                                    {
                                        String parCCName = getInsParentCC(GetInsParameter(selectedId[b])).GetName();
                                        Log("Empty: " + parCCName + " - " + GetInsParameter(selectedId[b]).GetName() + ". Used in parameter map:" + parameterMapTemp.name, LogLevel.ERROR);
                                    }
                                }

                            }

                        }
                    }
                }
            }

            // The unmet constraints are listed again, so the failure report ends with the
            // conditions that are still not "True".
            Component[] arrayCCTemp = InstanceComponents;
            for (int t = 0; t < arrayCCTemp.Length; t++)
            {

                Component ccTemp = arrayCCTemp[t];
                DesignSpace[] constraints = ccTemp.arrayC;
                for (int n = 0; n < constraints.Length; n++)
                {
                    DesignSpace constraint = constraints[n];
                    CCParameter[] constraintParameters = constraint.arrayParameters;
                    for (int z = 0; z < constraintParameters.Length; z++)
                    {
                        CCParameter parameter = constraintParameters[z];
                        if (parameter.isConstrainCondition() == true)
                        {
                            if (parameter.GetStringValue() != "True")
                            {
                                String cstName = constraint.Name;
                                Log("Constraint " + ccTemp.GetName() + " - " + cstName + ":" + parameter.GetName() + " is not fulfilled! ", LogLevel.WARN);
                            }
                        }
                    }

                }
            }
        }

        // The collected log is sent to the GUI in both cases, before any realization.
        PutLogToGUI();

        // The realize methods run only when a solution was found, in this order: the SAs mapping,
        // the FreeCad model, and the ProE step.
        if (allReqOK)
        {
            realizeSAsMapping();

            realizeFreeCadmodel();

            realizeProE();
        }
    }
}
