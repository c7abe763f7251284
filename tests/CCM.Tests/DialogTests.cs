/*
 * Checks three dialogs outside the component editor. It checks which design spaces NameDialog
 * offers for a given title, and how Rule turns picked parameters and a formula into a ParameterMap
 * and loads it back. It also checks that a modal NameDialog opened in code is filled and confirmed
 * through Ui.Answer.
 */
using System;
using System.Windows.Forms;
using CCM_v102;
using Xunit;

public class DialogTests
{
    [Fact]
    public void NameDialog_lists_the_elements_its_title_asks_for()
    {
        // The component holds one design solution, one requirement and one constraint, so each
        // title must pick out exactly its own kind and leave Piston out.
        Component cc = new Component("Pump");
        DesignSpace fr = new DesignSpace("Deliver"), c = new DesignSpace("Max size");
        cc.AddDS(new DesignSpace("Piston"));
        cc.AddFR(fr);
        cc.AddC(c);
        Assert.Equal(new[] { fr }, new NameDialog("Get FR", cc).arraySelectableDS);
        NameDialog dialog = new NameDialog("Get C", cc);
        Assert.Equal(new[] { c }, dialog.arraySelectableDS);
        Assert.Equal("Max size", dialog.cbDS.Text);
    }

    [Fact]
    public void Rule_getMap_maps_the_picked_parameters_in_order_onto_the_parameter()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Beam");
        DesignSpace ds = new DesignSpace("Section");
        CCParameter a = new CCParameter("a"), b = new CCParameter("b"), area = new CCParameter("area");
        ds.AddParameter(a);
        ds.AddParameter(b);
        ds.AddParameter(area);
        cc.AddDS(ds);
        Rule rule = new Rule(m, cc, area);
        // Showing the form makes its buttons visible; WinForms' PerformClick does nothing on a
        // button that cannot be selected.
        rule.Show();
        // Picked b first and a second, so b is B1 and a is B2, and the ID list keeps that order:
        // the formula B1/B2 reads b divided by a.
        foreach (CCParameter p in new[] { b, a })
        {
            rule.lbParameters.SelectedIndex = Array.IndexOf(m.getAllCCandGlobalParameters(cc), p);
            rule.bnAdd.PerformClick();
        }
        rule.tbFormula.Text = "=B1/B2";
        ParameterMap map = rule.getMap();
        rule.Close();
        Assert.Equal(area.GetID(), map.parentParameterID);
        Assert.Equal(new[] { b.GetID(), a.GetID() }, map.arrayGuidSelectedParameters);
        Assert.Equal("=B1/B2", map.formula);
        Assert.Equal(MapDirection.NONE, map.mapDirection);

        // Once the map is stored on the design space, a new Rule for the same parameter loads its
        // formula again.
        ds.AddParameterMap(map);
        Assert.Equal("=B1/B2", new Rule(m, cc, area).tbFormula.Text);
    }

    [Fact]
    public void A_modal_NameDialog_is_answered_by_the_test_hook()
    {
        string name = null;
        // The handler fills the name and presses OK on the dialog the action opens, so ShowDialog
        // returns OK and OutData carries the typed name.
        Ui.Answer<NameDialog>(d => { d.tbName.Text = "Piston"; d.bnOK.PerformClick(); }, () =>
        {
            NameDialog dialog = new NameDialog("New DS");
            if (dialog.ShowDialog() == DialogResult.OK)
                name = dialog.OutData;
        });
        Assert.Equal("Piston", name);
    }
}
