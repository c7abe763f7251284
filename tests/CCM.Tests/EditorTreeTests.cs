/*
 * Drives the component editor's DR page end to end. Each test builds a fresh model, opens an
 * editor on one component, and acts only through the editor's buttons and its key and mouse
 * handlers. It then checks the component's item arrays, the tree's arrays and the editor's lists
 * and fields. Pump and Matrix build the fixed trees most tests start from, and Add places items on
 * a grid relative to the tree's top DS. Press and RightClick reach into Windows Forms members by
 * reflection to fake input, and the matrix tests read the cells of the opened DSMatrix window and
 * its Excel export.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CCM_v102;
using Excel = Microsoft.Office.Interop.Excel;
using Xunit;

/// <summary>
/// The DR page of the editor: its trees, the buttons that add, delete, copy and move items, the
/// view buttons and the matrix windows, each driven through the editor's own handlers.
/// </summary>
public class EditorTreeTests
{
    /// <summary>
    /// Static is needed because the XplatUI driver is read as a static field with GetValue(null),
    /// and NonPublic because OnPreviewKeyDown, OnMouseDown, OnScroll and the driver's keyboard
    /// fields are not public.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

    //The editor shown on its DR page; showing the page selects the first tree, if there is one
    static editCC Open(Model m, Component cc)
    {
        editCC editor = Ui.OpenEditor(m, cc);
        // The New and Fetch handlers add to the shown tree, so tests that add items depend on this
        // tab switch having made the first tree the shown one.
        Ui.Field<TabControl>(editor, "tbCC").SelectedTab = Ui.Field<TabPage>(editor, "tbDR");
        return editor;
    }

    //Clicks the button and picks entry index of its NameDialog's list
    static void Pick(editCC editor, string button, int index)
    {
        // The first action answers the dialog that the click opens. The index counts from 0 in
        // that dialog's list, so in the Fetch test Pick(editor, "bnDSnew", 1) takes Piston, the
        // entry after Valve.
        Ui.Answer<NameDialog>(d => { d.cbDS.SelectedIndex = index; d.bnOK.PerformClick(); }, () => Ui.Click(editor, button));
    }

    /// <summary>
    /// Presses a key on the DR page. The handler reads Ctrl from Control.ModifierKeys, which Mono
    /// takes from its X11 key-state table, so Ctrl is held down there for the press.
    /// </summary>
    static void Press(editCC editor, Keys key)
    {
        // A chain of internal members: the static driver, its Keyboard object, and that object's
        // key_state_table, which holds one byte per virtual-key code and is what
        // Control.ModifierKeys reads.
        object driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", Any).GetValue(null);
        object keyboard = driver.GetType().GetField("Keyboard", Any).GetValue(driver);
        byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", Any).GetValue(keyboard);
        // 0x11 is the Win32 virtual-key code of Ctrl, and setting the high bit, 0x80, marks the
        // key as down.
        const int VK_CONTROL = 0x11;
        if ((key & Keys.Control) != 0)
            state[VK_CONTROL] = 0x80;
        try
        {
            // The handler is invoked directly rather than through a message loop, so it has
            // finished before the finally block clears the key.
            typeof(Control).GetMethod("OnPreviewKeyDown", Any).Invoke(Ui.Field<TabPage>(editor, "tbDR"), new object[] { new PreviewKeyDownEventArgs(key) });
        }
        finally
        {
            // The slot is cleared even when the handler throws, so later presses and tests never
            // see Ctrl still held. It is set to 0, not to whatever it held before.
            state[VK_CONTROL] = 0;
        }
    }

    //Presses and releases the right mouse button on an item: it selects the item's branch
    static void RightClick(editCC editor, DesignSpace ds)
    {
        Panel panel = Ui.Field<Panel>(editor, "bufferedPanel");
        float scale = Ui.Field<float>(editor, "scaleDR");
        // Turns model coordinates into panel pixels: add the editor's translation, step 10 units
        // into the item's box, then scale. With scale 0.5, posX 1000 and translation -400, x =
        // (1000 - 400 + 10) * 0.5 = 305.
        int x = (int)((ds.posX + Ui.Field<float>(editor, "translateDR_X") + 10) * scale);
        int y = (int)((ds.posY + Ui.Field<float>(editor, "translateDR_Y") + 10) * scale);
        foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(on, Any).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
    }

    //A new item of the component and the tree, column x and row y to the right of and below the top DS
    static DesignSpace Add(DiagramRegion tree, string name, int x, int y, Action<DesignSpace> toComponent, Action<DesignSpace> toTree)
    {
        DesignSpace ds = new DesignSpace(name);
        // Columns are 300 units apart and rows 200, both measured from the top DS: x = 2 and y = 1
        // put the item at (top.posX + 600, top.posY + 200).
        ds.posX = tree.arrayDRusesDS[0].posX + 300 * x;
        ds.posY = tree.arrayDRusesDS[0].posY + 200 * y;
        // The two callbacks choose the lists. IF, IA and CE items go into their own component
        // array but into the tree's DS list, as in Add(tree, "Port", 3, 1, pump.AddIFDS,
        // tree.AddDRusesDS).
        toComponent(ds);
        toTree(ds);
        return ds;
    }

    /// <summary>
    /// A component whose tree "Main" links its top DS by CON to the FR "Deliver", that by ISB to
    /// the DS "Piston", and that by VER to the constraint "Max size".
    /// </summary>
    static Component Pump(Model m, string name, out DiagramRegion tree)
    {
        Component cc = m.AddNewCC(name);
        // A new DiagramRegion already holds the top DS at arrayDRusesDS[0], and Add measures from
        // it. The tests later see that DS named after the component.
        tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        DesignSpace fr = Add(tree, "Deliver", 1, 0, cc.AddFR, tree.AddDRusesFR);
        DesignSpace ds = Add(tree, "Piston", 2, 0, cc.AddDS, tree.AddDRusesDS);
        DesignSpace c = Add(tree, "Max size", 3, 0, cc.AddC, tree.AddDRusesC);
        // The link order fixes the order of tree.arrayDRconnections: CON is index 0, ISB 1 and VER
        // 2, which the connection-deletion test relies on.
        Ui.Link(tree, tree.arrayDRusesDS[0], fr, DRConnectionType.CON);
        Ui.Link(tree, fr, ds, DRConnectionType.ISB);
        Ui.Link(tree, ds, c, DRConnectionType.VER);
        return cc;
    }

    /// <summary>
    /// Names are kept in array order, so asserts on them also check the order of the items.
    /// </summary>
    static string[] Names(DesignSpace[] items)
    {
        return items.Select(d => d.Name).ToArray();
    }

    //The rows of one of the editor's list views
    static string[] Items(editCC editor, string list)
    {
        // Row texts come out in the list's item order.
        return Ui.Field<ListView>(editor, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    [Fact]
    public void New_rename_and_delete_tree_keep_a_tree_selected_and_deleting_the_last_one_works()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        cc.AddDR(new DiagramRegion("Main"));
        editCC editor = Open(m, cc);
        ListView trees = Ui.Field<ListView>(editor, "lvDR");
        Label name = Ui.Field<Label>(editor, "lbDRName");

        // The new tree is appended after Main, while the selection stays on the first row, as the
        // asserts below check.
        Ui.Name(editor, "bnNewDR", "Flow");
        Assert.Equal(new[] { "Main", "Flow" }, cc.arrayDR.Select(t => t.Name));
        Assert.Equal(new[] { "Main", "Flow" }, Items(editor, "lvDR"));
        Assert.Equal(0, Assert.Single(trees.SelectedIndices.Cast<int>()));

        // Selecting the second row makes Flow the shown tree, so the rename acts on it and the
        // label follows.
        trees.Items[1].Selected = true;
        Ui.Name(editor, "bnEditDRName", "Flows");
        Assert.Equal("Flows", cc.arrayDR[1].Name);
        Assert.Equal("Flows", Assert.Single(trees.SelectedItems.Cast<ListViewItem>()).Text);
        Assert.Equal("Flows", name.Text);

        // Deleting the shown tree, the last in the list, with its constraints hidden, shows the
        // one before it with that tree's own setting.
        CheckBox constraints = Ui.Field<CheckBox>(editor, "cbShowContraints");
        // Unchecking stores false in the shown tree, Flow. After Flow is deleted the box is
        // reloaded from Main, whose flag was never cleared.
        constraints.Checked = false;
        Ui.Click(editor, "bnDeleteDR");
        Assert.Equal("Main", Assert.Single(cc.arrayDR).Name);
        Assert.Equal("Main", Assert.Single(trees.SelectedItems.Cast<ListViewItem>()).Text);
        Assert.Equal("Main", name.Text);
        Assert.True(constraints.Checked);
        Assert.True(cc.arrayDR[0].showConstraints);

        // Deleting the only remaining tree has to work with no tree left to show next.
        constraints.Checked = false;
        Ui.Click(editor, "bnDeleteDR");
        Assert.Empty(cc.arrayDR);
        Assert.Empty(trees.Items);
        editor.Close();
    }

    [Fact]
    public void New_FR_C_DS_IF_IA_CE_and_CO_go_into_the_component_and_the_shown_tree()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        Component motor = m.AddNewCC("Motor");
        DiagramRegion tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        editCC editor = Open(m, cc);

        // The clicking order sets the order in tree.arrayDRusesDS: DS, IF, IA and CO append to it,
        // the CO as a DS with isCO set, and the CE comes last. FR and C have their own lists.
        Ui.Name(editor, "bnFRnew", "Deliver");
        Ui.Name(editor, "bnNewConstraint", "Max size");
        Ui.Name(editor, "bnDRnewDS", "Piston");
        Ui.Name(editor, "bnNewIFfromDR", "Shaft");
        Ui.Name(editor, "bnNewIAfromDR", "Torque");
        Ui.Name(editor, "bnNewCO", "Housing");
        // Index 0 yields Motor here, as the CSID assert checks, so the CE dialog's list does not
        // start with the edited component.
        Pick(editor, "bnNewCEfromDR", 0);

        Assert.Equal("Deliver", Assert.Single(cc.arrayFR).Name);
        Assert.Same(cc.arrayFR[0], Assert.Single(tree.arrayDRusesFR));
        Assert.Equal("Max size", Assert.Single(cc.arrayC).Name);
        Assert.Same(cc.arrayC[0], Assert.Single(tree.arrayDRusesC));
        Assert.Equal(new[] { "Piston", "Housing" }, cc.arrayDS.Select(d => d.Name));
        Assert.True(cc.arrayDS[1].isCO);
        Assert.Equal("Shaft", Assert.Single(cc.arrayIFDS).Name);
        Assert.Equal("Torque", Assert.Single(cc.arrayIADS).Name);
        DesignSpace ce = Assert.Single(cc.arrayCSDS);
        Assert.Equal("Motor", ce.Name);
        Assert.Equal(motor.GetID(), ce.CSID);
        // Skip(1) passes over the tree's top DS.
        Assert.Equal(new[] { cc.arrayDS[0], cc.arrayIFDS[0], cc.arrayIADS[0], cc.arrayDS[1], ce }, tree.arrayDRusesDS.Skip(1));
        editor.Close();
    }

    [Fact]
    public void Fetch_adds_the_components_existing_FR_C_DS_IF_IA_and_CE_to_the_shown_tree()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DiagramRegion tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        DesignSpace fr = new DesignSpace("Deliver"), c = new DesignSpace("Max size"), ds = new DesignSpace("Piston");
        // The two-argument constructor gives the CE the Guid as its CSID, the id the CE uses to
        // refer to its component.
        DesignSpace iF = new DesignSpace("Shaft"), ia = new DesignSpace("Torque"), ce = new DesignSpace("Motor", Guid.NewGuid());
        cc.AddFR(fr);
        cc.AddC(c);
        // Valve comes first so the DS dialog has two entries and index 1 must land on Piston.
        cc.AddDS(new DesignSpace("Valve"));
        cc.AddDS(ds);
        cc.AddIFDS(iF);
        cc.AddIADS(ia);
        cc.AddCSDS(ce);
        editCC editor = Open(m, cc);

        // Each Fetch puts the existing object itself into the tree, which the Assert.Same checks
        // below confirm.
        Pick(editor, "bnFetchFR", 0);
        Pick(editor, "bnFetchC", 0);
        Pick(editor, "bnDSnew", 1);
        Pick(editor, "bnFetchIF", 0);
        Pick(editor, "bnFetchIA", 0);
        Pick(editor, "bnAddCE", 0);

        Assert.Same(fr, Assert.Single(tree.arrayDRusesFR));
        Assert.Same(c, Assert.Single(tree.arrayDRusesC));
        Assert.Equal(new[] { ds, iF, ia, ce }, tree.arrayDRusesDS.Skip(1));
        editor.Close();
    }

    [Fact]
    public void Delete_Selected_removes_the_selected_branch_from_the_tree_but_not_from_the_component()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        editCC editor = Open(m, cc);

        // The right click selects the branch from Deliver down: Deliver, Piston and Max size.
        RightClick(editor, tree.arrayDRusesFR[0]);
        Ui.Click(editor, "bnDeleteDRitem");

        // All links go, including the CON from the top DS into the deleted branch, while the
        // component keeps every item.
        Assert.Equal(new[] { "Pump" }, Names(tree.arrayDRusesDS));
        Assert.Empty(tree.arrayDRusesFR);
        Assert.Empty(tree.arrayDRusesC);
        Assert.Empty(tree.arrayDRconnections);
        Assert.Equal(new[] { "Deliver" }, Names(cc.arrayFR));
        Assert.Equal(new[] { "Piston" }, Names(cc.arrayDS));
        Assert.Equal(new[] { "Max size" }, Names(cc.arrayC));
        editor.Close();
    }

    [Fact]
    public void Delete_Selected_on_the_last_connection_also_removes_the_connections_it_links_and_theirs()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        ParameterMap con = tree.arrayDRconnections[0], isb = tree.arrayDRconnections[1], ver = tree.arrayDRconnections[2];
        // Chains the links: VER points by iibID to ISB, and ISB by couplediibID to CON. Deleting
        // VER alone therefore has to follow two steps to empty the list.
        ver.iibID = isb.ID;
        isb.couplediibID = con.ID;
        editCC editor = Open(m, cc);

        // The connection is marked directly rather than by a right click, so only VER is selected.
        ver.DRselected = true;
        Ui.Click(editor, "bnDeleteDRitem");

        Assert.Empty(tree.arrayDRconnections);
        editor.Close();
    }

    [Fact]
    public void F4_duplicates_the_selected_DS_as_a_design_solution_and_the_selected_FR_as_a_requirement()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        DesignSpace fr = tree.arrayDRusesFR[0];
        editCC editor = Open(m, cc);

        // Selecting Deliver's branch selects Piston too, which is why both get copies below.
        RightClick(editor, fr);
        Press(editor, Keys.F4);

        Assert.Equal(new[] { "Deliver", "Deliver" }, Names(cc.arrayFR));
        Assert.Equal(new[] { "Deliver", "Deliver" }, Items(editor, "lvReq"));
        Assert.Equal(cc.arrayFR, tree.arrayDRusesFR);
        Assert.Equal(new[] { "Piston", "Piston" }, Names(cc.arrayDS));
        Assert.Equal(new[] { "Pump", "Piston", "Piston" }, Names(tree.arrayDRusesDS));
        // The copy sits 100 units to the right of the original, and the selection moves to it.
        Assert.Equal(fr.posX + 100, cc.arrayFR[1].posX);
        Assert.True(cc.arrayFR[1].DRselected);
        Assert.False(fr.DRselected);
        editor.Close();
    }

    [Fact]
    public void Ctrl_C_then_Ctrl_V_in_another_components_editor_pastes_the_DS_FR_C_IF_and_their_links_into_its_lists_and_canvas()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component pump = Pump(m, "Pump", out tree);
        // Port is an IF in the tree's DS list with no link to the branch, so it is pasted only
        // because it is also marked selected.
        DesignSpace port = Add(tree, "Port", 3, 1, pump.AddIFDS, tree.AddDRusesDS);
        Component motor = m.AddNewCC("Motor");
        DiagramRegion motorTree = new DiagramRegion("Main");
        motor.AddDR(motorTree);
        editCC editor = Open(m, pump);
        RightClick(editor, tree.arrayDRusesFR[0]);
        port.DRselected = true;
        // The copy is taken in the Pump editor and the paste runs in a second editor on Motor,
        // whose tree holds only its top DS.
        Press(editor, Keys.Control | Keys.C);
        editCC other = Open(m, motor);
        int painted = 0;
        // Counts repaints so the asserts can show that the paste redraws the canvas.
        Ui.Field<Panel>(other, "bufferedPanel").Paint += delegate { painted++; };

        Press(other, Keys.Control | Keys.V);

        Assert.NotEqual(0, painted);
        Assert.Equal(new[] { "Port" }, Items(other, "lvInterface"));
        Assert.Equal(new[] { "Max size" }, Items(other, "lvC"));
        Assert.Equal(new[] { "Deliver" }, Items(other, "lvReq"));
        Assert.Equal(new[] { "Deliver" }, Names(motor.arrayFR));
        Assert.Equal(motor.arrayFR, motorTree.arrayDRusesFR);
        Assert.Equal(new[] { "Piston" }, Names(motor.arrayDS));
        Assert.Equal(new[] { "Max size" }, Names(motor.arrayC));
        Assert.Equal(motor.arrayC, motorTree.arrayDRusesC);
        Assert.Equal(new[] { "Motor", "Piston", "Port" }, Names(motorTree.arrayDRusesDS));
        // Two links arrive, an ISB and a VER, rewired to the pasted FR, DS and C. The CON from
        // Pump's top DS is not among them.
        Assert.Equal(new[] { motor.arrayFR[0].ID, motor.arrayDS[0].ID }, motorTree.arrayDRconnections.Select(p => p.parentParameterID));
        Assert.Equal(new[] { motor.arrayDS[0].ID, motor.arrayC[0].ID }, motorTree.arrayDRconnections.Select(p => p.targetParameter));
        // The source component keeps its single FR.
        Assert.Equal(new[] { "Deliver" }, Names(pump.arrayFR));
        other.Close();
        editor.Close();
    }

    [Fact]
    public void Move_Selected_to_another_tree_takes_the_selected_items_and_their_links_along()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        DiagramRegion other = new DiagramRegion("Other");
        cc.AddDR(other);
        editCC editor = Open(m, cc);

        RightClick(editor, tree.arrayDRusesFR[0]);
        // Index 1 is the second tree, Other, and the selected branch leaves Main.
        Pick(editor, "bnMove", 1);

        Assert.Equal(new[] { "Pump" }, Names(tree.arrayDRusesDS));
        Assert.Empty(tree.arrayDRusesFR);
        // The CON from Main's top DS into the moved branch is dropped, and Other receives only ISB
        // and VER.
        Assert.Empty(tree.arrayDRconnections);
        Assert.Equal(new[] { "Pump", "Piston" }, Names(other.arrayDRusesDS));
        Assert.Equal(cc.arrayFR, other.arrayDRusesFR);
        Assert.Equal(cc.arrayC, other.arrayDRusesC);
        Assert.Equal(new[] { DRConnectionType.ISB, DRConnectionType.VER }, other.arrayDRconnections.Select(p => p.DRconnection).ToArray());
        editor.Close();
    }

    [Fact]
    public void Move_Selected_to_CC_rehomes_the_selected_DS_FR_C_and_IA_in_a_new_tree_of_the_other_component()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component pump = Pump(m, "Pump", out tree);
        Component motor = m.AddNewCC("Motor");
        DesignSpace fr = tree.arrayDRusesFR[0], ds = tree.arrayDRusesDS[1], c = tree.arrayDRusesC[0];
        DesignSpace ia = Add(tree, "Torque", 2, 1, pump.AddIADS, tree.AddDRusesDS);
        editCC editor = Open(m, pump);

        RightClick(editor, fr);
        ia.DRselected = true;
        // Index 1 selects Motor in this dialog, as the asserts below show, and the selected items
        // leave Pump's arrays and its tree.
        Pick(editor, "bnMoveToCC", 1);

        Assert.Empty(pump.arrayFR);
        Assert.Empty(pump.arrayDS);
        Assert.Empty(pump.arrayC);
        Assert.Empty(pump.arrayIADS);
        Assert.Equal(new[] { "Pump" }, Names(tree.arrayDRusesDS));
        DiagramRegion moved = Assert.Single(motor.arrayDR);
        // The target's new tree is named after the source component and tree.
        Assert.Equal("Moved from CC:Pump/DR:Main", moved.Name);
        // Motor now holds the same objects, not copies.
        Assert.Equal(new[] { fr }, motor.arrayFR);
        Assert.Equal(new[] { ds }, motor.arrayDS);
        Assert.Equal(new[] { c }, motor.arrayC);
        Assert.Equal(new[] { ia }, motor.arrayIADS);
        Assert.Equal(new[] { fr }, moved.arrayDRusesFR);
        Assert.Equal(new[] { ds, ia }, moved.arrayDRusesDS.Skip(1));
        Assert.Equal(2, moved.arrayDRconnections.Length);
        editor.Close();
    }

    [Fact]
    public void Partition_Branch_makes_the_right_clicked_branch_a_new_component_used_through_a_CE()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component pump = Pump(m, "Pump", out tree);
        DesignSpace ds = tree.arrayDRusesDS[1];
        // Seal hangs below Piston by CON, so the partitioned branch holds Piston and Seal.
        DesignSpace seal = Add(tree, "Seal", 3, 1, pump.AddFR, tree.AddDRusesFR);
        Ui.Link(tree, ds, seal, DRConnectionType.CON);
        editCC editor = Open(m, pump);

        RightClick(editor, ds);
        Ui.Click(editor, "bnPartiotion");

        // The new component is appended after Pump and named after the partitioned DS.
        Component part = m.Components[1];
        Assert.Equal("Piston", part.GetName());
        Assert.Equal(new[] { ds }, part.arrayDS);
        Assert.Equal(new[] { seal }, part.arrayFR);
        DiagramRegion partTree = Assert.Single(part.arrayDR);
        Assert.Equal(new[] { ds }, partTree.arrayDRusesDS);
        Assert.Equal(new[] { seal }, partTree.arrayDRusesFR);
        Assert.Single(partTree.arrayDRconnections);
        Assert.Empty(pump.arrayDS);
        DesignSpace ce = Assert.Single(pump.arrayCSDS);
        Assert.Equal(part.GetID(), ce.CSID);
        // The CE takes Piston's place in Pump's tree at the same index, and the ISB from Deliver
        // now targets it.
        Assert.Same(ce, tree.arrayDRusesDS[1]);
        Assert.Equal(ce.ID, tree.arrayDRconnections.Single(p => p.DRconnection == DRConnectionType.ISB).targetParameter);
        editor.Close();
    }

    [Fact]
    public void Expand_All_imports_the_tree_of_a_used_component_and_Clear_Import_removes_it()
    {
        Model m = Ui.NewModel();
        DiagramRegion motorTree;
        Component motor = Pump(m, "Motor", out motorTree);
        Component pump = m.AddNewCC("Pump");
        DiagramRegion tree = new DiagramRegion("Main");
        pump.AddDR(tree);
        // The CE refers to Motor by its id. It sits in Pump's CE list and tree but not in Pump's
        // DS list, which stays empty.
        DesignSpace ce = new DesignSpace("Motor", motor.GetID());
        pump.AddCSDS(ce);
        tree.AddDRusesDS(ce);
        editCC editor = Open(m, pump);

        // The import brings in Motor's items without Motor's own top DS, and the CE stands in its
        // place as the CON's parent.
        Ui.Click(editor, "bnExpandAll");

        Assert.Equal(new[] { "Pump", "Motor", "Piston" }, Names(tree.arrayDRusesDS));
        Assert.Equal(new[] { "Deliver" }, Names(tree.arrayDRusesFR));
        Assert.Equal(new[] { "Max size" }, Names(tree.arrayDRusesC));
        // Imported items carry the DRcopy flag.
        Assert.True(tree.arrayDRusesFR[0].DRcopy);
        ParameterMap con = tree.arrayDRconnections.Single(p => p.DRconnection == DRConnectionType.CON);
        Assert.Equal(ce.ID, con.parentParameterID);
        Assert.Equal(tree.arrayDRusesFR[0].ID, con.targetParameter);
        Assert.Equal(3, tree.arrayDRconnections.Length);

        Ui.Click(editor, "bnClear");

        // Clear leaves the CE itself in place and resets its DRimported flag.
        Assert.Equal(new[] { "Pump", "Motor" }, Names(tree.arrayDRusesDS));
        Assert.Empty(tree.arrayDRusesFR);
        Assert.Empty(tree.arrayDRusesC);
        Assert.Empty(tree.arrayDRconnections);
        Assert.False(ce.DRimported);
        // The import never added Motor's items to Pump's own arrays.
        Assert.Empty(pump.arrayDS);
        editor.Close();
    }

    [Fact]
    public void Arrange_lays_the_tree_out_in_columns_and_switching_it_off_restores_the_positions()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        DesignSpace top = tree.arrayDRusesDS[0], fr = tree.arrayDRusesFR[0], ds = tree.arrayDRusesDS[1];
        // Moving both items off their grid spots makes the arrangement visible and gives positions
        // to restore.
        fr.posY += 450;
        ds.posX -= 250;
        int frX = fr.posX, frY = fr.posY, dsX = ds.posX, dsY = ds.posY;
        editCC editor = Open(m, cc);
        CheckBox arrange = Ui.Field<CheckBox>(editor, "cbAutoArrange");

        // With one chain, the layout puts each level 300 units further right on the top DS's row:
        // Deliver at +300 and Piston at +600.
        arrange.Checked = true;
        Assert.True(tree.autoArrange);
        Assert.Equal(new[] { top.posX + 300, top.posY }, new[] { fr.posX, fr.posY });
        Assert.Equal(new[] { top.posX + 600, top.posY }, new[] { ds.posX, ds.posY });

        // Switching off puts back the snapshot taken before, not the arranged positions.
        arrange.Checked = false;
        Assert.Equal(new[] { frX, frY, dsX, dsY }, new[] { fr.posX, fr.posY, ds.posX, ds.posY });
        editor.Close();
    }

    [Fact]
    public void Fit_shows_the_whole_tree_Reset_goes_back_to_scale_1_and_the_track_bar_sets_the_scale()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        // Pushing Max size 1500 units down forces Fit to choose a scale below 1.
        tree.arrayDRusesC[0].posY += 1500;
        editCC editor = Open(m, cc);
        TabPage page = Ui.Field<TabPage>(editor, "tbDR");
        TrackBar track = Ui.Field<TrackBar>(editor, "trackDR");

        // Reset comes first so Fit starts from scale 1 and the default translation.
        Ui.Click(editor, "bnResetScale");
        Ui.Click(editor, "bnFit");
        float scale = Ui.Field<float>(editor, "scaleDR"), dx = Ui.Field<float>(editor, "translateDR_X"), dy = Ui.Field<float>(editor, "translateDR_Y");
        Assert.Equal(scale, tree.Scale);
        // Bar value and scale are inverse, with value = 200 / scale, so scale 1 is 200 and scale
        // 0.5 is 400.
        Assert.Equal((int)(200 / scale), track.Value);
        foreach (DesignSpace d in tree.arrayDRusesDS.Concat(tree.arrayDRusesFR).Concat(tree.arrayDRusesC))
        {
            // Each item's 150-unit box, taken at the fitted scale, lies wholly inside the page.
            Assert.InRange((d.posX + dx) * scale, 0, page.Width - 150 * scale);
            Assert.InRange((d.posY + dy) * scale, 0, page.Height - 150 * scale);
        }

        Ui.Click(editor, "bnResetScale");
        // Reset writes scale 1 and translation -20000 both into the tree and into the editor's
        // working fields.
        Assert.Equal(new[] { 1f, -20000f, -20000f }, new[] { tree.Scale, tree.translateX, tree.translateY });
        Assert.Equal(new[] { 1f, -20000f, -20000f }, new[] { Ui.Field<float>(editor, "scaleDR"), Ui.Field<float>(editor, "translateDR_X"), Ui.Field<float>(editor, "translateDR_Y") });

        // 400 on the bar means 200 / 400 = 0.5. Setting Value does not raise Scroll, so OnScroll
        // is invoked to run the handler.
        track.Value = 400;
        typeof(TrackBar).GetMethod("OnScroll", Any).Invoke(track, new object[] { EventArgs.Empty });
        Assert.Equal(0.5f, Ui.Field<float>(editor, "scaleDR"));
        Assert.Equal(0.5f, tree.Scale);
        editor.Close();
    }

    [Fact]
    public void TRL_repaints_the_canvas_at_once_and_Reset_puts_the_zoom_bar_at_scale_1()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Pump(m, "Pump", out tree);
        editCC editor = Open(m, cc);
        int painted = 0;
        Ui.Field<Panel>(editor, "bufferedPanel").Paint += delegate { painted++; };

        Ui.Field<CheckBox>(editor, "cbShowTRL").Checked = true;
        Assert.True(tree.showTRL);
        Assert.NotEqual(0, painted);

        TrackBar track = Ui.Field<TrackBar>(editor, "trackDR");
        // 50 on the bar is scale 200 / 50 = 4, so Reset has to move the bar back.
        track.Value = 50;
        typeof(TrackBar).GetMethod("OnScroll", Any).Invoke(track, new object[] { EventArgs.Empty });
        Ui.Click(editor, "bnResetScale");
        Assert.Equal(200, track.Value);
        editor.Close();
    }

    [Fact]
    public void Reset_shows_the_top_DS_of_an_old_tree_that_selecting_it_moved_by_10000()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DiagramRegion tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        DesignSpace top = tree.arrayDRusesDS[0];
        // An old tree: the top DS at (100,100) and no translation.
        top.posX = top.posY = 100;
        tree.translateX = tree.translateY = 0;
        editCC editor = Open(m, cc);

        // After Reset, position plus translation is again (100,100), so the top DS shows where it
        // was stored, and the editor holds the same translation as the tree.
        Ui.Click(editor, "bnResetScale");
        Assert.Equal(new[] { 100f, 100f }, new[] { top.posX + tree.translateX, top.posY + tree.translateY });
        Assert.Equal(new[] { tree.translateX, tree.translateY }, new[] { Ui.Field<float>(editor, "translateDR_X"), Ui.Field<float>(editor, "translateDR_Y") });
        editor.Close();
    }

    /// <summary>
    /// A tree whose top DS links by CON to the FRs F1 and F2, which are solved (ISB) by the DSs a
    /// and b, a above b.
    /// </summary>
    static Component Matrix(Model m, out DiagramRegion tree)
    {
        Component cc = m.AddNewCC("Pump");
        tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        DesignSpace top = tree.arrayDRusesDS[0];
        // F1 and a sit on the top DS's row, with F2 and b one row below.
        DesignSpace f1 = Add(tree, "F1", 1, 0, cc.AddFR, tree.AddDRusesFR), f2 = Add(tree, "F2", 1, 1, cc.AddFR, tree.AddDRusesFR);
        DesignSpace a = Add(tree, "a", 2, 0, cc.AddDS, tree.AddDRusesDS), b = Add(tree, "b", 2, 1, cc.AddDS, tree.AddDRusesDS);
        Ui.Link(tree, top, f1, DRConnectionType.CON);
        Ui.Link(tree, top, f2, DRConnectionType.CON);
        Ui.Link(tree, f1, a, DRConnectionType.ISB);
        Ui.Link(tree, f2, b, DRConnectionType.ISB);
        return cc;
    }

    static string Cell(TableLayoutPanel table, int column, int row)
    {
        // Null marks an empty table position, distinct from a control with empty text.
        Control c = table.GetControlFromPosition(column, row);
        return c == null ? null : c.Text;
    }

    //Clicks Export to Excel in a temporary current folder and reads back the 3 rows of the workbook it shows
    static string[,] Export(DSMatrix matrix, int columns = 3)
    {
        // Each call gets a fresh temporary folder, because the export writes DSM Analysis.xlsx
        // into the current directory.
        string old = Directory.GetCurrentDirectory(), folder = Path.Combine(Path.GetTempPath(), "ccm-matrix-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        try
        {
            Ui.Click(matrix, "exportMatrix");
            // Excel's Sheets and Cells are 1-based, hence Sheets[1] and row + 1, col + 1.
            Excel.Worksheet sheet = (Excel.Worksheet)new Excel.ApplicationClass().Workbooks.Open(Path.Combine(folder, "DSM Analysis.xlsx")).Sheets[1];
            // Three rows: the header row and one per matrix row. columns defaults to 3, a header
            // column plus two.
            string[,] cells = new string[3, columns];
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < columns; col++)
                    cells[row, col] = (string)((Excel.Range)sheet.Cells[row + 1, col + 1]).Text;
            return cells;
        }
        finally
        {
            // The old directory is restored before the delete so the folder is no longer current
            // when it is removed, even if the export failed.
            Directory.SetCurrentDirectory(old);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void The_iw_matrix_shows_the_INT_links_between_the_leaf_DSs_in_40_px_rows_and_exports_them()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Matrix(m, out tree);
        // DS[1] is a and DS[2] is b, so this is an INT link from a to b.
        Ui.Link(tree, tree.arrayDRusesDS[1], tree.arrayDRusesDS[2], DRConnectionType.INT);
        editCC editor = Open(m, cc);

        Ui.Click(editor, "bnDSMdsTods");
        DSMatrix matrix = Application.OpenForms.OfType<DSMatrix>().Last();
        TableLayoutPanel table = Ui.Field<TableLayoutPanel>(matrix, "tbLayout");
        Assert.Equal(new[] { "a", "b" }, new[] { Cell(table, 0, 1), Cell(table, 0, 2) });
        // Row 0 and column 0 hold the names and the diagonal shows "-". The INT link shows "0" in
        // b's row under a's column, and its mirror cell is empty.
        Assert.Equal(new[] { "-", null, "0", "-" }, new[] { Cell(table, 1, 1), Cell(table, 2, 1), Cell(table, 1, 2), Cell(table, 2, 2) });
        Assert.Equal(new[] { 40, 40 }, table.GetRowHeights().Skip(1));

        // The empty table position exports as an empty string.
        Assert.Equal(new[,] { { "", "a", "b" }, { "a", "-", "" }, { "b", "0", "-" } }, Export(matrix));
        matrix.Close();
        editor.Close();
    }

    [Fact]
    public void The_iib_matrix_marks_each_DS_against_the_FRs_it_solves_or_links_by_iib_and_exports_them()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Matrix(m, out tree);
        // Adds an iib from a to F2, and c then solves F1 alongside a.
        Ui.Link(tree, tree.arrayDRusesDS[1], tree.arrayDRusesFR[1], DRConnectionType.iib);
        DesignSpace c = Add(tree, "c", 3, 0, cc.AddDS, tree.AddDRusesDS);
        Ui.Link(tree, tree.arrayDRusesFR[0], c, DRConnectionType.ISB);
        editCC editor = Open(m, cc);

        Ui.Click(editor, "bnDSMdsTofr");
        DSMatrix matrix = Application.OpenForms.OfType<DSMatrix>().Last();
        TableLayoutPanel table = Ui.Field<TableLayoutPanel>(matrix, "tbLayout");
        Assert.Equal(new[] { "FR: F1", "FR: F2" }, new[] { Cell(table, 0, 1), Cell(table, 0, 2) });
        // In the F1 row, a and c solve it; in the F2 row, a is marked through the iib and b by
        // ISB.
        Assert.Equal(new[] { "X", "X", null, "X", null, "X" }, new[] { Cell(table, 1, 1), Cell(table, 2, 1), Cell(table, 3, 1), Cell(table, 1, 2), Cell(table, 2, 2), Cell(table, 3, 2) });
        Assert.Equal(new[] { 40, 40 }, table.GetRowHeights().Skip(1));

        // The export lists the DSs as a, c, b, taking F1's solvers before F2's, and needs four
        // columns.
        Assert.Equal(new[,] { { "", "a", "c", "b" }, { "F1", "X", "X", "" }, { "F2", "X", "", "X" } }, Export(matrix, 4));
        matrix.Close();
        editor.Close();
    }

    [Fact]
    public void The_iib_matrix_lists_the_shown_parent_of_two_hidden_leaf_DSs_once_and_leaves_out_an_iib_to_a_hidden_FR_of_the_top_DS()
    {
        Model m = Ui.NewModel();
        DiagramRegion tree;
        Component cc = Matrix(m, out tree);
        DesignSpace a = tree.arrayDRusesDS[1];
        DesignSpace f3 = Add(tree, "F3", 3, 0, cc.AddFR, tree.AddDRusesFR), f4 = Add(tree, "F4", 3, 1, cc.AddFR, tree.AddDRusesFR);
        DesignSpace x = Add(tree, "x", 4, 0, cc.AddDS, tree.AddDRusesDS), y = Add(tree, "y", 4, 1, cc.AddDS, tree.AddDRusesDS);
        Ui.Link(tree, a, f3, DRConnectionType.CON);
        Ui.Link(tree, a, f4, DRConnectionType.CON);
        Ui.Link(tree, f3, x, DRConnectionType.ISB);
        Ui.Link(tree, f4, y, DRConnectionType.ISB);
        Ui.Link(tree, a, tree.arrayDRusesFR[1], DRConnectionType.iib);
        // x and y, the leaves below a, and F2 are hidden, while the tree under a is unchanged.
        x.hiddenDR = y.hiddenDR = tree.arrayDRusesFR[1].hiddenDR = true;
        editCC editor = Open(m, cc);

        Ui.Click(editor, "bnDSMdsTofr");
        DSMatrix matrix = Application.OpenForms.OfType<DSMatrix>().Last();
        TableLayoutPanel table = Ui.Field<TableLayoutPanel>(matrix, "tbLayout");
        // a appears once in place of its two hidden leaves, b follows, and there is no third
        // column.
        Assert.Equal(new[] { "DS: a", "DS: b", null }, new[] { Cell(table, 1, 0), Cell(table, 2, 0), Cell(table, 3, 0) });
        Assert.Equal(new[] { "X", null, null, "X" }, new[] { Cell(table, 1, 1), Cell(table, 2, 1), Cell(table, 1, 2), Cell(table, 2, 2) });
        matrix.Close();
        editor.Close();
    }

    [Fact]
    public void The_PIM_window_shows_which_DS_each_CO_is_linked_with()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DiagramRegion tree = new DiagramRegion("Main");
        cc.AddDR(tree);
        DesignSpace piston = Add(tree, "Piston", 1, 1, cc.AddDS, tree.AddDRusesDS);
        DesignSpace housing = Add(tree, "Housing", 2, 0, cc.AddDS, tree.AddDRusesDS), cover = Add(tree, "Cover", 2, 1, cc.AddDS, tree.AddDRusesDS);
        housing.isCO = cover.isCO = true;
        // Two OPT links make Piston the DS linked with both COs.
        Ui.Link(tree, piston, housing, DRConnectionType.OPT);
        Ui.Link(tree, piston, cover, DRConnectionType.OPT);
        editCC editor = Open(m, cc);
        bool shown = false;
        string[] cells = null;

        // The window is read and closed inside the callback, once the button has shown it, and
        // shown records whether the table was visible then.
        Ui.Answer<DSMatrix>(d =>
        {
            TableLayoutPanel table = Ui.Field<TableLayoutPanel>(d, "tbLayout");
            shown = table.Visible;
            cells = new[] { Cell(table, 1, 0), Cell(table, 2, 0), Cell(table, 0, 1), Cell(table, 0, 2), Cell(table, 1, 1), Cell(table, 2, 1), Cell(table, 1, 2), Cell(table, 2, 2) };
            d.Close();
        }, () => Ui.Click(editor, "bnDSMdsToCO"));

        Assert.True(shown);
        // COs head the columns and DSs the rows, with the top DS named Pump first, and Piston's
        // row has an X under both COs.
        Assert.Equal(new[] { "CO: Housing", "CO: Cover", "DS: Pump", "DS: Piston", null, null, "X", "X" }, cells);
        editor.Close();
    }
}
