using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CCM_v102
{
    /// <summary>
    /// Editor of a parameter map: the user picks, in order, the parameters the formula uses and
    /// types the formula in Excel syntax, where B1..Bn are the picked parameters in that order (as
    /// Model.ExecuteParameterMap fills the sheet). Opened on a parameter that already has a map, it
    /// starts from that map.
    /// </summary>
    public partial class Rule : Form
    {
        private CCParameter parameter;
        private ParameterMap existingMap;
        //The parameters listed in lbParameters, in its order
        private CCParameter[] availableParameters;
        //The picked parameters: selectedIDs[i] is cell B(i+1)
        private List<Guid> selectedIDs = new List<Guid>();

        public Rule(Model m, Component c, CCParameter p)
        {
            InitializeComponent();
            parameter = p;
            this.Text = "Rule for " + p.GetName();
            availableParameters = (CCParameter[])m.getAllCCandGlobalParameters(c).Clone();
            foreach (CCParameter cp in availableParameters)
                lbParameters.Items.Add(cp.GetName());
            if (m.MapExist(p))
            {
                existingMap = m.GetMap(p);
                selectedIDs.AddRange(existingMap.arrayGuidSelectedParameters);
                tbFormula.Text = existingMap.formula;
            }
            RefreshSelected();
        }

        /// <summary>
        /// A map for the parameter (a copy of its existing map, if it has one) with the picked
        /// parameters and the formula; its direction writes the result back into the parameter.
        /// </summary>
        public ParameterMap getMap()
        {
            ParameterMap map = existingMap != null ? new ParameterMap(existingMap, false) : new ParameterMap(parameter.GetID(), parameter.GetName() + " Map");
            map.arrayGuidSelectedParameters = selectedIDs.ToArray();
            map.formula = tbFormula.Text;
            return map;
        }

        private void RefreshSelected()
        {
            lbSelected.Items.Clear();
            for (int i = 0; i < selectedIDs.Count; i++)
                foreach (CCParameter cp in availableParameters)
                    if (cp.GetID() == selectedIDs[i])
                        lbSelected.Items.Add("B" + (i + 1) + ": " + cp.GetName());
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            if (lbParameters.SelectedIndex >= 0)
            {
                selectedIDs.Add(availableParameters[lbParameters.SelectedIndex].GetID());
                RefreshSelected();
            }
        }

        private void lbParameters_DoubleClick(object sender, EventArgs e)
        {
            bnAdd_Click(sender, e);
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            if (lbSelected.SelectedIndex >= 0)
            {
                selectedIDs.RemoveAt(lbSelected.SelectedIndex);
                RefreshSelected();
            }
        }
    }
}
