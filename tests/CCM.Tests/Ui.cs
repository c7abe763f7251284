using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one WinForms driver, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    //A model as the main window makes it: empty component arrays
    public static Model NewModel()
    {
        Model m = new Model(new RichTextBox(), new ToolStripStatusLabel(), new TreeView());
        m.Components = new Component[0];
        m.InstanceComponents = new Component[0];
        m.SetiCCs = new Component[0][];
        return m;
    }

    /// <summary>
    /// Runs trigger; the first modal dialog of type T that it opens is handed to answer, which
    /// fills it and closes it (e.g. with its OK button).
    /// </summary>
    public static void Answer<T>(Action<T> answer, Action trigger) where T : Form
    {
        bool answered = false;
        EventHandler idle = null;
        idle = delegate
        {
            foreach (Form f in Application.OpenForms)
                if (!answered && f is T && f.Modal && f.Visible)
                {
                    answered = true;
                    answer((T)f);
                    return;
                }
        };
        Application.Idle += idle;
        try
        {
            trigger();
        }
        finally
        {
            Application.Idle -= idle;
        }
        Assert.True(answered, "no " + typeof(T).Name + " was opened");
    }

    //A private field of a form, e.g. one of its controls
    public static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    //Shows the tab page that holds the button, then clicks it
    public static void Click(Form form, string button)
    {
        Button b = Field<Button>(form, button);
        for (Control c = b; c != null; c = c.Parent)
            if (c is TabPage)
                ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        b.PerformClick();
    }

    //The editor as the main window opens it, shown
    public static CCM_v102.editCC OpenEditor(Model m, Component cc)
    {
        CCM_v102.editCC editor = new CCM_v102.editCC(cc, m, new Form());
        editor.Show();
        return editor;
    }

    //Clicks the button and answers its NameDialog with the name and flags
    public static void Name(CCM_v102.editCC e, string button, string name, bool output = false, bool global = false, bool reset = false)
    {
        Answer<CCM_v102.NameDialog>(d =>
        {
            d.tbName.Text = name;
            d.cbOutputParameter.Checked = output;
            d.cbGlobalParameter.Checked = global;
            d.cbReset.Checked = reset;
            d.bnOK.PerformClick();
        }, () => Click(e, button));
    }

    //A connection of the given type from one item of the tree to another
    public static ParameterMap Link(DiagramRegion tree, DesignSpace from, DesignSpace to, DRConnectionType type)
    {
        ParameterMap map = new ParameterMap(from.ID, "DR map");
        map.SetTargetParameter(to.ID);
        map.DRconnection = type;
        tree.AddDRParameterMap(map);
        return map;
    }

    //Adds to cc a design solution "Section" whose map computes area = a * b (2 * 3); returns it
    public static DesignSpace AddBeamSection(Component cc)
    {
        DesignSpace ds = new DesignSpace("Section");
        CCParameter a = new CCParameter("a", "real", "2"), b = new CCParameter("b", "real", "3"), area = new CCParameter("area", "real", null);
        ds.AddParameter(a);
        ds.AddParameter(b);
        ds.AddParameter(area);
        ParameterMap map = new ParameterMap(area.GetID(), "area map");
        map.formula = "=B1*B2";
        map.arrayGuidSelectedParameters = new[] { a.GetID(), b.GetID() };
        ds.AddParameterMap(map);
        cc.AddDS(ds);
        return ds;
    }
}
