using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ModelTests
{
    [Fact]
    public void AddNewCC_component_takes_and_drops_design_solutions()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        DesignSpace a = new DesignSpace("A"), b = new DesignSpace("B");
        cc.AddDS(a);
        cc.AddDS(b);
        cc.DeleteDS(a);
        Assert.Same(cc, m.Components[0]);
        Assert.Equal(new[] { b }, cc.arrayDS);
        cc.DeleteDS(0);
        Assert.Empty(cc.arrayDS);
    }

    [Fact]
    public void A_tree_gives_no_visible_parent_FR_above_an_FR_of_the_top_DS()
    {
        DiagramRegion tree = new DiagramRegion("Tree");
        DesignSpace fr = new DesignSpace("Deliver");
        tree.AddDRusesFR(fr);
        Ui.Link(tree, tree.arrayDRusesDS[0], fr, DRConnectionType.ifrconnection);
        Assert.Null(tree.getVisibleParanetFR(fr));
    }

    [Fact]
    public void Deleting_the_copies_of_a_connection_also_deletes_the_connections_the_copy_links()
    {
        DiagramRegion tree = new DiagramRegion("Tree");
        DesignSpace top = tree.arrayDRusesDS[0], fr = new DesignSpace("Deliver"), ds = new DesignSpace("Piston");
        ParameterMap model = new ParameterMap(top.ID, "DR map");
        ParameterMap copy = Ui.Link(tree, top, fr, DRConnectionType.CON);
        ParameterMap linked = Ui.Link(tree, fr, ds, DRConnectionType.isbconnection);
        ParameterMap other = Ui.Link(tree, ds, top, DRConnectionType.VER);
        copy.modelID = model.ID;
        copy.iibID = linked.ID;

        tree.DeleteUsedPMmodelID(model);

        Assert.Equal(new[] { other }, tree.arrayDRconnections);
    }

    [Fact]
    public void ReadCSV_sets_the_same_named_parameters()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        File.WriteAllText(path, "Mass;Length\n12,5;3\n");
        DesignSpace ds = new DesignSpace("Read");
        ds.RealizationPath = path;
        ds.AddParameter(new CCParameter("Length", "real", null));
        ds.AddParameter(new CCParameter("Mass", "real", null));
        Assert.True(Ui.NewModel().ReadCSV(ds));
        Assert.Equal("3", ds.arrayParameters[0].GetStringValue());
        Assert.Equal("12,5", ds.arrayParameters[1].GetStringValue());
        File.Delete(path);
    }

    [Fact]
    public void ExecuteParameterMap_evaluates_the_formula_through_Excel_into_the_parent_parameter()
    {
        Model m = Ui.NewModel();
        Component cc = new Component("Beam");
        DesignSpace ds = Ui.AddBeamSection(cc);
        CCParameter a = ds.arrayParameters[0], area = ds.arrayParameters[2];
        m.InstanceComponents = new[] { cc };
        Assert.True(m.startExcel());
        m.ExecuteParameterMap(ds.arrayParameterMaps[0]);
        Assert.Equal("6", area.GetStringValue());
        Assert.Equal("2", a.GetStringValue());
    }
}
