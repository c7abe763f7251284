/*
 * Exercises the main window through its public methods and menu items. A project is saved and
 * reopened, instances are created and configured, the canvas is painted into a bitmap, and a
 * double click opens the editor. Each test builds a new MainForm and adds components through
 * NewComponent before acting, and every Configure call here follows CreateInstances.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CCM_v102;
using Xunit;

public class MainFormTests
{
    //A component "Beam" whose design solution computes area = a * b through a map
    static CCParameter AddBeam(MainForm window)
    {
        // Index 2 is the area parameter. The round trip below checks "3" at index 1, and Configure
        // yields "6" at index 2.
        return Ui.AddBeamSection(window.NewComponent("Beam")).arrayParameters[2];
    }

    [Fact]
    public void Save_then_Open_brings_the_project_back()
    {
        MainForm window = new MainForm();
        AddBeam(window);
        window.NewComponent("Pump");
        Component[] saved = window.model.Components;
        string path = Path.GetTempFileName();
        // A temporary file path. NewModel clears the window before OpenProject, so the asserts
        // read only what was loaded, and the file is removed right after.
        window.SaveProject(path);
        window.NewModel();
        window.OpenProject(path);
        File.Delete(path);
        Component[] opened = window.model.Components;
        Assert.Equal(2, opened.Length);
        Assert.Equal(saved[1].GetName(), opened[1].GetName());
        Assert.Equal(saved[0].GetID(), opened[0].GetID());
        DesignSpace ds = opened[0].arrayDS[0];
        Assert.Equal("Section", ds.Name);
        Assert.Equal(saved[0].arrayDS[0].arrayParameters[1].GetID(), ds.arrayParameters[1].GetID());
        Assert.Equal("3", ds.arrayParameters[1].GetStringValue());
        Assert.Equal("=B1*B2", ds.arrayParameterMaps[0].formula);
        Assert.Equal(0.6f, window.model.scaleRate);
    }

    [Fact]
    public void Create_puts_the_instance_tree_into_the_TreeView()
    {
        MainForm window = new MainForm();
        AddBeam(window);
        window.CreateInstances();
        Assert.Equal("CC: Beam", window.treeViewCC.Nodes[0].Text);
        // Create makes showCCs the very array of instance components.
        Assert.Same(window.model.InstanceComponents, window.model.showCCs);
    }

    [Fact]
    public void Configure_evaluates_the_map_through_Excel()
    {
        MainForm window = new MainForm();
        AddBeam(window);
        window.CreateInstances();
        window.Configure();
        Assert.Equal("6", window.model.InstanceComponents[0].arrayDS[0].arrayParameters[2].GetStringValue());
        // derivateID counts configured instance sets: one here, and two when there are two
        // alternatives.
        Assert.Equal(1, window.model.derivateID);
    }

    [Fact]
    public void Create_with_Multiple_instances_makes_one_set_per_alternative_and_Configure_runs_each()
    {
        MainForm window = new MainForm();
        Component gear = window.NewComponent("Gear");
        DiagramRegion tree = new DiagramRegion("Main");
        DesignSpace transmit = new DesignSpace("Transmit");
        gear.AddFR(transmit);
        tree.AddDRusesFR(transmit);
        Ui.Link(tree, tree.arrayDRusesDS[0], transmit, DRConnectionType.CON);
        foreach (string name in new[] { "Spur", "Helical" })
        {
            DesignSpace ds = new DesignSpace(name);
            gear.AddDS(ds);
            tree.AddDRusesDS(ds);
            // The lowercase isb links from Transmit make Spur and Helical alternatives.
            Ui.Link(tree, transmit, ds, DRConnectionType.isb);
        }
        // The tree is added to the component only after it is filled.
        gear.AddDR(tree);

        // Multiple instances is switched on before Create, which then makes one set per
        // alternative.
        Ui.Field<ToolStripMenuItem>(window, "miMultipleInstances").PerformClick();
        Ui.Field<ToolStripMenuItem>(window, "miCreateInstances").PerformClick();
        Ui.Field<ToolStripMenuItem>(window, "miConfigure").PerformClick();

        // Each set's first component keeps its top DS, named Top DS, plus exactly one alternative.
        Assert.Equal(new[] { "Top DS,Spur", "Top DS,Helical" }, window.model.SetiCCs.Select(set => string.Join(",", set[0].arrayDR[0].arrayDRusesDS.Select(ds => ds.Name))));
        Assert.Equal(2, window.model.derivateID);
    }

    //The main window's canvas as its paint draws it
    static System.Drawing.Bitmap Paint(MainForm window)
    {
        System.Drawing.Bitmap image = new System.Drawing.Bitmap(800, 600);
        // OnPaint is invoked directly on the canvas so it draws into the bitmap's Graphics.
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.canvas, new object[] { new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 800, 600)) });
        return image;
    }

    [Fact]
    public void The_canvas_links_a_composition_set_to_its_source_even_the_first_component_and_skips_unknown_IA_links()
    {
        MainForm window = new MainForm();
        Component gear = window.NewComponent("Gear");
        Component box = window.NewComponent("Box");
        // The baseline is drawn before Box gets a CE using Gear, the first component.
        System.Drawing.Bitmap without = Paint(window);
        DesignSpace set = new DesignSpace("Gears");
        set.CSID = gear.GetID();
        box.AddCSDS(set);

        System.Drawing.Bitmap with = Paint(window);

        // Some pixel must differ, which shows a link was drawn to Gear.
        Assert.Contains(Enumerable.Range(0, 800 * 600), i => with.GetPixel(i % 800, i / 800) != without.GetPixel(i % 800, i / 800));

        DesignSpace ia = new DesignSpace("Drive");
        // An IA map linked to a fresh Guid that no component has, and the draw call below must
        // return without throwing.
        ParameterMap link = new ParameterMap(ia.ID, "IA");
        link.SetType(MapType.IA);
        link.SetLinkedCCID(Guid.NewGuid());
        ia.arrayParameterMaps = new[] { link };
        box.AddIADS(ia);
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(with))
            Ui.Field<Sketch>(window, "sketch").DrawAllConnections(g, window.model.Components, CCType.All, ArrowFilter.OnlyOut);
    }

    [Fact]
    public void After_Create_View_Components_and_a_double_click_on_the_box_open_the_models_component()
    {
        MainForm window = new MainForm();
        AddBeam(window);
        window.CreateInstances();
        Ui.Field<ToolStripMenuItem>(window, "miViewComponents").PerformClick();

        // The canvas puts the first box at (20,20).
        typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 40, 40, 0) });

        editCC editor = Application.OpenForms.OfType<editCC>().Last();
        try
        {
            Assert.Same(window.model.Components[0], Ui.Field<Component>(editor, "activeCluster"));
            // The opened editor has nine tab pages.
            Assert.Equal(9, Ui.Field<TabControl>(editor, "tbCC").TabPages.Count);
        }
        finally
        {
            editor.Close();
        }
    }
}
