using System;
using System.Windows.Forms;

namespace CCM_v102
{
    /// <summary>
    /// Asks for a name (NameDialog(title): OutData holds tbName's text after OK) or for one entry of
    /// a list (the other constructors: the caller reads cbDS.SelectedIndex). The check boxes start
    /// disabled; callers that edit a parameter enable and preset the ones that apply.
    /// </summary>
    public partial class NameDialog : Form
    {
        public string OutData;
        //The design spaces listed by NameDialog(string, Component), in the order of cbDS
        public DesignSpace[] arraySelectableDS = new DesignSpace[0];

        public NameDialog(string title)
        {
            InitializeComponent();
            this.Text = title;
            label2.Visible = cbDS.Visible = false;
        }

        /// <summary>
        /// Lists the elements of cc that the title asks for: "Get FR" requirements, "Get C"
        /// constraints, "Get IF" interfaces, "Get IA" interactions, "Get CE" composition elements,
        /// else ("Get DS") design solutions.
        /// </summary>
        public NameDialog(string title, Component cc)
        {
            InitializeComponent();
            this.Text = title;
            switch (title)
            {
                case "Get FR": arraySelectableDS = cc.arrayFR; break;
                case "Get C": arraySelectableDS = cc.arrayC; break;
                case "Get IF": arraySelectableDS = cc.arrayIFDS; break;
                case "Get IA": arraySelectableDS = cc.arrayIADS; break;
                case "Get CE": arraySelectableDS = cc.arrayCSDS; break;
                default: arraySelectableDS = cc.arrayDS; break;
            }
            string[] names = new string[arraySelectableDS.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = arraySelectableDS[i].Name;
            SetSelection(names);
        }

        public NameDialog(string title, Component[] ccs)
        {
            InitializeComponent();
            this.Text = title;
            string[] names = new string[ccs.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = ccs[i].GetName();
            SetSelection(names);
        }

        public NameDialog(string title, DiagramRegion[] drs)
        {
            InitializeComponent();
            this.Text = title;
            string[] names = new string[drs.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = drs[i].Name;
            SetSelection(names);
        }

        //Lists the names in cbDS, selects the first and hides the name box
        private void SetSelection(string[] names)
        {
            label1.Visible = tbName.Visible = false;
            cbDS.Items.AddRange(names);
            if (cbDS.Items.Count > 0)
                cbDS.SelectedIndex = 0;
        }

        /// <summary>
        /// bnOK's DialogResult closes the dialog with OK after this returns.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            OutData = tbName.Text;
        }
    }
}
