/*
 * Checks the editor's state on opening (nine tabs, DR as the sixth, the name box filled from the
 * component) and that New DS adds to both the component and lvDS.
 */
using System;
using System.Windows.Forms;
using CCM_v102;
using Xunit;

public class EditorTests
{
    [Fact]
    public void The_editor_opens_with_its_nine_tabs_and_DR_at_index_5()
    {
        Model m = Ui.NewModel();
        editCC editor = Ui.OpenEditor(m, m.AddNewCC("Pump"));
        TabControl tabs = Ui.Field<TabControl>(editor, "tbCC");
        Assert.Equal(9, tabs.TabCount);
        Assert.Equal("DR", tabs.TabPages[5].Text);
        Assert.Equal("Pump", Ui.Field<TextBox>(editor, "bnName").Text);
        editor.Close();
    }

    [Fact]
    public void New_DS_adds_a_design_solution_to_the_component_and_the_list()
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        editCC editor = Ui.OpenEditor(m, cc);
        // Ui.Name answers the name dialog that bnNewDS opens with Piston.
        Ui.Name(editor, "bnNewDS", "Piston");
        Assert.Equal("Piston", cc.arrayDS[0].Name);
        Assert.Equal("Piston", Ui.Field<ListView>(editor, "lvDS").Items[0].Text);
        editor.Close();
    }
}
