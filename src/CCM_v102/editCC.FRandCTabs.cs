/*
 * Event handlers of the cluster editor form for its requirement (FR), constraint (C), interface
 * and IA, design solution (DS) and design relation (DR) tabs. Most of them read the first selected
 * row of a list view, use that row number directly as an index into the matching array of
 * activeCluster (arrayFR, arrayC, arrayDS, arrayIADS, arrayIFDS or arrayDR), change that entry,
 * and then redraw the DR canvas (bufferedPanel) or rebuild a tab through a Refresh...Tab method.
 * This works only while each list keeps its rows in the same order as its cluster array. Input
 * comes from modal dialogs (NameDialog, NewVP, Rule, DSMatrix, the file dialog), and most changes
 * are applied only when the dialog returns OK. Parameter maps live in model and are queried with
 * MapExist and GetMap and written with SetMap, while DR handlers act on the current DR and place
 * new elements relative to the pan offsets translateDR_X and translateDR_Y.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CCM_v102
{
    public partial class editCC : Form
    {
        /// <summary>
        /// Left empty: a scroll event on the DR canvas causes no action here.
        /// </summary>
        void tbDR_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Moves the selected elements of the current DR to another DR chosen in a dialog. The
        /// parameter maps connected to the selection go first, then the selected DSs, FRs and
        /// constraints, each added to the target and deleted from the source. The target then
        /// checks its selected parameters. When a DR row is selected, the canvas is redrawn even if
        /// the dialog is cancelled.
        /// </summary>
        private void bnMove_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a row is selected in lvDR.
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                
                // The dialog is built from activeCluster.arrayDR, and its combo index is used as
                // an index into that array.
                NameDialog ND = new NameDialog("Select DR", activeCluster.arrayDR);
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    int DRtoChange = ND.cbDS.SelectedIndex;

                    // -1 means the dialog closed with OK but no DR was picked in its combo.
                    if (DRtoChange != -1)
                    {
                        int DR_current = DR_Index; // index of the previous DR (from wich the DS shall be moved away)

                        // Moving to the same DR would add each element and then delete it again
                        // from the same DR, so that case is skipped.
                        if (DR_current != DRtoChange) // Don't move if new and old DR are the same.
                        {
                            // parameter mappings connected to the selected elements of the DR
                            ParameterMap[] connectedMaps = activeCluster.arrayDR[DR_current].PMconnectedtoSelectedDR();
                            // The maps are collected and moved while the source DR still holds its
                            // selection, since PMconnectedtoSelectedDR works from that selection.
                            // Each map is added to the target before it is removed from the
                            // source.
                            for (int i = 0; i < connectedMaps.Length; i++)
                            {
                                activeCluster.arrayDR[DRtoChange].AddDRParameterMap(connectedMaps[i]);
                                activeCluster.arrayDR[DR_current].DeleteUsedPM(connectedMaps[i]);
                            }

                            // The counter moves on only past elements that stay. Deleting at
                            // counter shifts the next element into that slot, so the slot is read
                            // again on the next pass. Example with a list a*, b, c* (star =
                            // selected): a is moved at 0, b then sits at 0 and the counter goes to
                            // 1, c is moved at 1, and only b is left. Length is read again on
                            // every pass because the array shrinks.
                            int counter = 0;
                            while (counter < activeCluster.arrayDR[DR_current].arrayDRusesDS.Length)
                            {
                                DesignSolution DS_MovedDSinLoop = activeCluster.arrayDR[DR_current].arrayDRusesDS[counter];

                                // only selected DSs are moved
                                if (DS_MovedDSinLoop.DRselected)
                                {
                                    // add the DS to the other DR instead
                                    activeCluster.arrayDR[DRtoChange].AddDRusesDS(DS_MovedDSinLoop);

                                    // remove it in the current one :
                                    activeCluster.arrayDR[DR_current].DeleteUsedDS(counter); // this shall update the arrayDRusesDS, too.
                                }

                                else
                                {
                                    counter++;
                                }
                            }

                            // The same in-place removal as for the DSs, applied to the FRs the DR
                            // uses. Unselected FRs advance counterFR, and moved ones leave it in
                            // place.
                            int counterFR = 0;
                            while (counterFR < activeCluster.arrayDR[DR_current].arrayDRusesFR.Length)
                            {
                                DesignSolution FR_MovedInLoop = activeCluster.arrayDR[DR_current].arrayDRusesFR[counterFR];
                                if (FR_MovedInLoop.DRselected)
                                {
                                    activeCluster.arrayDR[DRtoChange].AddDRusesFR(FR_MovedInLoop);
                                    activeCluster.arrayDR[DR_current].DeleteUsedFR(counterFR);
                                }
                                else
                                {
                                    counterFR++;
                                }
                            }

                            // The same scheme again for the constraints the DR uses.
                            int counterC = 0;
                            while (counterC < activeCluster.arrayDR[DR_current].arrayDRusesC.Length)
                            {
                                DesignSolution C_MovedInLoop = activeCluster.arrayDR[DR_current].arrayDRusesC[counterC];
                                if (C_MovedInLoop.DRselected)
                                {
                                    activeCluster.arrayDR[DRtoChange].AddDRusesC(C_MovedInLoop);
                                    activeCluster.arrayDR[DR_current].DeleteUsedC(counterC);
                                }
                                else
                                {
                                    counterC++;
                                }
                            }

                            // Runs once, after all three lists have been moved, and only on the
                            // target DR.
                            activeCluster.arrayDR[DRtoChange].VerifySelectedParameters();
                        }

                    }
                }
                // Runs whenever a DR row is selected, whether the dialog was confirmed, cancelled
                // or left without a choice.
                bufferedPanel.Refresh();
            }

        }

        /// <summary>
        /// Stores the check box state as the external flag of the IA selected in lvIADS. If no IA
        /// row is selected, the change is not stored anywhere.
        /// </summary>
        void cbExternalIA_CheckedChanged(object sender, EventArgs e)
        {

            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                // The first selected row number also serves as the index into arrayIADS.
                int i = lvIADS.SelectedIndices[0];
                activeCluster.arrayIADS[i].IAExternal = cbExternalIA.Checked;
            }
        }

        /// <summary>
        /// Same as the external flag handler, but it sets the multiple flag of the selected IA.
        /// </summary>
        private void cbMultipleIA_CheckedChanged(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int i = lvIADS.SelectedIndices[0];
                activeCluster.arrayIADS[i].IAMultiple = cbMultipleIA.Checked;
            }
        }

        /// <summary>
        /// Writes the chosen type into the parameter named exactly "Type" of the interface selected
        /// in lvInterface. Every parameter with that name gets the value, and if none has it,
        /// nothing is stored or created.
        /// </summary>
        private void cbIFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];
                // The index of the lvInterface row picks the entry in arrayIFDS.
                foreach (CCParameter p in activeCluster.arrayIFDS[index].arrayParameters)
                {
                    if (p.GetName() == "Type")
                    {
                        p.SetValue(cbIFType.SelectedItem.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Adds the typed text as an option to both the interface type combo and the IA type combo,
        /// so the two lists offer the same entries. The text is added as is, so empty or repeated
        /// entries are possible.
        /// </summary>
        private void bnAddIF_Click(object sender, EventArgs e)
        {
            cbIFType.Items.Add(tbAddIF.Text);
            cbIAType.Items.Add(tbAddIF.Text);
        }

        /// <summary>
        /// Same as bnAddIF_Click, but the text comes from tbAddIAType. This keeps both combos
        /// holding the same options whichever box was used.
        /// </summary>
        private void bnAddIAtype_Click(object sender, EventArgs e)
        {
            cbIFType.Items.Add(tbAddIAType.Text);
            cbIAType.Items.Add(tbAddIAType.Text);
        }

        /// <summary>
        /// Mirrors cbIFType_SelectedIndexChanged for the IA selected in lvIADS and writes into its
        /// "Type" parameter.
        /// </summary>
        private void cbIAType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                foreach (CCParameter p in activeCluster.arrayIADS[index].arrayParameters)
                {
                    if (p.GetName() == "Type")
                    {
                        p.SetValue(cbIAType.SelectedItem.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Left empty: a click on the DR canvas causes no action here.
        /// </summary>
        private void tbDR_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates a DS named through the dialog, registers it in the cluster and in the current
        /// DR, and then sets its position on the canvas.
        /// </summary>
        private void bnDRnewDS_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                NameDialog ND = new NameDialog("New DS");
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    DesignSolution newDS = new DesignSolution(ND.OutData);
                    activeCluster.AddDS(newDS);
                    // DR_Index selects the DR that receives the DS, and the DS is also kept in the
                    // cluster's own DS list.
                    activeCluster.arrayDR[DR_Index].AddDRusesDS(newDS);
                    // The pan offset is truncated to int and subtracted from 100. Example:
                    // translateDR_X = 40.7 gives posX = 100 - 40 = 60.
                    newDS.posX = 100 - (int)translateDR_X;
                    newDS.posY = 100 - (int)translateDR_Y;
                    bufferedPanel.Refresh();
                    // Rebuilds the DS tab so that its list includes the new DS.
                    RefreshDSTab();
                }
            }
        }

        /// <summary>
        /// Creates an FR, held as a DesignSolution, in the cluster only. It is not linked to any DR
        /// until it is fetched with bnFetchFR_Click.
        /// </summary>
        private void bnNewReq_Click(object sender, EventArgs e)
        {
            NameDialog ND = new NameDialog("New FR");
            if (ND.ShowDialog() == DialogResult.OK)
            {
                DesignSolution newDS = new DesignSolution(ND.OutData);
                activeCluster.AddFR(newDS);
                RefreshFRTab();
            }
        }

        /// <summary>
        /// Fills lbReq and lvReqParameters for the FR selected in lvReq. Each row shows the
        /// parameter name, the fixed type "String", and "Excel" if the model holds a map for the
        /// parameter or "-" otherwise.
        /// </summary>
        private void lvReq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {
                int index = lvReq.SelectedIndices[0];
                lbReq.Text = activeCluster.arrayFR[index].Name;
                // The list is cleared first so that rows of the previously selected FR do not
                // remain.
                lvReqParameters.Items.Clear();
                // Rows are added in arrayParameters order, which lets the parameter handlers below
                // use the row number as the parameter index.
                for (int i = 0; i < activeCluster.arrayFR[index].arrayParameters.Length; i++)
                {
                    ListViewItem item = new ListViewItem(activeCluster.arrayFR[index].arrayParameters[i].GetName());
                    item.SubItems.Add("String");
                    if (model.MapExist(activeCluster.arrayFR[index].arrayParameters[i]))
                    {
                        item.SubItems.Add("Excel");
                    }
                    else
                    {
                        item.SubItems.Add("-");
                    }
                    lvReqParameters.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Renames the selected FR. The dialog is prefilled with the current name, and the new name
        /// is taken only on OK.
        /// </summary>
        private void bnEditFR_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedIndices.Count != 0)
            {
                NameDialog ND = new NameDialog("Edit Requirement Name");
                int i = lvReq.SelectedIndices[0];
                ND.tbName.Text = activeCluster.arrayFR[i].Name;
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    activeCluster.arrayFR[i].Name = ND.tbName.Text;
                    RefreshFRTab();
                }
            }
        }

        /// <summary>
        /// Deletes the selected FR only if isUsedinDR reports that no DR uses it. Otherwise it
        /// shows a notice and changes nothing. After a Yes, the FR's parameters are deleted from
        /// the model, then the FR is deleted from the cluster and its row from lvReq.
        /// </summary>
        private void bnDeleteFR_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {

                int index = lvReq.SelectedIndices[0];
                if(isUsedinDR(activeCluster.arrayFR[index]))
                {
                    MessageBox.Show("Cannot remove this FR, since it's used in DR!", "Composition used!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    string message = activeCluster.arrayFR[index].Name;
                    if (MessageBox.Show("Are you sure that you want to remove Requirement " + message + "?", "Remove Requirement?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // The parameters are deleted while index still points at this FR. After
                        // DeleteFR the same index may name another FR or none.
                        foreach (CCParameter p in activeCluster.arrayFR[index].arrayParameters)
                        {
                            model.DeleteParameter(p);
                        }
                        activeCluster.DeleteFR(index);
                        // The row is removed at the same index, which keeps lvReq aligned with
                        // arrayFR before the tab is rebuilt.
                        lvReq.Items.RemoveAt(index);
                        RefreshFRTab();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a parameter to the selected FR. The dialog's type box is disabled, and only the
        /// first OutData entry is passed to the new CCParameter.
        /// </summary>
        private void bnNewFRParameter_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {
                int index = lvReq.SelectedIndices[0];
                NewVP ND = new NewVP("New Parameter");
                ND.cbType.Enabled = false;
                if (ND.ShowDialog() == DialogResult.OK)
                {

                    CCParameter newP = new CCParameter(ND.OutData[0]);
                    activeCluster.arrayFR[index].AddParameter(newP);
                    RefreshFRTab();

                }
            }
        }

        /// <summary>
        /// Renames the selected parameter of the selected FR. The FR tab is rebuilt even when the
        /// dialog is cancelled.
        /// </summary>
        private void bnEditFRParameter_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {
                int index = lvReq.SelectedIndices[0];
                if (lvReqParameters.SelectedItems != null && lvReqParameters.SelectedItems.Count > 0)
                {
                    // index2 is the parameter's position in arrayParameters, because
                    // lvReq_SelectedIndexChanged fills the rows in that order.
                    int index2 = lvReqParameters.SelectedIndices[0];
                    NameDialog ND = new NameDialog("Edit Design Parameter Name");
                    ND.tbName.Text = activeCluster.arrayFR[index].arrayParameters[index2].GetName();
                    if (ND.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayFR[index].arrayParameters[index2].SetName(ND.tbName.Text);
                    }
                    RefreshFRTab();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before passing the selected FR parameter to model.DeleteParameter.
        /// The tab is rebuilt whether the answer was Yes or No.
        /// </summary>
        private void bnDeleteFRParameter_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {
                int index = lvReq.SelectedIndices[0];
                if (lvReqParameters.SelectedItems != null && lvReqParameters.SelectedItems.Count > 0)
                {
                    int index2 = lvReqParameters.SelectedIndices[0];
                    if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayFR[index].arrayParameters[index2].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        model.DeleteParameter(activeCluster.arrayFR[index].arrayParameters[index2]);
                    }
                    RefreshFRTab();
                }
            }
        }

        /// <summary>
        /// Opens the Rule dialog for the selected FR parameter. On OK, the map it returns is stored
        /// in the model together with the owning FR and the parameter.
        /// </summary>
        private void bnEditFRParameterMap_Click(object sender, EventArgs e)
        {
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0)
            {
                int index = lvReq.SelectedIndices[0];
                if (lvReqParameters.SelectedItems != null && lvReqParameters.SelectedItems.Count > 0)
                {
                    int index2 = lvReqParameters.SelectedIndices[0];
                    // Rule receives the model, the cluster and the parameter.
                    Rule R = new Rule(model, activeCluster, activeCluster.arrayFR[index].arrayParameters[index2]);
                    if (R.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ds = activeCluster.arrayFR[index];
                        model.SetMap(ds, ds.arrayParameters[index2], R.getMap());
                    }
                    RefreshFRTab();
                }
            }
        }

        /// <summary>
        /// Creates a constraint, also held as a DesignSolution, in the cluster only. It reaches a
        /// DR through bnFetchC_Click.
        /// </summary>
        private void bnNewConst_Click(object sender, EventArgs e)
        {
            NameDialog ND = new NameDialog("New C");
            if (ND.ShowDialog() == DialogResult.OK)
            {
                DesignSolution newDS = new DesignSolution(ND.OutData);
                activeCluster.AddC(newDS);
                RefreshCTab();
            }

        }

        /// <summary>
        /// Renames the selected constraint the same way bnEditFR_Click renames an FR. The new name
        /// is taken only on OK.
        /// </summary>
        private void bnEditConst_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedIndices.Count != 0)
            {
                NameDialog ND = new NameDialog("Edit Constraint Name");
                int i = lvC.SelectedIndices[0];
                ND.tbName.Text = activeCluster.arrayC[i].Name;
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    activeCluster.arrayC[i].Name = ND.tbName.Text;
                    RefreshCTab();
                }
            }
        }

        /// <summary>
        /// Same flow as bnDeleteFR_Click, applied to constraints. It refuses when a DR uses the
        /// constraint. Otherwise, after a Yes, it deletes the constraint's parameters from the
        /// model, then the constraint and its lvC row.
        /// </summary>
        private void bnDeleteConst_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                if (activeCluster.arrayC.Length >= index)
                {
                    if (isUsedinDR(activeCluster.arrayC[index]))
                    {
                        MessageBox.Show("Cannot remove this Constraint, since it's used in a DR!", "Composition used!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        string message = activeCluster.arrayC[index].Name;
                        if (MessageBox.Show("Are you sure that you want to remove Requirement " + message + "?", "Remove Requirement?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // The parameters go before DeleteC, while index still names this
                            // constraint.
                            foreach (CCParameter p in activeCluster.arrayC[index].arrayParameters)
                            {
                                model.DeleteParameter(p);
                            }
                            activeCluster.DeleteC(index);
                            lvC.Items.RemoveAt(index);
                            RefreshCTab();
                        }
                    }
                }

            }
        }
        

        /// <summary>
        /// Adds a parameter to the selected constraint. As for FRs, the type box is disabled and
        /// only OutData[0] is used.
        /// </summary>
        private void bnNewCParameter_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                NewVP ND = new NewVP("New Parameter");
                ND.cbType.Enabled = false;
                if (ND.ShowDialog() == DialogResult.OK)
                {

                    CCParameter newP = new CCParameter(ND.OutData[0]);
                    activeCluster.arrayC[index].AddParameter(newP);
                    RefreshCTab();

                }
            }
        }

        /// <summary>
        /// Renames the selected parameter of the selected constraint. RefreshCTab runs even if the
        /// dialog is cancelled.
        /// </summary>
        private void bnEditCParameter_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                if (lvCParameters.SelectedItems != null && lvCParameters.SelectedItems.Count > 0)
                {
                    int index2 = lvCParameters.SelectedIndices[0];
                    NameDialog ND = new NameDialog("Edit Design Parameter Name");
                    ND.tbName.Text = activeCluster.arrayC[index].arrayParameters[index2].GetName();
                    if (ND.ShowDialog() == DialogResult.OK)
                    {
                        activeCluster.arrayC[index].arrayParameters[index2].SetName(ND.tbName.Text);
                    }
                    RefreshCTab();
                }
            }
        }

        /// <summary>
        /// Asks before passing the selected constraint parameter to model.DeleteParameter. The tab
        /// is rebuilt in either case.
        /// </summary>
        private void bnDeleteCParameter_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                if (lvCParameters.SelectedItems != null && lvCParameters.SelectedItems.Count > 0)
                {
                    int index2 = lvCParameters.SelectedIndices[0];
                    if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayC[index].arrayParameters[index2].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        model.DeleteParameter(activeCluster.arrayC[index].arrayParameters[index2]);
                    }
                    RefreshCTab();
                }
            }
        }

        /// <summary>
        /// Opens the Rule dialog for the selected constraint parameter and, on OK, stores the
        /// returned map in the model, keyed by the constraint and the parameter.
        /// </summary>
        private void bnEditCParameterMap_Click(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                if (lvCParameters.SelectedItems != null && lvCParameters.SelectedItems.Count > 0)
                {
                    int index2 = lvCParameters.SelectedIndices[0];
                    Rule R = new Rule(model, activeCluster, activeCluster.arrayC[index].arrayParameters[index2]);
                    if (R.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ds = activeCluster.arrayC[index];
                        model.SetMap(ds, ds.arrayParameters[index2], R.getMap());
                    }
                    RefreshCTab();
                }
            }
        }

        /// <summary>
        /// Lists the parameters of the selected constraint as name, "String", a blank column, and a
        /// status. The status is "Condition Parameter" when isConstrainCondition is true, otherwise
        /// "Excel" if a map exists, otherwise "-".
        /// </summary>
        private void lvC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0)
            {
                int index = lvC.SelectedIndices[0];
                gbCName.Text = activeCluster.arrayC[index].Name;
                lvCParameters.Items.Clear();
                for (int i = 0; i < activeCluster.arrayC[index].arrayParameters.Length; i++)
                {
                    ListViewItem item = new ListViewItem(activeCluster.arrayC[index].arrayParameters[i].GetName());
                    item.SubItems.Add("String");
                    // The blank sub-item shifts the status into the fourth column, one column
                    // further right than in the FR list.
                    item.SubItems.Add(" ");
                    // The condition test comes first, so a condition parameter shows as such even
                    // when a map exists for it.
                    if (activeCluster.arrayC[index].arrayParameters[i].isConstrainCondition())
                    {
                        item.SubItems.Add("Condition Parameter");
                    }
                    else if (model.MapExist(activeCluster.arrayC[index].arrayParameters[i]))
                    {
                        item.SubItems.Add("Excel");
                    }
                    else
                    {
                        item.SubItems.Add("-");
                    }
                    lvCParameters.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Links an existing FR, picked in the dialog, to the DR selected in lvDR and places it
        /// like a newly created element. The canvas is redrawn even when no DR is selected or the
        /// dialog is cancelled.
        /// </summary>
        private void bnFetchFR_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int index = lvDR.SelectedIndices[0];
                // With the cluster passed in, the dialog fills arraySelectableDS, and its combo
                // index picks from that array rather than from arrayFR.
                NameDialog ND = new NameDialog("Get FR", activeCluster);
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    if (ND.cbDS.SelectedIndex != -1)
                    {
                        DesignSolution ds = ND.arraySelectableDS[ND.cbDS.SelectedIndex];
                        activeCluster.arrayDR[index].AddDRusesFR(ds);
                        // Same placement as new elements: 100 minus the truncated pan offset, on
                        // both axes.
                        ds.posX = 100 - (int)translateDR_X;
                        ds.posY = 100 - (int)translateDR_Y;
                    }
                }
            }
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Same as bnFetchFR_Click, but the chosen element is added to the DR's constraint list
        /// through AddDRusesC.
        /// </summary>
        private void bnFetchC_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int index = lvDR.SelectedIndices[0];
                NameDialog ND = new NameDialog("Get C", activeCluster);
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    if (ND.cbDS.SelectedIndex != -1)
                    {
                        DesignSolution ds = ND.arraySelectableDS[ND.cbDS.SelectedIndex];
                        activeCluster.arrayDR[index].AddDRusesC(ds);
                        ds.posX = 100 - (int)translateDR_X;
                        ds.posY = 100 - (int)translateDR_Y;
                    }
                }
            }
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Creates an interface. It is registered in the cluster through AddIFDS but joins the
        /// current DR through AddDRusesDS, so inside the DR it sits in the same list as ordinary
        /// DSs.
        /// </summary>
        private void bnNewIFfromDR_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                NameDialog ND = new NameDialog("New IF");
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    DesignSolution newDS = new DesignSolution(ND.OutData);
                    activeCluster.AddIFDS(newDS);
                    activeCluster.arrayDR[DR_Index].AddDRusesDS(newDS);
                    newDS.posX = 100 - (int)translateDR_X;
                    newDS.posY = 100 - (int)translateDR_Y;
                    bufferedPanel.Refresh();
                    // The IF tab is rebuilt instead of the DS tab, since the new element went into
                    // the cluster's interface list.
                    RefreshIFTab();
                }
            }
        }

        /// <summary>
        /// Links an existing interface, picked in the dialog, to the DR selected in lvDR. Like the
        /// other elements, it goes into the DR's DS list.
        /// </summary>
        private void bnFetchIF_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int index = lvDR.SelectedIndices[0];
                NameDialog ND = new NameDialog("Get IF", activeCluster);
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    if (ND.cbDS.SelectedIndex != -1)
                    {
                        DesignSolution ds = ND.arraySelectableDS[ND.cbDS.SelectedIndex];
                        activeCluster.arrayDR[index].AddDRusesDS(ds);
                        ds.posX = 100 - (int)translateDR_X;
                        ds.posY = 100 - (int)translateDR_Y;
                    }
                }
            }
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Creates a DS in the same way as bnDRnewDS_Click. The only difference is that isCO is set
        /// before the DS is added to the cluster and the DR.
        /// </summary>
        private void bnNewCO_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                NameDialog ND = new NameDialog("New CO");
                if (ND.ShowDialog() == DialogResult.OK)
                {
                    DesignSolution newDS = new DesignSolution(ND.OutData);
                    newDS.isCO = true;
                    activeCluster.AddDS(newDS);
                    activeCluster.arrayDR[DR_Index].AddDRusesDS(newDS);
                    newDS.posX = 100 - (int)translateDR_X;
                    newDS.posY = 100 - (int)translateDR_Y;
                    bufferedPanel.Refresh();
                    RefreshDSTab();
                }
            }

        }

        /// <summary>
        /// Opens the DS-to-CO matrix dialog for the current DR. The matrix gets the DR and the
        /// model directly, and its dialog result is not checked.
        /// </summary>
        private void bnDSMdsToCO_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int dr = DR_Index;
                // -1 means there is no current DR, and then no matrix is opened.
                if (dr != -1)
                {
                    DSMatrix DSM = new DSMatrix(activeCluster.arrayDR[dr], DSMType.DSToCO, model);
                    DSM.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Stores the realization type on the DS selected in lvDS. Index 0 turns path browsing off
        /// and shows "-" as the path. Every other index turns browsing on and leaves lbPath as it
        /// was. With no DS selected, nothing changes, not even the button.
        /// </summary>
        private void cbRealization_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index maps to RealizationType in a fixed order, from 0 = CCSPEC through 6
            // = IPS_LUA. Reordering the combo items changes what gets stored.
            if (cbRealization.SelectedIndex == 0 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.CCSPEC;
                bnBrowsePath.Enabled = false;
                lbPath.Text = "-";
            }
            if (cbRealization.SelectedIndex == 1 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.EXTCC;
                bnBrowsePath.Enabled = true;
            }
            if (cbRealization.SelectedIndex == 2 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.EXTAD;
                bnBrowsePath.Enabled = true;
            }
            if (cbRealization.SelectedIndex == 3 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.EXTAE;
                bnBrowsePath.Enabled = true;
            }
            if (cbRealization.SelectedIndex == 4 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.EXTAS;
                bnBrowsePath.Enabled = true;
            }
            if (cbRealization.SelectedIndex == 5 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.LINK;
                bnBrowsePath.Enabled = true;
            }
            if (cbRealization.SelectedIndex == 6 && lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].realizationType = RealizationType.IPS_LUA;
                bnBrowsePath.Enabled = true;
            }
        }

        /// <summary>
        /// Loads a JPEG for the selected DS and stores a copy scaled so that its longer side is 500
        /// pixels, keeping the aspect ratio. Smaller images are enlarged to that size. If the file
        /// dialog is cancelled, the current image stays.
        /// </summary>
        private void bnDSpic_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                openFileDialogEditCC.FileName = "";
                openFileDialogEditCC.Filter = "DS image(*.jpg)|*.jpg";
                if (openFileDialogEditCC.ShowDialog() == DialogResult.OK)
                {
                    Image im = Image.FromFile(openFileDialogEditCC.FileName);
                    Bitmap image;
                    // A square image takes the else branch, which gives 500 x 500 as well.
                    if (im.Height > im.Width)
                    {
                        // Example: a 1000 x 2000 image gives scale 4.0 and width 250, so the copy
                        // is 250 x 500.
                        double scale = im.Height / 500.0;
                        int width = (int)(im.Width / scale);
                        image = new Bitmap(im, width, 500);
                    }
                    else
                    {
                        // Example: a 200 x 100 image gives scale 0.4 and height 250, so the copy
                        // is 500 x 250. The cast truncates any fraction.
                        double scale = im.Width / 500.0;
                        int height = (int)(im.Height / scale);
                        image = new Bitmap(im, 500, height);
                    }
                    // The scaled copy is kept; the source is released so the file is not locked.
                    im.Dispose();

                    // The new bitmap replaces whatever image the DS held, and the DS tab is
                    // rebuilt to show it.
                    activeCluster.arrayDS[index].imageDS = image;
                    RefreshDSTab();

                }
            }
        }

        /// <summary>
        /// Removes the image of the selected DS by clearing its reference, and then rebuilds the DS
        /// tab.
        /// </summary>
        private void bnDeletePic_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[index].imageDS = null;
                RefreshDSTab();

            }
        }

        /// <summary>
        /// Left empty: key presses in tbCC cause no action here.
        /// </summary>
        private void tbCC_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Keyboard shortcuts for the DR canvas. Delete removes the selection and F4 copies it. F1,
        /// F2 and F3 each toggle one drawing quality flag. F12 logs the parameter IDs of every
        /// connection in the current DR. Ctrl with keypad minus or plus changes the zoom by 0.1.
        /// Ctrl+C and Ctrl+V call setSelected and copyModelSelected.
        /// </summary>
        private void tbDR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (e.KeyCode == Keys.Delete)
            {
                deleteSelected();
                bufferedPanel.Refresh();
            }


            if (e.KeyCode == Keys.F4) //Copy
            {
                copySelected();
                bufferedPanel.Refresh();
            }

            if (e.KeyCode == Keys.F1)
            {

                // Each of F1, F2 and F3 flips one flag and redraws at once. A second press
                // restores the earlier setting.
                highQualityInterpolation = !highQualityInterpolation;
                bufferedPanel.Refresh();
            }

            if (e.KeyCode == Keys.F2)
            {
                highQualityPixelOffset = !highQualityPixelOffset;
                bufferedPanel.Refresh();
            }

            if (e.KeyCode == Keys.F3)
            {

                antiAliasing = !antiAliasing;
                bufferedPanel.Refresh();
            }

            if (e.KeyCode == Keys.F12)
            {
                int i;
                // Each connection writes two log lines, its parent parameter ID and then its
                // target parameter ID. No data is changed.
                ParameterMap[] connections = activeCluster.arrayDR[DR_Index].arrayDRconnections;
                for (i = 0; i < connections.Length; i++)
                {
                    ParameterMap PM = connections[i];
                    Guid parentID = PM.GetParentParameterID();
                    model.iLog("Parent:" + Convert.ToString(parentID));
                    Guid targetID = PM.GetTargetParameter();
                    model.iLog("Target: " + Convert.ToString(targetID));
                }
                bufferedPanel.Refresh();

            }
            // ModifierKeys must be exactly Control, so Ctrl+Shift does not zoom. Keys.Subtract and
            // Keys.Add are the numeric keypad keys.
            if (e.KeyCode == Keys.Subtract && ModifierKeys == Keys.Control)
            {
                // The scale is stored on the DR, so each DR keeps its own zoom. It is then copied
                // into scaleDR for drawing and shown with showScaleDR. Example: 1.0 becomes 0.9
                // after one press, computed as a float.
                activeCluster.arrayDR[DR_Index].Scale = activeCluster.arrayDR[DR_Index].Scale - 0.1f;
                scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                showScaleDR();
                bufferedPanel.Refresh();
            }

            if (e.KeyCode == Keys.Add && ModifierKeys == Keys.Control)
            {
                activeCluster.arrayDR[DR_Index].Scale = activeCluster.arrayDR[DR_Index].Scale + 0.1f;
                scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                showScaleDR();
                bufferedPanel.Refresh();
            }

            // Unlike the keys above, Ctrl+C and Ctrl+V do not redraw the canvas.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
            {
                setSelected();
            }

            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
            {
                copyModelSelected();
            }

        }

        void cbShowContraints_CheckedChanged(object sender, EventArgs e)
        {
            // Constraint visibility is stored per DR, so switching DRs keeps each DR's own
            // setting. As for the other view boxes, it is stored only while a DR is selected.
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
                activeCluster.arrayDR[DR_Index].showConstraints = cbShowContraints.Checked;
            // The canvas is redrawn even when no DR is selected.
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Shows in labelFormula the map formula of the parameter selected in lvParameterSet, with
        /// the cell names B1, B2 and so on replaced by parameter names. The name list depends on
        /// the DS and the map direction: a CO's input map uses arrayGuidSelectedParameters, a CO's
        /// output map uses arrayGuidSelectedExternalParameters, and any other DS uses
        /// arrayGuidSelectedParameters. The label is cleared first, so it stays empty when no map
        /// exists.
        /// </summary>
        private void lvParameterSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelFormula.Text = "";
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int dsIndex = lvDS.SelectedIndices[0];
                if (lvParameterSet.SelectedItems != null && lvParameterSet.SelectedItems.Count > 0)
                {
                    int index = lvParameterSet.SelectedIndices[0];
                    // The row of lvParameterSet is used as the index into the selected DS's
                    // arrayParameters.
                    CCParameter ccp = activeCluster.arrayDS[dsIndex].arrayParameters[index]; 
                    if (model.MapExist(ccp))
                    {
                        ParameterMap map = model.GetMap(ccp);
                        String formula = map.GetFormula();

                        if (model.getDSType(ccp) == DSType.CO)
                        {
                            // A CO map that is neither Input nor Output keeps its formula text
                            // unchanged.
                            if (map.mapDirection == MapDirection.Input)
                            {
                                // Replacing all parameters
                                for (int x = map.arrayGuidSelectedParameters.Length - 1; x >= 0; x--)
                                {
                                    // Cell B(n) stands for the n-th entry of the list, 1-based.
                                    // With two entries, "B1*B2" becomes "p1*p2". Replacing is
                                    // plain text, so the cells go from the last down: B10 is
                                    // replaced before "B1" could match inside it.
                                    string excelCell = "B" + Convert.ToString(x + 1);
                                    // The name is looked up in the model by GUID for each cell.
                                    string pname = model.GetParameter(map.arrayGuidSelectedParameters[x]).GetName();
                                    // A map without a formula leaves formula null, and the label
                                    // shows nothing.
                                    if (formula != null)
                                        formula = formula.Replace(excelCell, pname);
                                }
                            }
                            else if (map.mapDirection == MapDirection.Output)
                            {
                                // Replacing all external parameters
                                for (int x = map.arrayGuidSelectedExternalParameters.Length - 1; x >= 0; x--)
                                {
                                    // Same descending order as in the input case. Here B(n) stands
                                    // for the n-th external parameter.
                                    string excelCell = "B" + Convert.ToString(x + 1);
                                    string pname = model.GetParameter(map.arrayGuidSelectedExternalParameters[x]).GetName();
                                    if (formula != null)
                                        formula = formula.Replace(excelCell, pname);
                                }
                            }
                        }
                        else
                        {
                            // For DSs that are not COs, the direction is not checked, and names
                            // always come from arrayGuidSelectedParameters, again from the last
                            // entry down.
                            for (int x = map.arrayGuidSelectedParameters.Length - 1; x >= 0; x--)
                            {
                                string excelCell = "B" + Convert.ToString(x + 1);
                                string pname = model.GetParameter(map.arrayGuidSelectedParameters[x]).GetName();
                                if (formula != null)
                                    formula = formula.Replace(excelCell, pname);
                            }
                        }

                        labelFormula.Text = formula;

                    }
                }
            }
        }
    }
}
