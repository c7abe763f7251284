/*
 * Event handlers of the editCC form that edit the design solutions of activeCluster: the IF, IA,
 * CS, CI and DS ones, plus DR membership. Most handlers follow one path: take the first selected
 * index of a list view, use it directly as an index into the matching activeCluster array, open a
 * modal dialog, write the result back on OK, then call the tab's Refresh method to rebuild the
 * view. Because of this, each list view's rows must stay in the same order as the array behind it.
 * Parameters are deleted through model.DeleteParameter one by one, before the owning design
 * solution is removed from activeCluster. Selecting an IF or IA adds a Type parameter when none
 * exists.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class editCC : Form
    {
        #region Delete

        /// <summary>
        /// Removes the selected parameter of the selected IF after a Yes confirmation. A parameter
        /// named Type is refused with a message. RefreshIFTab runs whenever both list views have a
        /// selection, so it also runs after No or after the refusal.
        /// </summary>
        private void bnDeleteIFParameter_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                // Only the first selected row counts when several are selected; the same holds for
                // every handler below.
                int ifIndex = lvInterface.SelectedIndices[0];
                if (lvIFParameters.SelectedItems != null && lvIFParameters.SelectedItems.Count > 0)
                {
                    int index = lvIFParameters.SelectedIndices[0];

                    // The "Type" parameter cannot be removed. lvInterface_SelectedIndexChanged would
                    // recreate it anyway the next time the interface is shown.
                    if (activeCluster.arrayIFDS[ifIndex].arrayParameters[index].GetName() == "Type")
                    {
                        MessageBox.Show("Not possible to remove Type-parameter for IF", "Not possible to remove", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayIFDS[ifIndex].arrayParameters[index].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // The parameter object itself is handed to the model; the row index is
                            // used only to find it.
                            model.DeleteParameter(activeCluster.arrayIFDS[ifIndex].arrayParameters[index]);
                        }
                    }
                    RefreshIFTab();
                }
            }
        }

        #endregion

        #region IF

        /// <summary>
        /// Rebuilds lvIFParameters from the selected IF. Each row gets the name, the fixed text
        /// String, and Excel or - depending on model.MapExist. A parameter named Type is grayed and
        /// also shows its string value when that value is not null. For example, a mapped Width
        /// gives "Width | String | Excel", and a Type holding X gives a gray "Type | String | - |
        /// X".
        /// </summary>
        private void lvInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];

                gbIFParameters.Text = activeCluster.arrayIFDS[index].Name;

                // The old rows are cleared first so row i matches arrayParameters[i], which the
                // parameter handlers rely on when they index by lvIFParameters.SelectedIndices.
                lvIFParameters.Items.Clear();

                bool typeExists = false;
                for (int i = 0; i < activeCluster.arrayIFDS[index].arrayParameters.Length; i++)
                {
                    ListViewItem Item = new ListViewItem(activeCluster.arrayIFDS[index].arrayParameters[i].GetName());

                    Item.SubItems.Add("String");

                    if (model.MapExist(activeCluster.arrayIFDS[index].arrayParameters[i]))
                    {
                        Item.SubItems.Add("Excel");
                    }
                    else
                    {
                        Item.SubItems.Add("-");
                    }

                    if (activeCluster.arrayIFDS[index].arrayParameters[i].GetName() == "Type")
                    {
                        typeExists = true;
                        Item.ForeColor = Color.DarkGray;

                        // A null value adds no fourth column, so the row then has only three.
                        if (activeCluster.arrayIFDS[index].arrayParameters[i].GetStringValue() != null)
                        {
                            Item.SubItems.Add(activeCluster.arrayIFDS[index].arrayParameters[i].GetStringValue());
                        }
                    }

                    lvIFParameters.Items.Add(Item);
                }

                // Create parameter "Type"
                if (!typeExists)
                {
                    String name = "Type";
                    // Selecting an IF without a Type parameter changes the model: a Type parameter
                    // with value "" is appended to it.
                    CCParameter typeCCP = new CCParameter(name);
                    typeCCP.SetValue("");
                    activeCluster.arrayIFDS[index].AddParameter(typeCCP);

                    // This row is built by hand rather than from typeCCP: its map column is empty
                    // and its value column shows the fixed text Straight Connection.
                    ListViewItem Item = new ListViewItem(name);

                    Item.ForeColor = Color.DarkGray;

                    Item.SubItems.Add("String");
                    Item.SubItems.Add("");
                    Item.SubItems.Add("Straight Connection");

                    lvIFParameters.Items.Add(Item);
                }
            }
        }

        /// <summary>
        /// Lets the user edit the map of the selected IF parameter in the Rule dialog. On OK the
        /// map from getMap is stored through model.SetMap together with the owning design solution.
        /// The tab is refreshed in either case.
        /// </summary>
        private void bnEditIFMap_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];
                if (lvIFParameters.SelectedItems != null && lvIFParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvIFParameters.SelectedIndices[0];

                    Rule ruleWindow = new Rule(model, activeCluster, activeCluster.arrayIFDS[index].arrayParameters[parameterIndex]);
                    if (ruleWindow.ShowDialog() == DialogResult.OK)
                    {
                        // The design solution is looked up again by the same index once the dialog
                        // has closed.
                        DesignSolution ds = activeCluster.arrayIFDS[index];
                        model.SetMap(ds, ds.arrayParameters[parameterIndex], ruleWindow.getMap());
                    }

                    RefreshIFTab();
                }
            }
        }

        #endregion

        private void treeAvailableCCInterfaces_DoubleClick(object sender, EventArgs e)
        {

        }

        private void bnNewInteractionParameter_Click(object sender, EventArgs e)
        {

        }

        private void listView16_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any selection change, including deselection, rebuilds the IA parameters tab.
        /// </summary>
        private void lvUsedInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshIAParamtersTab();

        }

        private void bnEditIAMap_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits the name and global flag of the selected CS parameter in a NewVP dialog. The type
        /// combo is locked and the global box is prefilled from isGlobal. On OK, OutData[0] becomes
        /// the new name and the checkbox state becomes the global status.
        /// </summary>
        private void bnEditCSParameter_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int index = lvUsesCC.SelectedIndices[0];
                if (lvCSParameters.SelectedItems != null && lvCSParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvCSParameters.SelectedIndices[0];

                    NewVP parameterDialog = new NewVP("Edit Composition Element");
                    parameterDialog.cbType.Enabled = false;
                    parameterDialog.cbGlobalParameter.Enabled = true;

                    parameterDialog.cbGlobalParameter.Checked = activeCluster.arrayCSDS[index].arrayParameters[parameterIndex].isGlobal();

                    parameterDialog.tbName.Text = activeCluster.arrayCSDS[index].arrayParameters[parameterIndex].GetName();

                    if (parameterDialog.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayCSDS[index].arrayParameters[parameterIndex].SetName(parameterDialog.OutData[0]);
                        activeCluster.arrayCSDS[index].arrayParameters[parameterIndex].SetGlobalStatus(parameterDialog.cbGlobalParameter.Checked);
                        RefreshCSTab();
                    }

                    RefreshCSTab();
                }
            }
        }

        /// <summary>
        /// Removes the selected CS parameter after confirmation. Unlike the IF and IA versions, no
        /// parameter name is protected here.
        /// </summary>
        private void bnDeleteCSParameter_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int csIndex = lvUsesCC.SelectedIndices[0];
                if (lvCSParameters.SelectedItems != null && lvCSParameters.SelectedItems.Count > 0)
                {
                    int index = lvCSParameters.SelectedIndices[0];

                    if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayCSDS[csIndex].arrayParameters[index].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        model.DeleteParameter(activeCluster.arrayCSDS[csIndex].arrayParameters[index]);
                    }

                    RefreshCSTab();
                }
            }
        }

        /// <summary>
        /// Removes the selected CI design solution after confirmation. Each of its parameters goes
        /// through model.DeleteParameter first, then DeleteCI removes it from the cluster. The list
        /// row at the same index is then removed so the rows stay aligned with arrayCIDS.
        /// </summary>
        private void bnDeleteCIset_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
            {
                int index = lvCI.SelectedIndices[0];
                // The parameter array and name are read before the dialog, while index still
                // points at this CI.
                CCParameter[] theCCParameters = activeCluster.arrayCIDS[index].arrayParameters;
                String ciName = activeCluster.arrayCIDS[index].Name;
                
                if (MessageBox.Show("Are you sure that you want to remove design solution " + ciName + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    for (int i = 0; i < theCCParameters.Length; i++)
                    {
                        model.DeleteParameter(theCCParameters[i]);
                    }

                    activeCluster.DeleteCI(index);
                    // The row is removed by the same index as the array entry, so later selections
                    // map to the right CI.
                    lvCI.Items.RemoveAt(index);
                    RefreshCITab();
                }
            }
        }

        /// <summary>
        /// When focus leaves lvCI with nothing selected, the parameter list is emptied so it does
        /// not keep showing a CI that is no longer selected.
        /// </summary>
        private void lvCI_Leave(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems == null || lvCI.SelectedItems.Count < 1)
            {
                lvParameterSetCI.Items.Clear();
            }
        }

        /// <summary>
        /// Same map editing as the IF version, applied to the selected CS parameter. The result
        /// goes through model.SetMap, and RefreshCSTab runs whether or not OK was pressed.
        /// </summary>
        private void bnEditCSParameterMap_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int index = lvUsesCC.SelectedIndices[0];
                if (lvCSParameters.SelectedItems != null && lvCSParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvCSParameters.SelectedIndices[0];

                    Rule ruleWindow = new Rule(model, activeCluster, activeCluster.arrayCSDS[index].arrayParameters[parameterIndex]);
                    if (ruleWindow.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ds = activeCluster.arrayCSDS[index];
                        model.SetMap(ds, ds.arrayParameters[parameterIndex], ruleWindow.getMap());
                    }

                    RefreshCSTab();
                }
            }
        }

        private void treeAvailableCCs_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every keystroke. It sets the window title and renames each DR's top design
        /// solution to the typed text; for example, typing Pump gives the title "Edit CC: Pump".
        /// </summary>
        private void bnName_TextChanged(object sender, EventArgs e)
        {
            this.Text = "Edit CC: " + bnName.Text;

            // Change the name of the root component
            foreach (DesignRepresentation dr in activeCluster.arrayDR)
            {
                // Only the first entry of arrayDRusesDS is checked for DRtop. The Length test
                // skips DRs whose array is empty, where index 0 would throw.
                if (dr.arrayDRusesDS.Length > 0 && dr.arrayDRusesDS[0].DRtop == true)
                {
                    dr.arrayDRusesDS[0].Name = bnName.Text;
                }
            }
        }

        private void editCC_Load(object sender, EventArgs e)
        {
            // Double buffering
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region IA

        /// <summary>
        /// Creates a new IA design solution named from the dialog's OutData, appends it to the
        /// cluster with AddIADS, then redraws the IA tab.
        /// </summary>
        private void bnNewIA_Click(object sender, EventArgs e)
        {
            NameDialog nameDialog = new NameDialog("New DS");
            if (nameDialog.ShowDialog() == DialogResult.OK)
            {
                // Guid.Empty is the CSID (not a CE); the constructor gives the interaction its
                // own new ID, as for every other kind.
                DesignSolution newDS = new DesignSolution(nameDialog.OutData, Guid.Empty);
                activeCluster.AddIADS(newDS);
                RefreshIADSTab();
            }
        }

        /// <summary>
        /// Adds a parameter to the selected IA. The type combo is locked, so only the name from
        /// OutData[0] is used, and the new parameter gets no value set here.
        /// </summary>
        private void bnNewIADSparameter_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];

                NewVP parameterDialog = new NewVP("New Parameter");
                parameterDialog.cbType.Enabled = false;

                if (parameterDialog.ShowDialog() == DialogResult.OK)
                {
                    CCParameter newParameter = new CCParameter(parameterDialog.OutData[0]);
                    activeCluster.arrayIADS[index].AddParameter(newParameter);
                    RefreshIADSTab();
                }
            }
        }

        /// <summary>
        /// When the selected IA parameter is named Type, this enables the IA type controls and
        /// selects the combo entry whose text equals the parameter's value. Any other parameter
        /// disables them.
        /// </summary>
        private void lvIADSParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                if (lvIADSParameters.SelectedItems != null && lvIADSParameters.SelectedItems.Count > 0)
                {
                    if (activeCluster.arrayIADS[index].arrayParameters[lvIADSParameters.SelectedIndices[0]].GetName() == "Type")
                    {
                        cbIAType.Enabled = true;
                        bnAddIAtype.Enabled = true;

                        int i = 0;
                        // The loop does not stop at a match, so with duplicate entries the last
                        // match wins. With no match, SelectedIndex keeps whatever it held before.
                        foreach (var typeItem in cbIAType.Items)
                        {
                            // The comparison is string Equals on the item text, so the value must
                            // be the exact same text; case differs means no match.
                            if (typeItem.ToString().Equals(activeCluster.arrayIADS[index].arrayParameters[lvIADSParameters.SelectedIndices[0]].GetValue()))
                            {
                                cbIAType.SelectedIndex = i;
                            }

                            i++;
                        }
                    }
                    else
                    {
                        cbIAType.Enabled = false;
                        bnAddIAtype.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds lvIADSParameters from the selected IA, as the IF version does, but with an
        /// extra empty column. Here the map status sits in the fourth column and a Type value in
        /// the fifth. It then copies the IAMultiple and IAExternal flags into their checkboxes.
        /// </summary>
        private void lvIADS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];

                gbIADSParameters.Text = activeCluster.arrayIADS[index].Name;

                lvIADSParameters.Items.Clear();

                bool typeExists = false;
                for (int i = 0; i < activeCluster.arrayIADS[index].arrayParameters.Length; i++)
                {
                    ListViewItem Item = new ListViewItem(activeCluster.arrayIADS[index].arrayParameters[i].GetName());

                    Item.SubItems.Add("String");
                    Item.SubItems.Add("");

                    if (model.MapExist(activeCluster.arrayIADS[index].arrayParameters[i]))
                    {
                        Item.SubItems.Add("Excel");
                    }
                    else
                    {
                        Item.SubItems.Add("-");
                    }

                    if (activeCluster.arrayIADS[index].arrayParameters[i].GetName() == "Type")
                    {
                        Item.ForeColor = Color.DarkGray;
                        typeExists = true;

                        if (activeCluster.arrayIADS[index].arrayParameters[i].GetStringValue() != null)
                        {
                            Item.SubItems.Add(activeCluster.arrayIADS[index].arrayParameters[i].GetStringValue());
                        }
                    }

                    lvIADSParameters.Items.Add(Item);
                }

                // Create parameter "Type"
                if (!typeExists)
                {
                    String name = "Type";
                    CCParameter typeCCP = new CCParameter(name);
                    typeCCP.SetValue("");
                    // As with IF, selecting an IA without a Type parameter adds one with value ""
                    // to the model.
                    activeCluster.arrayIADS[index].AddParameter(typeCCP);

                    ListViewItem Item = new ListViewItem(name);

                    Item.ForeColor = Color.DarkGray;

                    Item.SubItems.Add("String");
                    Item.SubItems.Add("");
                    Item.SubItems.Add("Straight Connection");

                    lvIADSParameters.Items.Add(Item);
                }

                // Also edit
                cbMultipleIA.Checked = activeCluster.arrayIADS[index].IAMultiple;
                // The flags are loaded after the parameter rows, from the same index.
                cbExternalIA.Checked = activeCluster.arrayIADS[index].IAExternal;
            }
            else
            {
                // A ListView raises SelectedIndexChanged on deselection too, so this branch also
                // runs briefly when the selection moves from one row to another.
                lvIADSParameters.Items.Clear();
                cbMultipleIA.Checked = false;
                cbExternalIA.Checked = false;
            }
        }

        #endregion

        /// <summary>
        /// Map editing for the selected IA parameter. The result is stored with model.SetMap on OK,
        /// and the IA tab is rebuilt either way.
        /// </summary>
        private void bnEditIADSmap_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                if (lvIADSParameters.SelectedItems != null && lvIADSParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvIADSParameters.SelectedIndices[0];

                    Rule ruleWindow = new Rule(model, activeCluster, activeCluster.arrayIADS[index].arrayParameters[parameterIndex]);
                    if (ruleWindow.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ds = activeCluster.arrayIADS[index];
                        model.SetMap(ds, ds.arrayParameters[parameterIndex], ruleWindow.getMap());
                    }

                    RefreshIADSTab();
                }
            }
        }

        private void cbCCtype_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label22_Click(object sender, EventArgs e)
        {

        }

        #region editCI

        /// <summary>
        /// Renames the selected CI. The guard returns early when nothing is selected. The dialog
        /// starts with the current name, the new name is read from tbName.Text, and Cancel leaves
        /// the name unchanged without a refresh.
        /// </summary>
        private void bnEditCIset_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedIndices.Count == 0)
            {
                return;
            }

            int selectedIndex = lvCI.SelectedIndices[0];

            NameDialog nameDialog = new NameDialog("Edit Control Interface Name");
            nameDialog.tbName.Text = activeCluster.arrayCIDS[selectedIndex].Name;

            if (nameDialog.ShowDialog() == DialogResult.OK)
            {
                activeCluster.arrayCIDS[selectedIndex].Name = nameDialog.tbName.Text;
                RefreshCITab();
            }
        }

        /// <summary>
        /// Same rename pattern for the selected IF, followed by RefreshIFTab.
        /// </summary>
        private void bnRenameIF_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedIndices.Count == 0)
                return;

            int selectedIndex = lvInterface.SelectedIndices[0];

            NameDialog nameDialog = new NameDialog("Edit Interface Name");
            nameDialog.tbName.Text = activeCluster.arrayIFDS[selectedIndex].Name;

            if (nameDialog.ShowDialog() == DialogResult.OK)
            {
                activeCluster.arrayIFDS[selectedIndex].Name = nameDialog.tbName.Text;
                RefreshIFTab();
            }
        }

        /// <summary>
        /// Same rename pattern for the selected IA, followed by RefreshIADSTab.
        /// </summary>
        private void bnRenameInterface_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedIndices.Count == 0)
                return;

            int selectedIndex = lvIADS.SelectedIndices[0];

            NameDialog nameDialog = new NameDialog("Edit Interaction Name");
            nameDialog.tbName.Text = activeCluster.arrayIADS[selectedIndex].Name;

            if (nameDialog.ShowDialog() == DialogResult.OK)
            {
                activeCluster.arrayIADS[selectedIndex].Name = nameDialog.tbName.Text;
                RefreshIADSTab();
            }
        }

        /// <summary>
        /// Same rename pattern for the selected DS, followed by RefreshDSTab.
        /// </summary>
        private void bnEditDSname_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedIndices.Count == 0)
                return;

            int selectedIndex = lvDS.SelectedIndices[0];

            NameDialog nameDialog = new NameDialog("Edit Design Solution Name");
            nameDialog.tbName.Text = activeCluster.arrayDS[selectedIndex].Name;

            if (nameDialog.ShowDialog() == DialogResult.OK)
            {
                activeCluster.arrayDS[selectedIndex].Name = nameDialog.tbName.Text;
                RefreshDSTab();
            }

        }

        /// <summary>
        /// Edits four attributes of the selected CI parameter: name, output, global and reset. Each
        /// checkbox is prefilled from the parameter and enabled. On OK they are written back in
        /// that order, and the CI tab is refreshed in any case.
        /// </summary>
        private void bnEditCIParaName_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
            {
                int index = lvCI.SelectedIndices[0];
                if (lvParameterSetCI.SelectedItems != null && lvParameterSetCI.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSetCI.SelectedIndices[0];

                    NameDialog nameDialog = new NameDialog("Edit Parameter Name");
                    nameDialog.cbOutputParameter.Enabled = true;
                    nameDialog.tbName.Text = activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].GetName();
                    nameDialog.cbOutputParameter.Checked = activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].isOutputParameter();
                    nameDialog.cbGlobalParameter.Checked = activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].isGlobal();
                    nameDialog.cbGlobalParameter.Enabled = true;
                    nameDialog.cbReset.Checked = activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].isReseting();
                    nameDialog.cbReset.Enabled = true;

                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].SetName(nameDialog.tbName.Text);
                        activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].SetOutputParameter(nameDialog.cbOutputParameter.Checked);
                        activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].SetGlobalStatus(nameDialog.cbGlobalParameter.Checked);
                        activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].SetResetStatus(nameDialog.cbReset.Checked);
                    }

                    RefreshCITab();
                }
            }
        }

        /// <summary>
        /// Only the name is read back here; the output checkbox is enabled but its state is not
        /// written to the parameter.
        /// </summary>
        private void bnEditIAParaName_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                if (lvIADSParameters.SelectedItems != null && lvIADSParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvIADSParameters.SelectedIndices[0];

                    NameDialog nameDialog = new NameDialog("Edit Design Parameter Name");
                    nameDialog.cbOutputParameter.Enabled = true;
                    nameDialog.tbName.Text = activeCluster.arrayIADS[index].arrayParameters[parameterIndex].GetName();
                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayIADS[index].arrayParameters[parameterIndex].SetName(nameDialog.tbName.Text);
                    }

                    RefreshIADSTab();
                }
            }
        }

        /// <summary>
        /// Edits the name, output flag and global flag of the selected IF parameter. Renaming the
        /// Type parameter is allowed here. The next selection of this IF then finds no parameter
        /// named Type and appends a new empty one.
        /// </summary>
        private void bnEditIFParaName_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];
                if (lvIFParameters.SelectedItems != null && lvIFParameters.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvIFParameters.SelectedIndices[0];

                    NameDialog nameDialog = new NameDialog("Edit Design Parameter Name");
                    nameDialog.tbName.Text = activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].GetName();
                    nameDialog.cbOutputParameter.Checked = activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].isOutputParameter();
                    nameDialog.cbGlobalParameter.Checked = activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].isGlobal();
                    nameDialog.cbGlobalParameter.Enabled = true;
                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].SetName(nameDialog.tbName.Text);
                        activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].SetOutputParameter(nameDialog.cbOutputParameter.Checked);
                        activeCluster.arrayIFDS[index].arrayParameters[parameterIndex].SetGlobalStatus(nameDialog.cbGlobalParameter.Checked);
                    }

                    RefreshIFTab();
                }
            }
        }
        /// <summary>
        /// Edits only the name and output flag of the selected DS parameter. The tab is rebuilt
        /// afterwards whether or not OK was pressed.
        /// </summary>
        private void bnEditDSParaName_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                if (lvParameterSet.SelectedItems != null && lvParameterSet.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSet.SelectedIndices[0];

                    NameDialog nameDialog = new NameDialog("Edit Design Parameter Name");
                    nameDialog.tbName.Text = activeCluster.arrayDS[index].arrayParameters[parameterIndex].GetName();
                    nameDialog.cbOutputParameter.Checked = activeCluster.arrayDS[index].arrayParameters[parameterIndex].isOutputParameter();
                    nameDialog.cbOutputParameter.Enabled = true;
                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayDS[index].arrayParameters[parameterIndex].SetName(nameDialog.tbName.Text);
                        activeCluster.arrayDS[index].arrayParameters[parameterIndex].SetOutputParameter(nameDialog.cbOutputParameter.Checked);
                    }

                    RefreshDSTab();
                }
            }
        }
        #endregion

        private void tbIAOlder_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the selected IA parameter after confirmation. The Type parameter is refused with
        /// a message, and the tab is rebuilt in every case.
        /// </summary>
        private void bnDeleteIAParameter_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int iaIndex = lvIADS.SelectedIndices[0];
                if (lvIADSParameters.SelectedItems != null && lvIADSParameters.SelectedItems.Count > 0)
                {
                    int index = lvIADSParameters.SelectedIndices[0];

                    if (activeCluster.arrayIADS[iaIndex].arrayParameters[index].GetName() == "Type")
                    {
                        MessageBox.Show("Not possible to delete Type-parameter for IA", "Not possible?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayIADS[iaIndex].arrayParameters[index].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            model.DeleteParameter(activeCluster.arrayIADS[iaIndex].arrayParameters[index]);
                        }
                    }
                    RefreshIADSTab();
                }
            }
        }

        #region Delete IF & IA & CS
        /// <summary>
        /// Removes the selected IF unless isUsedinDR finds it in any DR. Otherwise, after
        /// confirmation, its parameters are deleted through the model, the IF is removed from the
        /// cluster, and the matching row is removed by the same index.
        /// </summary>
        private void bnDeleteIF_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];
                if (isUsedinDR(activeCluster.arrayIFDS[index]))
                {
                    MessageBox.Show("Cannot remove this IF, since it's used in DR!", "Composition used!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    String ifName = activeCluster.arrayIFDS[index].Name;
                    if (MessageBox.Show("Are you sure that you want to remove Interface " + ifName + "?", "Remove Interface?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        CCParameter[] theCCParameters = activeCluster.arrayIFDS[index].arrayParameters;
                        for (int i = 0; i < theCCParameters.Length; i++)
                        {
                            model.DeleteParameter(theCCParameters[i]);
                        }

                        activeCluster.DeleteIF(index);
                        lvInterface.Items.RemoveAt(index);
                        RefreshIFTab();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected IA after confirmation. No DR usage check is made before its
        /// parameters and the IA itself are deleted.
        /// </summary>
        private void bnDeleteIA_Click(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                CCParameter[] theCCParameters = activeCluster.arrayIADS[index].arrayParameters;
                String name = activeCluster.arrayIADS[index].Name;

                if (MessageBox.Show("Are you sure that you want to remove Interaction " + name + "?", "Remove Interaction?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    for (int i = 0; i < theCCParameters.Length; i++)
                    {
                        model.DeleteParameter(theCCParameters[i]);
                    }

                    activeCluster.DeleteIA(index);
                    lvIADS.Items.RemoveAt(index);
                    RefreshIADSTab();
                }
            }
        }

        /// <summary>
        /// Removes the selected CS unless a DR lists it in arrayDRusesDS, matching by ID. Only that
        /// array is scanned, not the FR or C arrays that isUsedinDR checks.
        /// </summary>
        private void bnDeleteCS_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int index = lvUsesCC.SelectedIndices[0];
                {
                    bool compositionUsed = false;
                    foreach (DesignRepresentation dr in activeCluster.arrayDR)
                    {
                        foreach (DesignSolution dr_ds in dr.arrayDRusesDS)
                        {
                            if (dr_ds.ID == activeCluster.arrayCSDS[index].ID)
                            {
                                // The flag makes sure only one message appears, naming the first
                                // DR found; the scan still runs to the end before the return.
                                if (!compositionUsed)
                                {
                                    MessageBox.Show("Cannot remove this Composition, since it's used in DR: " + dr.Name + "!", "Composition used!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    compositionUsed = true;
                                }
                            }
                        }
                    }

                    if (compositionUsed)
                        return;
                }

                String name = activeCluster.arrayCSDS[index].Name;

                if (MessageBox.Show("Are you sure that you want to remove this Composition " + name + "?", "Remove Composition?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    CCParameter[] theCCParameters = activeCluster.arrayCSDS[index].arrayParameters;
                    for (int i = 0; i < theCCParameters.Length; i++)
                    {
                        model.DeleteParameter(theCCParameters[i]);
                    }

                    activeCluster.DeleteCS(index);
                    // Here the whole list view is cleared, rather than one row removed as for IF,
                    // IA and CI, before RefreshCSTab runs.
                    lvUsesCC.Clear();
                    RefreshCSTab();
                }
            }
        }

        /// <summary>
        /// Returns true if any DR of the cluster lists a design solution with the same ID as ds in
        /// arrayDRusesDS, arrayDRusesFR or arrayDRusesC. IDs are compared rather than references,
        /// so a separate object with the same ID also counts as used. With no DRs, the result is
        /// false.
        /// </summary>
        private bool isUsedinDR(DesignSolution ds)
        {
            foreach (DesignRepresentation dr in activeCluster.arrayDR)
            {
                foreach (DesignSolution usedDS in dr.arrayDRusesDS)
                {
                    if (usedDS.ID == ds.ID)
                    {
                        return true;
                    }
                }

                foreach (DesignSolution ds_fr in dr.arrayDRusesFR)
                {
                    if (ds_fr.ID == ds.ID)
                    {
                        return true;
                    }
                }

                foreach (DesignSolution usedC in dr.arrayDRusesC)
                {
                    if (usedC.ID == ds.ID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region CC - CS

        /// <summary>
        /// Opens the Rule dialog for the composition parameter of the selected CS and, on OK,
        /// stores the map in CompositionRuleMap instead of going through model.SetMap. The first
        /// time, a parameter is created and attached before the dialog opens, so it stays even
        /// after Cancel.
        /// </summary>
        private void bnEditCompositionRule_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int index = lvUsesCC.SelectedIndices[0];
                {
                    if (activeCluster.arrayCSDS[index].CompositionParameter == null)
                    {
                        // The name ends with a trailing space, and code that looks the parameter
                        // up by name must match that exactly.
                        CCParameter compositionCCP = new CCParameter("Composition Configuration Parameter ");
                        activeCluster.arrayCSDS[index].CompositionParameter = compositionCCP;

                        Rule ruleWindow = new Rule(model, activeCluster, activeCluster.arrayCSDS[index].CompositionParameter);
                        if (ruleWindow.ShowDialog() == DialogResult.OK)
                        {
                            activeCluster.arrayCSDS[index].CompositionRuleMap = ruleWindow.getMap();
                        }

                    }
                    else
                    {
                        Rule ruleWindow = new Rule(model, activeCluster, activeCluster.arrayCSDS[index].CompositionParameter);
                        if (ruleWindow.ShowDialog() == DialogResult.OK)
                        {
                            activeCluster.arrayCSDS[index].CompositionRuleMap = ruleWindow.getMap();
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Adds a design solution chosen in the dialog to the selected DR. Its start position is
        /// 100 minus the current translation; for example, translateDR_X = 40 gives posX = 60. Any
        /// fraction is truncated by the int cast.
        /// </summary>
        private void bnDSnew_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int drIndex = lvDR.SelectedIndices[0];

                NameDialog nameDialog = new NameDialog("Get DS", activeCluster);
                if (nameDialog.ShowDialog() == DialogResult.OK)
                {
                    // SelectedIndex -1 means nothing was picked in cbDS, and indexing
                    // arraySelectableDS with it would throw.
                    if (nameDialog.cbDS.SelectedIndex != -1)
                    {
                        DesignSolution ds = nameDialog.arraySelectableDS[nameDialog.cbDS.SelectedIndex];
                        activeCluster.arrayDR[drIndex].AddDRusesDS(ds);
                        ds.posX = 100 - (int)translateDR_X;
                        ds.posY = 100 - (int)translateDR_Y;
                    }
                }

            }
            // The panel is repainted even when no DR was selected or the dialog was cancelled.
            bufferedPanel.Refresh();

        }

    }
}
