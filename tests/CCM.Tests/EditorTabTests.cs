/*
 * Drives each editCC tab except DR the way a user would, and checks that every change lands in the
 * Component, its DesignSpace lists and the Model's maps, and that the tab's lists show it. Every
 * test builds a fresh model with Ui.NewModel, opens the editor on one component, and acts through
 * the editor's private controls, which Ui.Field looks up by name. The helpers below each wrap one
 * user step: picking a list row on its page, or clicking a button and answering its modal NewVP,
 * Rule, confirmation box or file dialog through Ui.Answer. Order matters: a row must be picked
 * before the Edit, Map or Delete button that acts on the selection is clicked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CCM_v102;
using Xunit;

/// <summary>
/// The editor's tabs other than DR, each job driven as a user would: through the tab's buttons,
/// lists and boxes, with the dialogs they open answered.
/// </summary>
public class EditorTabTests
{
    /// <summary>
    /// Short form of Ui.Field, used for every control, dialog component and list the tests read or
    /// set on the editor.
    /// </summary>
    static T F<T>(editCC e, string name) { return Ui.Field<T>(e, name); }

    //Selects row i of a list view on its tab page
    static void Pick(editCC e, string list, int i)
    {
        // Walks up from the list to its TabPage and selects that page first; a TabControl shows
        // only its selected page, so this puts the list and the buttons beside it on screen, as
        // for a user.
        ListView lv = F<ListView>(e, list);
        Control page = lv;
        while (!(page is TabPage)) page = page.Parent;
        F<TabControl>(e, "tbCC").SelectedTab = (TabPage)page;
        // Setting Selected on the item raises the list's selection events, which later asserts
        // rely on, e.g. switching lvDS rows reloads rtbDSDescription.
        lv.Items[i].Selected = true;
    }

    //Clicks the button and answers its NewVP with the name and global flag
    static void NewVP(editCC e, string button, string name, bool global = false)
    {
        // Setting DialogResult on the modal NewVP closes it with OK, so the editor reads tbName
        // and the global box as if OK had been pressed.
        Ui.Answer<NewVP>(d => { d.tbName.Text = name; d.cbGlobalParameter.Checked = global; d.DialogResult = DialogResult.OK; }, () => Ui.Click(e, button));
    }

    //Clicks the button and answers its Rule with the formula over the named parameters (B1, B2, ..)
    static void Map(editCC e, string button, string formula, params string[] uses)
    {
        // Each name is found as a row of lbParameters and added in the given order, so the first
        // becomes B1 and the second B2. With no names nothing is added, and the formula uses only
        // what the reopened Rule already holds.
        Ui.Answer<Rule>(r =>
        {
            foreach (string name in uses)
            {
                r.lbParameters.SelectedIndex = r.lbParameters.Items.IndexOf(name);
                r.bnAdd.PerformClick();
            }
            r.tbFormula.Text = formula;
            // The editor shows the Rule modally, so its OK button is visible and PerformClick
            // takes effect.
            r.bnOK.PerformClick();
        }, () => Ui.Click(e, button));
    }

    //Clicks the button and answers Yes to its confirmation box
    static void Yes(editCC e, string button)
    {
        // Whatever form the click opens is answered, which fits the editor's delete confirmations;
        // setting DialogResult to Yes closes the box with that answer.
        Ui.Answer<Form>(f => f.DialogResult = DialogResult.Yes, () => Ui.Click(e, button));
    }

    //Clicks the button, types the file into the open-file dialog it shows (Mono's own form) and
    //presses its Open button
    static void Browse(editCC e, string button, string file)
    {
        // The editor's own OpenFileDialog is read first, so the private file-name box found below
        // belongs to the dialog the click shows.
        OpenFileDialog dialog = F<OpenFileDialog>(e, "openFileDialogEditCC");
        // Types the file into FileDialog's non-public fileNameComboBox and presses the form's
        // AcceptButton, so the dialog returns OK with that file as if it had been picked by hand.
        Ui.Answer<Form>(f =>
        {
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
            ((Button)f.AcceptButton).PerformClick();
        }, () => Ui.Click(e, button));
    }

    //A blank w x h JPEG in the temp folder
    static string Jpg(int w, int h)
    {
        // A fresh name per call keeps tests apart, and the file really exists when the editor is
        // given it.
        string path = Path.Combine(Path.GetTempPath(), "ccm_" + Guid.NewGuid().ToString("N") + ".jpg");
        // An unpainted Bitmap of the given size is enough, since only its size matters; the DS
        // illustration test checks how that size is scaled.
        using (Bitmap b = new Bitmap(w, h))
            b.Save(path, ImageFormat.Jpeg);
        return path;
    }

    //Picks the entry as a user does: setting SelectedIndex alone does not raise SelectionChangeCommitted
    static void Commit(ComboBox cb, int index)
    {
        cb.SelectedIndex = index;
        // OnSelectionChangeCommitted is protected, so it is called by reflection; it raises
        // SelectionChangeCommitted on cb, running the handlers the editor attached.
        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cb, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void General_tab_name_types_and_configuration_path_are_written_back_and_shown_again()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DesignSpace ds = new DesignSpace("Piston");
        CCParameter path = new CCParameter("Path");
        ds.AddParameter(new CCParameter("Stroke"));
        ds.AddParameter(path);
        cc.AddDS(ds);
        // The design solution holds Stroke then Path, so index 1 of cbConfigPath is Path, as the
        // Assert.Same after bnDone shows.
        editCC editor = Ui.OpenEditor(m, cc);
        F<TextBox>(editor, "bnName").Text = "Big pump";
        // Index 2 of ComboBoxCCType stands for CCType.Body and index 3 of cbType for the type
        // named Support, as the asserts after bnDone check.
        F<ComboBox>(editor, "ComboBoxCCType").SelectedIndex = 2;
        F<ComboBox>(editor, "cbType").SelectedIndex = 3;
        Commit(F<ComboBox>(editor, "cbConfigPath"), 1);
        Ui.Click(editor, "bnDone");
        Assert.Equal("Big pump", cc.GetName());
        Assert.Equal(CCType.Body, cc.cctype);
        Assert.Equal("Support", cc.GetType());
        Assert.Same(path, cc.pathParameter);

        // Reopening the editor checks the other direction: the stored values must be selected
        // again in the same boxes.
        editor = Ui.OpenEditor(m, cc);
        Assert.Equal(2, F<ComboBox>(editor, "ComboBoxCCType").SelectedIndex);
        Assert.Equal("Support", F<ComboBox>(editor, "cbType").Text);
        Assert.Equal("Path", F<ComboBox>(editor, "cbConfigPath").Text);
        editor.Close();
    }

    [Fact]
    public void General_tab_picture_is_browsed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        // The browsed JPEG becomes the component's imageCC and is shown as that same object in
        // picCC; bnDeleteCCpic must clear it again.
        Browse(editor, "bnCCpic", Jpg(40, 20));
        Assert.NotNull(cc.imageCC);
        Assert.Same(cc.imageCC, F<PictureBox>(editor, "picCC").BackgroundImage);
        Ui.Click(editor, "bnDeleteCCpic");
        Assert.Null(cc.imageCC);
        editor.Close();
    }

    //The editor on "Pump" in a model that also holds "Valve"; with uses, Pump is composed using Valve
    static editCC OpenPump(bool uses, out Model m, out Component pump)
    {
        // Pump is added first and Valve second, so m.Components[1] is Valve. With uses set, Pump
        // gets one composition entry pointing at Valve's ID before the editor opens, so lvUsesCC
        // starts with that row.
        m = Ui.NewModel();
        pump = m.AddNewCC("Pump");
        Component valve = m.AddNewCC("Valve");
        if (uses)
            pump.AddCSDS(new DesignSpace("Valve", valve.GetID()));
        return Ui.OpenEditor(m, pump);
    }

    [Fact]
    public void CS_tab_uses_another_component_and_removes_it()
    {
        Model m;
        Component pump;
        editCC editor = OpenPump(false, out m, out pump);
        TreeView available = F<TreeView>(editor, "treeAvailableCCs");
        // The first node of treeAvailableCCs must stand for Valve, because the assert needs the
        // new entry's CSID to be Valve's ID; Assert.Single also checks that exactly one entry was
        // added.
        available.SelectedNode = available.Nodes[0];
        Ui.Click(editor, "bnUseCC");
        Assert.Equal(m.Components[1].GetID(), Assert.Single(pump.arrayCSDS).CSID);
        Assert.Equal("Valve", F<ListView>(editor, "lvUsesCC").Items[0].Text);

        Pick(editor, "lvUsesCC", 0);
        // The delete acts on the picked row only after Yes, and both arrayCSDS and the list must
        // then be empty.
        Yes(editor, "bnDeleteCS");
        Assert.Empty(pump.arrayCSDS);
        Assert.Empty(F<ListView>(editor, "lvUsesCC").Items);
        editor.Close();
    }

    //Also: RefreshCSTab keeps the used component selected, so Edit works right after New
    [Fact]
    public void CS_tab_composition_parameters_are_made_edited_mapped_and_deleted_and_the_instance_named()
    {
        Model m;
        Component pump;
        editCC editor = OpenPump(true, out m, out pump);
        // Picking the used component gives the new parameter its target: it goes into arrayCSDS[0]
        // and is flagged global from the NewVP answer.
        Pick(editor, "lvUsesCC", 0);
        NewVP(editor, "bnNewCSParameter", "Flow", true);
        CCParameter flow = Assert.Single(pump.arrayCSDS[0].arrayParameters);
        Assert.True(flow.isGlobal());
        Assert.Equal("Flow", F<ListView>(editor, "lvCSParameters").Items[0].Text);

        Pick(editor, "lvCSParameters", 0);
        // Edit reopens NewVP, and both the new name and the cleared global box are written back to
        // the same parameter object.
        NewVP(editor, "bnEditCSParameter", "Rate", false);
        Assert.Equal("Rate", flow.GetName());
        Assert.False(flow.isGlobal());

        Pick(editor, "lvCSParameters", 0);
        // The map is kept by the model, so it is read back with m.GetMap for the parameter.
        Map(editor, "bnEditCSParameterMap", "=2");
        Assert.Equal("=2", m.GetMap(flow).formula);

        // The instance name is written on the change of tbInstanceName itself, with no button
        // clicked.
        F<TextBox>(editor, "tbInstanceName").Text = "V1";
        Assert.Equal("V1", pump.arrayCSDS[0].iName);

        Pick(editor, "lvCSParameters", 0);
        Yes(editor, "bnDeleteCSParameter");
        Assert.Empty(pump.arrayCSDS[0].arrayParameters);
        editor.Close();
    }

    [Fact]
    public void CS_tab_composition_rule_is_edited_and_reset()
    {
        Model m;
        Component pump;
        editCC editor = OpenPump(true, out m, out pump);
        Pick(editor, "lvUsesCC", 0);
        // Mapping twice leaves only the second formula, so the rule is replaced, not added. The
        // reset button then removes the map entirely, leaving null.
        Map(editor, "bnEditCompositionRule", "=1");
        Map(editor, "bnEditCompositionRule", "=0");
        Assert.Equal("=0", pump.arrayCSDS[0].CompositionRuleMap.formula);
        Ui.Click(editor, "bnResetCompositionRule");
        Assert.Null(pump.arrayCSDS[0].CompositionRuleMap);
        editor.Close();
    }

    [Fact]
    public void CI_tab_control_interfaces_are_made_renamed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        // Ui.Name answers the name dialog bnNewCI opens; the rename needs the new row picked
        // first.
        Ui.Name(editor, "bnNewCI", "Bus");
        Pick(editor, "lvCI", 0);
        Ui.Name(editor, "bnEditCIset", "CAN");
        Assert.Equal("CAN", Assert.Single(cc.arrayCIDS).Name);
        Assert.Equal("CAN", F<ListView>(editor, "lvCI").Items[0].Text);
        // bnDeleteCIset acts on the row still selected from the rename.
        Yes(editor, "bnDeleteCIset");
        Assert.Empty(cc.arrayCIDS);
        Assert.Empty(F<ListView>(editor, "lvCI").Items);
        editor.Close();
    }

    //Also: RefreshCITab empties the CI parameter list, not the FR tab's
    [Fact]
    public void CI_tab_parameters_are_made_with_their_flags_edited_mapped_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DesignSpace fr = new DesignSpace("Deliver");
        fr.AddParameter(new CCParameter("Flow"));
        cc.AddFR(fr);
        cc.AddCIDS(new DesignSpace("Bus"));
        editCC editor = Ui.OpenEditor(m, cc);
        // An FR row is picked first so lvReqParameters holds Flow; it must still hold that one row
        // after the CI parameters are made.
        Pick(editor, "lvReq", 0);
        Pick(editor, "lvCI", 0);
        // The three true flags come back as output, global and resetting, as the assert on speed
        // shows; Mode is made with none of them.
        Ui.Name(editor, "bnNewCIPara", "Speed", true, true, true);
        Ui.Name(editor, "bnNewCIPara", "Mode");
        CCParameter speed = cc.arrayCIDS[0].arrayParameters[0];
        Assert.True(speed.isOutputParameter() && speed.isGlobal() && speed.isReseting());
        Assert.Equal(2, F<ListView>(editor, "lvParameterSetCI").Items.Count);
        Assert.Single(F<ListView>(editor, "lvReqParameters").Items);

        Pick(editor, "lvParameterSetCI", 0);
        // Renaming without flags also clears all three, so the edit writes every flag and not only
        // the name.
        Ui.Name(editor, "bnEditCIParaName", "Velocity");
        Assert.Equal("Velocity", speed.GetName());
        Assert.False(speed.isOutputParameter() || speed.isGlobal() || speed.isReseting());

        Pick(editor, "lvParameterSetCI", 0);
        Map(editor, "bnEditMapCI", "=3");
        Assert.Equal("=3", m.GetMap(speed).formula);
        // Column 2 of lvParameterSetCI reads Excel once the parameter has a map.
        Assert.Equal("Excel", F<ListView>(editor, "lvParameterSetCI").Items[0].SubItems[2].Text);

        Pick(editor, "lvParameterSetCI", 0);
        // Deleting row 0 removes Speed and leaves Mode as the only parameter.
        Yes(editor, "bnDeleteCIParameter");
        Assert.Equal("Mode", Assert.Single(cc.arrayCIDS[0].arrayParameters).GetName());
        editor.Close();
    }

    [Fact]
    public void IF_tab_interfaces_are_made_renamed_typed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        Ui.Name(editor, "bnNewIF", "Flange");
        Pick(editor, "lvInterface", 0);
        Ui.Name(editor, "bnRenameIF", "Inlet");
        DesignSpace inlet = Assert.Single(cc.arrayIFDS);
        Assert.Equal("Inlet", inlet.Name);
        Assert.Equal("Inlet", F<ListView>(editor, "lvInterface").Items[0].Text);

        // A type typed into tbAddIF is added by bnAddIF to cbIFType, and, as the last assert
        // shows, to cbIAType too. Choosing it in cbIFType writes it as the string value of the
        // interface's only parameter.
        F<TextBox>(editor, "tbAddIF").Text = "Bolted";
        Ui.Click(editor, "bnAddIF");
        F<ComboBox>(editor, "cbIFType").SelectedItem = "Bolted";
        Assert.Equal("Bolted", Assert.Single(inlet.arrayParameters).GetStringValue());
        Assert.Contains("Bolted", F<ComboBox>(editor, "cbIAType").Items.Cast<object>());

        Pick(editor, "lvInterface", 0);
        // Deleting the interface must empty both the component's arrayIFDS and the list.
        Yes(editor, "bnDeleteIF");
        Assert.Empty(cc.arrayIFDS);
        Assert.Empty(F<ListView>(editor, "lvInterface").Items);
        editor.Close();
    }

    [Fact]
    public void IF_tab_parameters_are_made_edited_mapped_and_deleted_but_Type_is_kept()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddIFDS(new DesignSpace("Inlet"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvInterface", 0);
        NewVP(editor, "bnNewIFParameter", "Bore");
        // A new interface already holds its Type parameter at index 0, so Bore lands at index 1 in
        // both the array and lvIFParameters.
        CCParameter bore = cc.arrayIFDS[0].arrayParameters[1];
        Assert.Equal("Bore", F<ListView>(editor, "lvIFParameters").Items[1].Text);

        Pick(editor, "lvIFParameters", 1);
        // With two true flags the parameter comes back as output and global.
        Ui.Name(editor, "bnEditIFParaName", "Diameter", true, true);
        Assert.Equal("Diameter", bore.GetName());
        Assert.True(bore.isOutputParameter() && bore.isGlobal());

        Pick(editor, "lvIFParameters", 1);
        Map(editor, "bnEditIFMap", "=4");
        Assert.Equal("=4", m.GetMap(bore).formula);
        Assert.Equal("Excel", F<ListView>(editor, "lvIFParameters").Items[1].SubItems[2].Text);

        // Row 0 is Type: its delete brings a box that is answered with OK, and the final assert
        // finds Type still there once Bore at row 1 is deleted.
        Pick(editor, "lvIFParameters", 0);
        Ui.Answer<Form>(f => f.DialogResult = DialogResult.OK, () => Ui.Click(editor, "bnDeleteIFParameter"));
        Pick(editor, "lvIFParameters", 1);
        Yes(editor, "bnDeleteIFParameter");
        Assert.Equal("Type", Assert.Single(cc.arrayIFDS[0].arrayParameters).GetName());
        editor.Close();
    }

    //Also: Delete refreshes the IA list, so the deleted interaction's parameters are not left shown
    [Fact]
    public void IA_tab_interactions_are_made_renamed_typed_flagged_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        Ui.Name(editor, "bnNewIA", "Contact");
        Pick(editor, "lvIADS", 0);
        Ui.Name(editor, "bnRenameInterface", "Grip");
        DesignSpace grip = Assert.Single(cc.arrayIADS);
        Assert.Equal("Grip", grip.Name);
        Assert.Equal("Grip", F<ListView>(editor, "lvIADS").Items[0].Text);

        // Row 0 is the interaction's Type parameter; the type added through tbAddIAType and chosen
        // in cbIAType becomes its string value.
        Pick(editor, "lvIADSParameters", 0);
        F<TextBox>(editor, "tbAddIAType").Text = "Friction";
        Ui.Click(editor, "bnAddIAtype");
        F<ComboBox>(editor, "cbIAType").SelectedItem = "Friction";
        Assert.Equal("Friction", Assert.Single(grip.arrayParameters).GetStringValue());
        // The two check boxes write IAMultiple and IAExternal straight to the interaction.
        F<CheckBox>(editor, "cbMultipleIA").Checked = true;
        F<CheckBox>(editor, "cbExternalIA").Checked = true;
        Assert.True(grip.IAMultiple && grip.IAExternal);

        // No row is picked again; the delete acts on the interaction still selected in lvIADS, and
        // its parameter list and group title must be cleared with it.
        Yes(editor, "bnDeleteIA");
        Assert.Empty(cc.arrayIADS);
        Assert.Empty(F<ListView>(editor, "lvIADS").Items);
        Assert.Empty(F<ListView>(editor, "lvIADSParameters").Items);
        Assert.Equal("", F<GroupBox>(editor, "gbIADSParameters").Text);
        editor.Close();
    }

    [Fact]
    public void IA_tab_parameters_are_made_renamed_mapped_and_deleted_but_Type_is_kept()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddIADS(new DesignSpace("Grip"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvIADS", 0);
        NewVP(editor, "bnNewIADSparameter", "Force");
        // Force sits at index 1, behind the Type parameter a new interaction starts with.
        CCParameter force = cc.arrayIADS[0].arrayParameters[1];
        Assert.Equal("Force", F<ListView>(editor, "lvIADSParameters").Items[1].Text);

        Pick(editor, "lvIADSParameters", 1);
        Ui.Name(editor, "bnEditIAParaName", "Load");
        Assert.Equal("Load", force.GetName());

        Pick(editor, "lvIADSParameters", 1);
        Map(editor, "bnEditIADSmap", "=5");
        Assert.Equal("=5", m.GetMap(force).formula);

        Pick(editor, "lvIADSParameters", 0);
        // As on the IF tab, deleting Type at row 0 is answered with OK and leaves it; only Load at
        // row 1 is removed.
        Ui.Answer<Form>(f => f.DialogResult = DialogResult.OK, () => Ui.Click(editor, "bnDeleteIAParameter"));
        Pick(editor, "lvIADSParameters", 1);
        Yes(editor, "bnDeleteIAParameter");
        Assert.Equal("Type", Assert.Single(cc.arrayIADS[0].arrayParameters).GetName());
        editor.Close();
    }

    //New IA on the DR page lists the interaction on the IA page
    [Fact]
    public void New_IA_from_a_tree_is_listed_on_the_IA_tab()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDR(new DiagramRegion("Tree"));
        editCC editor = Ui.OpenEditor(m, cc);
        // The DR row is picked on the DR page, and the interaction made from it must also be
        // listed on the IA page.
        Pick(editor, "lvDR", 0);
        Ui.Name(editor, "bnNewIAfromDR", "Grip");
        Assert.Equal("Grip", Assert.Single(cc.arrayIADS).Name);
        Assert.Equal("Grip", F<ListView>(editor, "lvIADS").Items[0].Text);
        editor.Close();
    }

    [Fact]
    public void DS_tab_design_solutions_are_renamed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        Ui.Name(editor, "bnEditDSname", "Plunger");
        Assert.Equal("Plunger", Assert.Single(cc.arrayDS).Name);
        Assert.Equal("Plunger", F<ListView>(editor, "lvDS").Items[0].Text);
        // bnDeleteDS acts on the row still selected from the rename.
        Yes(editor, "bnDeleteDS");
        Assert.Empty(cc.arrayDS);
        Assert.Empty(F<ListView>(editor, "lvDS").Items);
        editor.Close();
    }

    //Also: Edit Map replaces an existing map (Model.SetMap) and the list shows the map at once
    [Fact]
    public void DS_tab_parameters_are_made_edited_mapped_again_and_deleted_and_the_formula_shown()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        // The one flag given for a DS parameter comes back as the output flag; Stroke is made
        // without it.
        Ui.Name(editor, "bnNewParameter", "Bore", true);
        Ui.Name(editor, "bnNewParameter", "Stroke");
        CCParameter bore = cc.arrayDS[0].arrayParameters[0];
        Assert.True(bore.isOutputParameter());

        Pick(editor, "lvParameterSet", 0);
        Ui.Name(editor, "bnEditDSParaName", "Diameter", false);
        Assert.Equal("Diameter", bore.GetName());
        Assert.False(bore.isOutputParameter());

        Pick(editor, "lvParameterSet", 0);
        // Stroke is picked as B1, so =B1*2 reads Stroke times two, and column 3 of lvParameterSet
        // then reads Excel.
        Map(editor, "bnEditDSMap", "=B1*2", "Stroke");
        Assert.Equal("Excel", F<ListView>(editor, "lvParameterSet").Items[0].SubItems[3].Text);
        Pick(editor, "lvParameterSet", 0);
        // Mapped again with nothing picked: the reopened Rule still holds Stroke as B1,
        // arrayParameterMaps keeps one map, and labelFormula writes B1 as Stroke, giving
        // =Stroke*3.
        Map(editor, "bnEditDSMap", "=B1*3");
        Assert.Equal("=B1*3", m.GetMap(bore).formula);
        Assert.Single(cc.arrayDS[0].arrayParameterMaps);
        Pick(editor, "lvParameterSet", 0);
        Assert.Equal("=Stroke*3", F<Label>(editor, "labelFormula").Text);

        // Deleting row 0 removes Diameter and leaves Stroke.
        Yes(editor, "bnDeleteParameter");
        Assert.Equal("Stroke", Assert.Single(cc.arrayDS[0].arrayParameters).GetName());
        editor.Close();
    }

    //Also: the description is saved to the DS and shown again when the DS is selected
    [Fact]
    public void DS_tab_TRL_Executable_and_Description_are_kept_per_design_solution()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        cc.AddDS(new DesignSpace("Gear"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        // Each control writes to the selected design solution at once: TRL 4, the Excecutable flag
        // and the description.
        F<ComboBox>(editor, "cbTRL").SelectedIndex = 4;
        F<CheckBox>(editor, "cbExecutable").Checked = true;
        F<RichTextBox>(editor, "rtbDSDescription").Text = "Reciprocating";
        Assert.Equal(4, cc.arrayDS[0].TRL);
        Assert.True(cc.arrayDS[0].Excecutable);
        Assert.Equal("Reciprocating", cc.arrayDS[0].description);

        // Switching to Gear shows its empty description, and switching back to Piston must reload
        // all three of its values.
        Pick(editor, "lvDS", 1);
        Assert.Equal("", F<RichTextBox>(editor, "rtbDSDescription").Text);
        Pick(editor, "lvDS", 0);
        Assert.Equal(4, F<ComboBox>(editor, "cbTRL").SelectedIndex);
        Assert.True(F<CheckBox>(editor, "cbExecutable").Checked);
        Assert.Equal("Reciprocating", F<RichTextBox>(editor, "rtbDSDescription").Text);
        editor.Close();
    }

    [Fact]
    public void DS_tab_IPS_LUA_realization_is_stored_as_IPS_LUA_and_shown_again()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        cc.AddDS(new DesignSpace("Rod"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        // Index 6 of cbRealization stores IPS_LUA; moving to Rod and back must select index 6
        // again, so index and type map both ways.
        F<ComboBox>(editor, "cbRealization").SelectedIndex = 6;
        Assert.Equal(RealizationType.IPS_LUA, cc.arrayDS[0].realizationType);
        Pick(editor, "lvDS", 1);
        Pick(editor, "lvDS", 0);
        Assert.Equal(6, F<ComboBox>(editor, "cbRealization").SelectedIndex);
        editor.Close();
    }

    [Fact]
    public void DS_tab_realization_type_path_and_erase_after_read_are_set()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        // Index 4 stores Read_Excel_File, after which bnBrowsePath opens the file dialog; an empty
        // .xls is written so that a real file is chosen.
        F<ComboBox>(editor, "cbRealization").SelectedIndex = 4;
        Assert.Equal(RealizationType.Read_Excel_File, cc.arrayDS[0].realizationType);
        string sheet = Path.Combine(Path.GetTempPath(), "ccm_" + Guid.NewGuid().ToString("N") + ".xls");
        File.WriteAllText(sheet, "");
        Browse(editor, "bnBrowsePath", sheet);
        Assert.Equal(sheet, cc.arrayDS[0].RealizationPath);
        Assert.Equal(sheet, F<Label>(editor, "lbPath").Text);
        // With this realization type cbEraseAfterRead is enabled, and checking it sets
        // EraseAfterRead on the design solution.
        CheckBox erase = F<CheckBox>(editor, "cbEraseAfterRead");
        Assert.True(erase.Enabled);
        erase.Checked = true;
        Assert.True(cc.arrayDS[0].EraseAfterRead);
        editor.Close();
    }

    [Fact]
    public void DS_tab_illustration_is_browsed_scaled_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        // A 1000 x 400 picture is stored as 500 x 200, both sides halved and the 5:2 ratio kept;
        // the stored image is the same object shown in pbDSpic.
        Browse(editor, "bnDSpic", Jpg(1000, 400));
        Assert.Equal(new Size(500, 200), cc.arrayDS[0].imageDS.Size);
        Assert.Same(cc.arrayDS[0].imageDS, F<PictureBox>(editor, "pbDSpic").BackgroundImage);
        Ui.Click(editor, "bnDeletePic");
        Assert.Null(cc.arrayDS[0].imageDS);
        editor.Close();
    }

    //The formula of a CO's output map names the external parameters it reads
    [Fact]
    public void DS_tab_shows_the_formula_of_a_CO_output_map_over_its_external_parameters()
    {
        // Total's map is an Output map of a CO design space reading Price as an external
        // parameter, so B1 in =B1*2 is Price and labelFormula must show =Price*2.
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DesignSpace co = new DesignSpace("Cost");
        co.isCO = true;
        CCParameter total = new CCParameter("Total"), price = new CCParameter("Price");
        co.AddParameter(total);
        co.AddParameter(price);
        ParameterMap map = new ParameterMap(total.GetID(), "Total Map");
        map.mapDirection = MapDirection.Output;
        map.arrayGuidSelectedExternalParameters = new[] { price.GetID() };
        map.formula = "=B1*2";
        co.AddParameterMap(map);
        cc.AddDS(co);
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        Pick(editor, "lvParameterSet", 0);
        Assert.Equal("=Price*2", F<Label>(editor, "labelFormula").Text);
        editor.Close();
    }

    [Fact]
    public void DS_tab_FreeCAD_folder_is_browsed_and_shown()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDS(new DesignSpace("Piston"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvDS", 0);
        F<ComboBox>(editor, "cbRealization").SelectedIndex = 1;
        // GetTempPath ends with a separator; trimming '/' gives the form the stored
        // FreeCadFolderPath and lbPath are expected to match.
        string folder = Path.GetTempPath().TrimEnd('/');
        FolderBrowserDialog dialog = F<FolderBrowserDialog>(editor, "folderBrowserCC");
        // The folder browser's form is answered by setting SelectedPath on the editor's
        // FolderBrowserDialog and pressing its accept button.
        Ui.Answer<Form>(f => { dialog.SelectedPath = folder; ((Button)f.AcceptButton).PerformClick(); }, () => Ui.Click(editor, "bnBrowsePath"));
        Assert.Equal(folder, cc.arrayDS[0].FreeCadFolderPath);
        Assert.Equal(folder, F<Label>(editor, "lbPath").Text);
        Assert.True(F<Button>(editor, "bnBrowsePath").Enabled);
        editor.Close();
    }

    //Also: Delete refreshes the FR tab, so the deleted requirement's parameters are not left shown
    [Fact]
    public void FR_tab_requirements_are_made_renamed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        Ui.Name(editor, "bnNewReq", "Deliver");
        Pick(editor, "lvReq", 0);
        Ui.Name(editor, "bnEditFR", "Lift");
        DesignSpace lift = Assert.Single(cc.arrayFR);
        Assert.Equal("Lift", lift.Name);
        Assert.Equal("Lift", F<ListView>(editor, "lvReq").Items[0].Text);

        // Head is added straight to the requirement, so picking the row again lists it; after the
        // delete both lists and the lbReq caption must be empty.
        lift.AddParameter(new CCParameter("Head"));
        Pick(editor, "lvReq", 0);
        Yes(editor, "bnDeleteFR");
        Assert.Empty(cc.arrayFR);
        Assert.Empty(F<ListView>(editor, "lvReq").Items);
        Assert.Empty(F<ListView>(editor, "lvReqParameters").Items);
        Assert.Equal("", F<Control>(editor, "lbReq").Text);
        editor.Close();
    }

    [Fact]
    public void FR_tab_parameters_are_made_renamed_mapped_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddFR(new DesignSpace("Lift"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvReq", 0);
        NewVP(editor, "bnNewFRParameter", "Head");
        CCParameter head = Assert.Single(cc.arrayFR[0].arrayParameters);
        Pick(editor, "lvReqParameters", 0);
        Ui.Name(editor, "bnEditFRParameter", "Height");
        Assert.Equal("Height", head.GetName());
        Pick(editor, "lvReqParameters", 0);
        Map(editor, "bnEditFRParameterMap", "=6");
        Assert.Equal("=6", m.GetMap(head).formula);
        // Column 2 of lvReqParameters reads Excel once the parameter is mapped.
        Assert.Equal("Excel", F<ListView>(editor, "lvReqParameters").Items[0].SubItems[2].Text);
        Pick(editor, "lvReqParameters", 0);
        Yes(editor, "bnDeleteFRParameter");
        Assert.Empty(cc.arrayFR[0].arrayParameters);
        Assert.Empty(F<ListView>(editor, "lvReqParameters").Items);
        editor.Close();
    }

    [Fact]
    public void C_tab_constraints_are_made_renamed_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        Ui.Name(editor, "bnNewConst", "Size");
        Pick(editor, "lvC", 0);
        Ui.Name(editor, "bnEditConst", "Mass");
        Assert.Equal("Mass", Assert.Single(cc.arrayC).Name);
        Assert.Equal("Mass", F<ListView>(editor, "lvC").Items[0].Text);
        // bnDeleteConst acts on the row still selected from the rename.
        Yes(editor, "bnDeleteConst");
        Assert.Empty(cc.arrayC);
        Assert.Empty(F<ListView>(editor, "lvC").Items);
        editor.Close();
    }

    [Fact]
    public void C_tab_parameters_are_made_renamed_mapped_toggled_as_condition_and_deleted()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddC(new DesignSpace("Mass"));
        editCC editor = Ui.OpenEditor(m, cc);
        Pick(editor, "lvC", 0);
        NewVP(editor, "bnNewCParameter", "Max");
        CCParameter max = Assert.Single(cc.arrayC[0].arrayParameters);
        Pick(editor, "lvCParameters", 0);
        Ui.Name(editor, "bnEditCParameter", "Limit");
        Assert.Equal("Limit", max.GetName());
        Pick(editor, "lvCParameters", 0);
        Map(editor, "bnEditCParameterMap", "=7");
        Assert.Equal("=7", m.GetMap(max).formula);
        Assert.Equal("Excel", F<ListView>(editor, "lvCParameters").Items[0].SubItems[3].Text);

        Pick(editor, "lvCParameters", 0);
        // bnCondition toggles the flag: the first click marks the parameter as a condition, and
        // column 3 then reads Condition Parameter instead of Excel; the second click clears it.
        Ui.Click(editor, "bnCondition");
        Assert.True(max.isConstrainCondition());
        Assert.Equal("Condition Parameter", F<ListView>(editor, "lvCParameters").Items[0].SubItems[3].Text);
        Pick(editor, "lvCParameters", 0);
        Ui.Click(editor, "bnCondition");
        Assert.False(max.isConstrainCondition());

        Pick(editor, "lvCParameters", 0);
        Yes(editor, "bnDeleteCParameter");
        Assert.Empty(cc.arrayC[0].arrayParameters);
        editor.Close();
    }
}
