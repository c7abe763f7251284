/*
 * Runs the model's jobs end to end, in the order the main window would call them. Each test builds
 * components from design spaces, parameters and maps using small helpers. It then expands them
 * into instance sets with CreateInstances, evaluates them with Configure, or calls the Excel and
 * log methods, and checks the resulting values, files and sheets. The CreateInstances and
 * Configure helpers keep the window's steps and the shared fields (treeViewCC, showCCs,
 * InstanceComponents, derivateID) in step with one another. Every test gets its own Model and its
 * own folder, and Dispose removes the folder.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using Xunit;

/// <summary>
/// The model's jobs as the main window runs them: Instances > Create, Configure, Excel export,
/// the optimization sheet and the log. Each test works in its own temporary folder, which is also
/// the current folder, since the Excel stand-in writes shown workbooks there and, under Mono, the
/// code's "C:\CCM\..." paths land in a folder named "C:" inside it.
/// </summary>
public class ModelJobTests : IDisposable
{
    /// <summary>
    /// A fresh GUID keeps repeated runs, and folders left over from an aborted run, from sharing
    /// files; the folder is created in the constructor, not here.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "ccm-jobs-" + Guid.NewGuid());
    /// <summary>
    /// Read before the constructor body changes the current folder, because field initializers run
    /// first; Dispose restores this value.
    /// </summary>
    readonly string oldFolder = Directory.GetCurrentDirectory();
    /// <summary>
    /// xUnit makes a new class instance per test, so SetiCCs, derivateID and the log start empty in
    /// every test.
    /// </summary>
    readonly Model m = Ui.NewModel();

    public ModelJobTests()
    {
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
        // The current folder is restored before deleting, because Windows refuses to delete a
        // folder that is the process's current directory.
        Directory.SetCurrentDirectory(oldFolder);
        // The recursive delete also removes the workbooks, macros and the "C:" tree that the tests
        // leave behind.
        Directory.Delete(folder, true);
    }

    //Instances > Create
    void CreateInstances()
    {
        // Clearing the tree first means the node counts asserted later reflect only this run.
        m.treeViewCC.Nodes.Clear();
        m.CreateInstances();
        // After CreateInstances, InstanceComponents holds the last instance set, so showCCs
        // follows it; the first test checks it is the same array as SetiCCs[3].
        m.showCCs = m.InstanceComponents;
    }

    //Configure, over every instance set
    void Configure()
    {
        // When no sweep produced sets, SetiCCs is empty and the current InstanceComponents is
        // configured alone; otherwise every set is tried in order.
        foreach (Component[] set in m.SetiCCs.Length > 0 ? m.SetiCCs : new[] { m.InstanceComponents })
            if (m.FMExecute(set))
            {
                m.InstanceComponents = set;
                m.ConfigureDerivates();
                m.derivateID++;
            }
        // Log lines are buffered while configuring and reach LogText only here.
        m.PutLogToGUI();
    }

    static DesignSpace Space(string name, params CCParameter[] parameters)
    {
        DesignSpace ds = new DesignSpace(name);
        // Parameters keep argument order, which tests rely on when they index arrayParameters.
        foreach (CCParameter p in parameters)
            ds.AddParameter(p);
        return ds;
    }

    static CCParameter P(string name, string value)
    {
        // Every parameter is real; a null value leaves it to be filled by a map, a read or a
        // realization.
        return new CCParameter(name, "real", value);
    }

    //A map of ds that writes formula over the inputs (B1, B2, ...) into result
    static ParameterMap Map(DesignSpace ds, CCParameter result, string formula, params CCParameter[] inputs)
    {
        // The map is keyed by the result parameter's ID, which ties it to the parameter it writes.
        ParameterMap map = new ParameterMap(result.GetID(), result.GetName() + " map");
        map.formula = formula;
        // Input order fixes the cell names, so Map(ds, area, "=B1*B2", a, b) computes a times b.
        map.arrayGuidSelectedParameters = Array.ConvertAll(inputs, p => p.GetID());
        ds.AddParameterMap(map);
        return map;
    }

    static string Value(Component cc, string name)
    {
        // Searches design, CI, constraint and then requirement spaces and returns the first name
        // match, so a duplicate name in a later group is never reached; an unknown name throws.
        foreach (DesignSpace[] group in new[] { cc.arrayDS, cc.arrayCIDS, cc.arrayC, cc.arrayFR })
            foreach (DesignSpace ds in group)
                foreach (CCParameter p in ds.arrayParameters)
                    if (p.GetName() == name)
                        return p.GetStringValue();
        throw new ArgumentException(name);
    }

    static string Text(Worksheet sheet, int row, int column)
    {
        // Text is the cell's displayed string, so an empty cell compares as "".
        return (string)((Range)sheet.Cells[row, column]).Text;
    }

    [Fact]
    public void CreateInstances_makes_one_instance_set_per_sweep_combination()
    {
        Component beam = m.AddNewCC("Beam");
        // Length sweeps 1 to 2 in steps of 1 and Material lists two choices, so the cross product
        // gives 2×2 = 4 sets; Twice = Length×2 is mapped per set, giving 2 and 4.
        CCParameter length = P("Length", "1:1:2"), material = P("Material", "steel;wood");
        beam.AddCIDS(Space("Settings", length, material));
        CCParameter twice = P("Twice", null);
        DesignSpace body = Space("Body", twice);
        Map(body, twice, "=B1*2", length);
        beam.AddDS(body);

        CreateInstances();

        Assert.Equal(4, m.SetiCCs.Length);
        Assert.Equal(new[] { "1 steel 2", "1 wood 2", "2 steel 4", "2 wood 4" },
            Array.ConvertAll(m.SetiCCs, set => Value(set[0], "Length") + " " + Value(set[0], "Material") + " " + Value(set[0], "Twice")));
        // One root node per instance set.
        Assert.Equal(4, m.treeViewCC.Nodes.Count);
        Assert.Equal("CC: Beam", m.treeViewCC.Nodes[0].Text);
        Assert.Same(m.SetiCCs[3], m.showCCs);
        // The source parameters keep their sweep strings; only the instance copies receive single
        // values.
        Assert.Equal("1:1:2", length.GetStringValue());
        Assert.Equal("steel;wood", material.GetStringValue());
    }

    [Fact]
    public void CreateInstances_reports_a_range_without_a_step_as_malformed()
    {
        Component beam = m.AddNewCC("Beam");
        // "2:7" has a start and an end but no step.
        CCParameter length = P("Length", "2:7");
        beam.AddCIDS(Space("Settings", length));

        // Ui.Answer confirms the error form with OK while CreateInstances runs, so the test does
        // not wait on the dialog.
        Ui.Answer<System.Windows.Forms.Form>(f => f.DialogResult = System.Windows.Forms.DialogResult.OK, CreateInstances);

        // No set is made and the source value is left untouched.
        Assert.Empty(m.SetiCCs);
        Assert.Equal("2:7", length.GetStringValue());
    }

    [Fact]
    public void CreateInstances_instantiates_the_components_that_a_tree_composes()
    {
        Component car = m.AddNewCC("Car"), wheel = m.AddNewCC("Wheel");
        // Passing Wheel's ID makes this space a composed Wheel inside Car.
        DesignSpace wheels = new DesignSpace("Wheel", wheel.GetID());
        car.AddCSDS(wheels);
        DiagramRegion tree = new DiagramRegion("Car tree");
        tree.AddDRusesDS(wheels);
        // The CON link from the tree's top DS to the Wheel space is what brings Wheel into Car's
        // instances.
        Ui.Link(tree, tree.arrayDRusesDS[0], wheels, DRConnectionType.CON);
        car.AddDR(tree);

        CreateInstances();

        Assert.Equal(new[] { "Car", "Wheel" }, Array.ConvertAll(m.InstanceComponents, cc => cc.GetName()));
        // Wheel sits one level below Car and its node hangs under Car's node; Substring keeps only
        // the "CC: Wheel" prefix of the node text.
        Assert.Equal(1, m.InstanceComponents[1].InstanceLevel);
        Assert.Equal("CC: Wheel", m.treeViewCC.Nodes[0].Nodes[0].Text.Substring(0, 9));
    }

    [Fact]
    public void CreateInstances_with_multiple_instances_splits_a_requirement_below_a_later_path_in_that_paths_copy()
    {
        Component gear = m.AddNewCC("Gear");
        DiagramRegion tree = new DiagramRegion("Main");
        DesignSpace from = tree.arrayDRusesDS[0];
        // Each requirement gets two alternative solutions through isb links. Because from ends on
        // the last solution, Transmit hangs under the top DS and Mount hangs under Helical.
        foreach (string[] split in new[] { new[] { "Transmit", "Spur", "Helical" }, new[] { "Mount", "Bolted", "Welded" } })
        {
            DesignSpace fr = new DesignSpace(split[0]);
            gear.AddFR(fr);
            tree.AddDRusesFR(fr);
            Ui.Link(tree, from, fr, DRConnectionType.CON);
            for (int i = 1; i < 3; i++)
            {
                DesignSpace ds = new DesignSpace(split[i]);
                gear.AddDS(ds);
                tree.AddDRusesDS(ds);
                Ui.Link(tree, fr, ds, DRConnectionType.isb);
                from = ds;
            }
        }
        gear.AddDR(tree);
        // With multiInstances set, each alternative path becomes its own instance set.
        m.multiInstances = true;

        CreateInstances();

        // Spur ends its path alone, while Helical carries Mount, so Helical's path splits into a
        // Bolted copy and a Welded copy: three sets in all.
        Assert.Equal(new[] { "Top DS,Spur", "Top DS,Bolted,Helical", "Top DS,Welded,Helical" },
            Array.ConvertAll(m.SetiCCs, set => string.Join(",", Array.ConvertAll(set[0].arrayDR[0].arrayDRusesDS, ds => ds.Name))));
    }

    [Fact]
    public void Configure_evaluates_a_map_and_passes_the_constraint()
    {
        Component beam = m.AddNewCC("Beam");
        CCParameter a = P("a", "2"), b = P("b", "3"), area = P("area", null), ok = P("ok", null);
        DesignSpace settings = Space("Settings", a, b, area);
        // area = 2×3 = 6.
        Map(settings, area, "=B1*B2", a, b);
        beam.AddCIDS(settings);
        // Marks ok as a constraint condition, so its result counts towards allReqOK.
        ok.setConstrainConditionState(true);
        DesignSpace limit = Space("Limit", ok);
        // Since 6 < 10, ok maps to "True".
        Map(limit, ok, "=IF(B1<10,\"True\",\"False\")", area);
        beam.AddC(limit);
        CreateInstances();

        Configure();

        Assert.Equal("6", Value(m.InstanceComponents[0], "area"));
        Assert.Equal("True", Value(m.InstanceComponents[0], "ok"));
        Assert.True(m.allReqOK);
        Assert.Contains("Configuration has found a solution!", m.LogText.Text);
        Assert.Equal(1, m.derivateID);
    }

    [Fact]
    public void Configure_reads_a_csv_file_and_goes_on_with_its_values()
    {
        Component beam = m.AddNewCC("Beam");
        string csv = Path.Combine(folder, "result.csv");
        // The file is semicolon-separated, with a header row of names and one row of values; only
        // Mass matches a parameter of the space.
        File.WriteAllText(csv, "Mass;Other\n12.5;1\n");
        CCParameter mass = P("Mass", null), weight = P("Weight", null);
        // A Run value of "true" asks the realization to run; afterwards it reads "Done".
        DesignSpace read = Space("Solver", P("Run", "true"), mass);
        read.realizationType = RealizationType.Read_CSV_File;
        read.RealizationPath = csv;
        beam.AddDS(read);
        DesignSpace body = Space("Body", weight);
        Map(body, weight, "=B1*10", mass);
        beam.AddDS(body);
        CreateInstances();

        Configure();

        Component beam1 = m.InstanceComponents[0];
        Assert.Equal("12.5", Value(beam1, "Mass"));
        // Weight = 12.5×10 = 125, which shows the map ran after the read.
        Assert.Equal("125", Value(beam1, "Weight"));
        Assert.Equal("Done", Value(beam1, "Run"));
        // The instance's realization type is reset to None after its run; the file stays because
        // EraseAfterRead is not set.
        Assert.Equal(RealizationType.None, beam1.arrayDS[0].realizationType);
        Assert.True(File.Exists(csv));
        Assert.True(m.allReqOK);
    }

    [Fact]
    public void Configure_runs_the_IPS_script_and_the_template_step_with_the_parameter_values()
    {
        Component pump = m.AddNewCC("Pump");
        File.WriteAllText(Path.Combine(folder, "mass.lua"), "m = LEN * 2\nreturn {\"Mass\": LEN, \"Status\": \"ok\"}");
        // ReplaceThis_LEN brings 12.5 into the script in place of LEN, as the expected Mass of
        // 12.5 shows; Mass and Status are filled from the returned table.
        DesignSpace ips = Space("IPS", P("Run", "True"), P("ReplaceThis_LEN", "12.5"), P("Mass", null), P("Status", null));
        ips.realizationType = RealizationType.IPS_LUA;
        ips.RealizationPath = Path.Combine(folder, "mass.lua");
        pump.AddDS(ips);
        Directory.CreateDirectory(Path.Combine(folder, "templates"));
        File.WriteAllText(Path.Combine(folder, "templates", "pump.txt"), "width=WIDTH");
        DesignSpace template = Space("Template", P("Run", "sant"), P("WIDTH", "7"));
        template.realizationType = RealizationType.VBS;
        template.RealizationPath = Path.Combine(folder, "templates", "pump.txt");
        pump.AddDS(template);
        // The filled copy of the template is written to pathData under the template's file name.
        m.pathData = folder;
        CreateInstances();

        Configure();

        Assert.Equal("12.5 ok", Value(m.InstanceComponents[0], "Mass") + " " + Value(m.InstanceComponents[0], "Status"));
        Assert.Equal("width=7", File.ReadAllText(Path.Combine(folder, "pump.txt")));
        // Only the copy is filled; the template keeps its placeholder.
        Assert.Equal("width=WIDTH", File.ReadAllText(Path.Combine(folder, "templates", "pump.txt")));
    }

    [Fact]
    public void Configure_writes_the_FreeCAD_macro_of_the_instance()
    {
        Component car = m.AddNewCC("Car");
        // In the expected macro, the path parameter is left out and the other parameters become
        // name=value lines in their order.
        DesignSpace model3d = Space("Parametric 3D-model", P("Height", "3"), P("Freecad model [path]", "car.FCStd"), P("Width", "2"));
        // The macro lands in FreeCadFolderPath, named from the component and _0.
        model3d.FreeCadFolderPath = folder;
        car.AddDS(model3d);
        CreateInstances();

        Configure();

        Assert.Equal(new[]
        {
            "# Macro Begin: +++++++++++++++++++++++++++++++++++++++++++++++++",
            "import FreeCAD", "import Part", "import Sketcher", "import PartDesign", "App.newDocument()",
            "#Car", "Height=3", "Width=2",
            "App.ActiveDocument.recompute()", "Gui.SendMsgToActiveView(\"ViewFit\")",
            "# Macro End:  +++++++++++++++++++++++++++++++++++++++++++++++++",
        }, File.ReadAllLines(Path.Combine(folder, "Car_0.FCMacro")));
    }

    [Fact]
    public void CreateExcelOutput_writes_the_output_parameters_to_a_new_sheet_ParameterSheet_or_the_CATIA_sheet()
    {
        Component beam = m.AddNewCC("Beam");
        CCParameter area = P("area", "6"), note = P("note", null);
        // Only parameters marked as output are written, so a stays out.
        area.SetOutputParameter(true);
        note.SetOutputParameter(true);
        beam.AddDS(Space("Section", P("a", "2"), area, note));
        CreateInstances();

        m.startExcel();
        m.CreateExcelOutput();
        Assert.Equal("CCM  Output Data", m.exWsOutput.Name);
        // Outputs fill columns, with the header in row 1 and the value in row 2; only a space's
        // first output carries the "Section: " prefix, and note has no value.
        Assert.Equal(new[] { "Section: area", "6", "note", "" },
            new[] { Text(m.exWsOutput, 1, 1), Text(m.exWsOutput, 2, 1), Text(m.exWsOutput, 1, 2), Text(m.exWsOutput, 2, 2) });
        // Without a ParameterSheet.xlsx under pathData, the output sheet is saved as its own
        // workbook in the current folder.
        Assert.True(File.Exists(Path.Combine(folder, "CCM  Output Data.xlsx")));

        string sheetFile = Path.Combine(folder, "ParameterSheet.xlsx"), catiaFile = Path.Combine(folder, "catia.xlsx");
        foreach (string file in new[] { sheetFile, catiaFile })
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook())
            {
                book.AddWorksheet("Input");
                // C3 holds "old" so the test can see whether the sheet is cleared before writing.
                book.AddWorksheet("Parameters").Cell(3, 3).Value = "old";
                book.SaveAs(file);
            }
        m.pathData = folder;
        m.CreateExcelOutput();
        Assert.Equal("Parameters", m.exWsOutput.Name);
        // With ParameterSheet.xlsx found under pathData, output goes to its second sheet; the
        // shown copy has C3 emptied, while the file on disk still reads "old".
        Worksheet shown = (Worksheet)new Application().Workbooks.Open(Path.Combine(folder, "Input.xlsx")).Sheets[2];
        Assert.Equal("Section: area|6|", Text(shown, 1, 1) + "|" + Text(shown, 2, 1) + "|" + Text(shown, 3, 3));
        Assert.Equal("old", Text((Worksheet)new Application().Workbooks.Open(sheetFile).Sheets[2], 3, 3));

        DesignSpace section = m.InstanceComponents[0].arrayDS[0];
        // A CATIA_Excel realization sends the output into CatiaExcelPath instead, and that file
        // itself gets the cleared C3 and the outputs.
        section.realizationType = RealizationType.CATIA_Excel;
        section.CatiaExcelPath = catiaFile;
        m.CreateExcelOutput();
        Worksheet catia = (Worksheet)new Application().Workbooks.Open(catiaFile).Sheets[2];
        Assert.Equal("Section: area|6|note|", Text(catia, 1, 1) + "|" + Text(catia, 2, 1) + "|" + Text(catia, 1, 2) + "|" + Text(catia, 3, 3));

        File.Delete(sheetFile);
        section.CatiaExcelPath = Path.Combine(folder, "missing.xlsx");
        // With both the sheet file and the CATIA file missing, a message form appears; it is
        // closed, and no workbook stays active.
        Ui.Answer<System.Windows.Forms.Form>(box => box.Close(), m.CreateExcelOutput);
        Assert.Null(m.exAppOutput.ActiveWorkbook);
    }

    [Fact]
    public void Log_shows_messages_from_LogShowLevel_up_after_PutLogToGUI_until_LogClear()
    {
        // At the default level this line stays below LogShowLevel and never shows.
        m.Log("hidden");
        m.Log("buffered", LogLevel.WARNING);
        // iLog writes at once, so it appears ahead of the warning that is still buffered.
        m.iLog("shown now", LogLevel.ERROR);
        Assert.Equal("shown now\n", m.LogText.Text);
        m.PutLogToGUI();
        Assert.Equal("shown now\nbuffered\n", m.LogText.Text);
        m.Log("dropped", LogLevel.ERROR);
        // LogClear empties both the buffer and the box, so the error logged just before it never
        // appears.
        m.LogClear();
        m.PutLogToGUI();
        Assert.Equal("", m.LogText.Text);
    }

    //Pump with the design solutions Electric (P, Q) and Diesel; a true/false link from the
    //constraint Cost rules out Electric. Maps of Diesel, the requirement Drive and Cost read P.
    void PumpWithRuledOutSolution()
    {
        Component pump = m.AddNewCC("Pump");
        DiagramRegion dr = new DiagramRegion("Tree");
        CCParameter p = P("P", "1"), q = P("Q", "1"), rate = P("Rate", "2"), fuel = P("Fuel", null), need = P("Need", null), cost = P("Cost", null);
        DesignSpace electric = Space("Electric", p, q), diesel = Space("Diesel", rate, fuel), drive = Space("Drive", need), costs = Space("Cost", cost);
        // Fuel reads P second (B2), a later input; Need and Cost read P first.
        Map(diesel, fuel, "=B1+B2", rate, p);
        Map(drive, need, "=B1+1", p);
        Map(costs, cost, "=B1+B2", p, q);
        pump.AddDS(electric);
        pump.AddDS(diesel);
        pump.AddFR(drive);
        pump.AddC(costs);
        dr.AddDRusesDS(electric);
        dr.AddDRusesC(costs);
        // Formula "0" makes the true/false link evaluate to false, which rules Electric out.
        Ui.Link(dr, costs, electric, DRConnectionType.TrueFalse).formula = "0";
        pump.AddDR(dr);
        CreateInstances();
    }

    [Fact]
    public void FMExecute_drops_the_maps_that_read_a_ruled_out_solution_as_a_later_input()
    {
        PumpWithRuledOutSolution();
        Component pump = m.InstanceComponents[0];

        Assert.True(m.FMExecute(m.InstanceComponents));

        // Electric is removed and Fuel's map is dropped because P is one of its inputs; Diesel
        // itself stays.
        Assert.Equal(new[] { "Diesel" }, Array.ConvertAll(pump.arrayDS, ds => ds.Name));
        Assert.Empty(pump.arrayDS[0].arrayParameterMaps);
    }

    [Fact]
    public void FMExecute_drops_the_requirement_and_constraint_maps_of_a_ruled_out_solution()
    {
        PumpWithRuledOutSolution();
        Component pump = m.InstanceComponents[0];

        Assert.True(m.FMExecute(m.InstanceComponents));

        // The requirement and constraint maps read P as well, so they go too.
        Assert.Empty(pump.arrayFR[0].arrayParameterMaps);
        Assert.Empty(pump.arrayC[0].arrayParameterMaps);
    }

    [Fact]
    public void CreateExcelOutput_needs_no_formula_session()
    {
        // Built directly rather than through AddNewCC, and set as the only instance without
        // CreateInstances.
        Component beam = new Component("Beam");
        CCParameter area = P("area", "6");
        area.SetOutputParameter(true);
        beam.AddDS(Space("Section", area));
        m.InstanceComponents = new[] { beam };

        m.CreateExcelOutput();

        // exApp stays unset, so writing output does not start it.
        Assert.Null(m.exApp);
        Assert.Equal("6", Text(m.exWsOutput, 2, 1));
    }

    [Fact]
    public void Configure_writes_every_ProE_connection_of_a_component_to_its_parameter_file_and_rewrites_it_and_the_SAs_mapping()
    {
        // The "C:\CCM" paths resolve under the test folder, so the ProE folder and the old mapping
        // are prepared there.
        Directory.CreateDirectory(Path.Combine(folder, "C:", "CCM", "ProE"));
        string mapping = Path.Combine(folder, "C:", "CCM", "SAs Mapping.txt");
        File.WriteAllText(mapping, "old");
        Component bracket = m.AddNewCC("Bracket");
        bracket.AddDS(Space("Pro/E connection", P("A", "1")));
        bracket.AddDS(Space("Body", P("C", "3")));
        bracket.AddDS(Space("Pro/E connection", P("B", "2")));
        CreateInstances();

        Configure();
        // A second Configure checks the file is rewritten, not appended: it still holds one line
        // per Pro/E connection space, and Body's C stays out.
        Configure();

        Assert.Equal(new[] { "A=1", "B=2" }, File.ReadAllLines(Path.Combine(folder, "C:", "CCM", "ProE", "Bracket.txt")));
        Assert.StartsWith("100;BASIC_2.0", File.ReadAllText(mapping));
    }

    [Fact]
    public void ConfigureDerivates_sweeps_a_range_with_decimal_bounds()
    {
        Component beam = m.AddNewCC("Beam");
        beam.AddCIDS(Space("Settings", P("Length", null)));
        CreateInstances();
        CCParameter length = m.InstanceComponents[0].arrayCIDS[0].arrayParameters[0];
        // Set on the instance copy after CreateInstances, so the sweep happens inside
        // ConfigureDerivates: 0.5, 1.5 and 2.5.
        length.SetValue("0.5:1:2.5");

        Configure();

        Assert.Equal("2.5", length.GetStringValue());
        // Splitting the log on the start message counts the derivatives configured, which is
        // three.
        Assert.Equal(3, m.LogText.Text.Split(new[] { "Starts configuring..." }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void ConfigureDerivates_evaluates_each_derivative_with_its_own_value()
    {
        Component beam = m.AddNewCC("Beam");
        CCParameter length = P("Length", null), twice = P("Twice", null);
        beam.AddCIDS(Space("Settings", length));
        DesignSpace body = Space("Body", twice);
        Map(body, twice, "=B1*2", length);
        beam.AddDS(body);
        CreateInstances();
        // Sweeps 1, 2 and 3, so the last derivative gives Twice = 3×2 = 6.
        m.InstanceComponents[0].arrayCIDS[0].arrayParameters[0].SetValue("1:1:3");

        Configure();

        Assert.Equal("6", Value(m.InstanceComponents[0], "Twice"));
    }

    [Fact]
    public void CreateExcelOptimization_keeps_the_header_above_the_parameter_rows()
    {
        Component beam = m.AddNewCC("Beam");
        CCParameter a = P("a", "2"), b = P("b", "3"), area = P("area", null);
        DesignSpace section = Space("Section", a, b, area);
        Map(section, area, "=B1*B2", a, b);
        beam.AddDS(section);
        CreateInstances();

        m.CreateExcelOptimization();

        Worksheet sheet = m.exWsOutput;
        Assert.Equal("CCM  Optimization", sheet.Name);
        // Row 5 holds the header, and the parameter rows follow from row 6.
        Assert.Equal(new[] { "CC", "DS", "Parameter", "Value/Formula" },
            new[] { Text(sheet, 5, 1), Text(sheet, 5, 2), Text(sheet, 5, 3), Text(sheet, 5, 4) });
        Assert.Equal(new[] { "a 2", "b 3", "area 6" },
            new[] { Text(sheet, 6, 3) + " " + Text(sheet, 6, 4), Text(sheet, 7, 3) + " " + Text(sheet, 7, 4), Text(sheet, 8, 3) + " " + Text(sheet, 8, 4) });
        // The CC and DS names sit on the space's last parameter row, row 8.
        Assert.Equal("Beam", Text(sheet, 8, 1));
        Assert.Equal("DS: Section", Text(sheet, 8, 2));
    }

    [Fact]
    public void Configure_erases_the_read_files_when_EraseAfterRead_is_set()
    {
        Component beam = m.AddNewCC("Beam");
        string csv = Path.Combine(folder, "result.csv"), xlsx = Path.Combine(folder, "result.xlsx");
        File.WriteAllText(csv, "Mass\n12.5\n");
        Application excel = new Application();
        Workbook book = excel.Workbooks.Add();
        ((Worksheet)book.Sheets[1]).Cells[1, 1] = "Force";
        ((Worksheet)book.Sheets[1]).Cells[2, 1] = "=6*7";
        // Saving on close writes the workbook to xlsx.
        book.Close(true, xlsx);
        DesignSpace readCsv = Space("Solver", P("Run", "true"), P("Mass", null));
        readCsv.realizationType = RealizationType.Read_CSV_File;
        readCsv.RealizationPath = csv;
        DesignSpace readSheet = Space("Sheet", P("Run", "sant"), P("Force", null));
        readSheet.realizationType = RealizationType.Read_Excel_File;
        readSheet.RealizationPath = xlsx;
        foreach (DesignSpace ds in new[] { readCsv, readSheet })
        {
            ds.EraseAfterRead = true;
            beam.AddDS(ds);
        }
        CreateInstances();

        Configure();

        // Force reads 42, the formula's computed value, not the formula text.
        Assert.Equal("12.5 42", Value(m.InstanceComponents[0], "Mass") + " " + Value(m.InstanceComponents[0], "Force"));
        Assert.False(File.Exists(csv));
        Assert.False(File.Exists(xlsx));
    }
}
