/*
 * Checks single model pieces outside the full job flow: design-solution lists of a component, tree
 * queries and connection deletion in a DiagramRegion, reading a CSV, evaluating a map through
 * Excel, finding composition parameters, copying a design space, and reading numbers regardless of
 * culture. Each test builds its own small objects and asserts on the result of one call.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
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
        // DeleteDS works both by instance here and by index further down.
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
        // The FR's only parent is the top DS, so there is no FR above it.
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
        // copy points to model through modelID and to linked through iibID; deleting model's uses
        // removes copy and linked but leaves other.
        copy.modelID = model.ID;
        copy.iibID = linked.ID;

        tree.DeleteUsedPMmodelID(model);

        Assert.Equal(new[] { other }, tree.arrayDRconnections);
    }

    [Fact]
    public void ReadCSV_sets_the_same_named_parameters()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        // Columns match by name, not position: Mass comes first in the file but second in the
        // space, and the comma in "12,5" is kept as text.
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
        // startExcel is called first and must return true.
        Assert.True(m.startExcel());
        m.ExecuteParameterMap(ds.arrayParameterMaps[0]);
        // The map writes area while its input a keeps 2.
        Assert.Equal("6", area.GetStringValue());
        Assert.Equal("2", a.GetStringValue());
    }

    //The CS parameters of every component that composes the given one, and a CS's own
    //composition parameter, are found among the design components
    [Fact]
    public void CS_parameters_are_found_in_every_composing_component_and_the_composition_parameter_by_ID()
    {
        Model m = Ui.NewModel();
        Component wheel = m.AddNewCC("Wheel"), car = m.AddNewCC("Car"), bike = m.AddNewCC("Bike");
        DesignSpace carWheels = new DesignSpace("Wheels", wheel.GetID()), bikeWheels = new DesignSpace("Wheels", wheel.GetID());
        carWheels.AddParameter(new CCParameter("Size", "real", "17"));
        bikeWheels.AddParameter(new CCParameter("Size", "real", "26"));
        car.AddCSDS(carWheels);
        bike.AddCSDS(bikeWheels);

        // Both composing components are searched, Car first and then Bike, in the order they were
        // added.
        Assert.Equal(new[] { "17", "26" }, Array.ConvertAll(m.findAllPossibleCSParameters(wheel), p => p.GetStringValue()));
        Assert.Same(bikeWheels.CompositionParameter, m.GetParameter(bikeWheels.CompositionParameter.GetID()));
    }

    //A copy keeps the alternative values that its selection points into
    [Fact]
    public void A_copied_design_space_keeps_the_selected_alternative_of_a_parameter()
    {
        CCParameter material = new CCParameter("Material", "text", "wood");
        material.AddValue("steel");
        material.AddValue("wood");
        // Selection is an index into the alternatives; the copy must keep the array and the index
        // together so that they still resolve to wood.
        material.selectVPV(1);
        DesignSpace body = new DesignSpace("Body");
        body.AddParameter(material);

        CCParameter copy = new DesignSpace(body, true).arrayParameters[0];

        Assert.Equal("wood", copy.GetArray()[copy.getSelection()]);
    }

    //Under a culture with a decimal comma, a value written with a dot keeps its fraction
    [Fact]
    public void getPercentofTopSum_reads_a_decimal_value_under_a_comma_culture()
    {
        CultureInfo old = Thread.CurrentThread.CurrentCulture;
        // de-DE uses a decimal comma, so parsing "12.5" with the current culture would lose the
        // point.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            CCParameter part = new CCParameter("Mass", "real", "12.5"), total = new CCParameter("Mass", "real", "200");
            total.SetResetStatus(true);
            DesignSpace sum = new DesignSpace("Sum");
            sum.AddParameter(total);
            DiagramRegion tree = new DiagramRegion("Tree");
            tree.AddDRusesDS(new DesignSpace("Body"));

            // 12.5 out of a top sum of 200 is 6.25 percent.
            Assert.Equal(6.25, tree.getPercentofTopSum(part, new[] { sum }));
        }
        finally
        {
            // Restoring the culture keeps later tests on this thread unaffected.
            Thread.CurrentThread.CurrentCulture = old;
        }
    }
}
