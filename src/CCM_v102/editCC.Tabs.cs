/*
 * Backs the tabs of the cluster editing form, keeping each tab's lists in step with activeCluster.
 * The lists cover design solutions, control interfaces, interfaces, IA solutions, used clusters,
 * C, FR and design representations. Handlers either add an item through a dialog (NameDialog,
 * NewVP, Rule) and write it straight into activeCluster or model, or they react to a selection.
 * Each then calls the matching Refresh method. Most Refresh methods read the selected row index
 * before clearing the list, fill the parameter list of that row, rebuild the list from the
 * cluster's array, and select the same row again. OK and Cancel both run ClearDR on every design
 * representation before closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using System.DirectoryServices;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;


namespace CCM_v102
{
    public partial class editCC : Form
    {

        private void bnNewVP_Click(object sender, System.EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           
        }

        /// <summary>
        /// Copies the name box and the type combo into activeCluster, then closes with OK. The
        /// combo index maps 3 to Real, 2 to ControlInterface and 1 to Test.
        /// </summary>
        private void bnOK_Click(object sender, System.EventArgs e)
        {
            activeCluster.SetName(bnName.Text);

            // Index 0, an empty selection (-1) and any index above 3 all fall through to
            // CCType.Normal.
            if (ComboBoxCCType.SelectedIndex == 3)
                activeCluster.cctype = CCType.Real;
            else if (ComboBoxCCType.SelectedIndex == 2)
                activeCluster.cctype = CCType.ControlInterface;
            else if (ComboBoxCCType.SelectedIndex == 1)
                activeCluster.cctype = CCType.Test;
            else 
                activeCluster.cctype = CCType.Normal;
            
            // The same ClearDR pass runs in bnCancel_Click, so every design representation is
            // cleared however the dialog is left.
            foreach (DesignRepresentation drel in activeCluster.arrayDR)
                ClearDR(drel);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only skips the name and type copy done in bnOK_Click. Items the tab handlers already
        /// added to activeCluster or model are not reverted here.
        /// </summary>
        private void bnCancel_Click(object sender, System.EventArgs e)
        {
            foreach (DesignRepresentation drel in activeCluster.arrayDR)
                ClearDR(drel);

            DialogResult = DialogResult.Cancel; 
            Close();
        }

        /// <summary>
        /// Passes the chosen type string to SetType, with null and the empty item both giving "".
        /// The casts to object make each test a reference comparison, so a branch matches only when
        /// the selected item is the same string instance as the literal. If no branch matches, the
        /// type is left unchanged.
        /// </summary>
        private void cb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedItem == null)
            {
                activeCluster.SetType("");
            }
            else if (cbType.SelectedItem == (object)"Single")
            {
                activeCluster.SetType("Single");
            }

            else if (cbType.SelectedItem == (object)"Group")
            {
                activeCluster.SetType("Group");
            }

            else if (cbType.SelectedItem == (object)"Support")
            {
                activeCluster.SetType("Support");
            }

            else if (cbType.SelectedItem == (object)"")
            {
                activeCluster.SetType("");
            }
        }

        private void bnNewCE_Click(object sender, System.EventArgs e)
        {
            // NewVP is reused with its type combo disabled, and only the first entry of OutData
            // (the name) is used.
            NewVP np = new NewVP("New Composition Element");
            np.cbType.Enabled = false;

            if (np.ShowDialog() == DialogResult.OK)
            {
                CCParameter pTmp = new CCParameter(np.OutData[0]);
                activeCluster.AddCE(pTmp);
            }
            // Runs even when the dialog was cancelled, so the tab is rebuilt either way.
            RefreshCSTab();
        }

        /// <summary>
        /// The parameter list and the group caption for the used component are read from the
        /// current selection. After that, lvUsesCC is cleared and rebuilt, and the same row is
        /// selected again.
        /// </summary>
        private void RefreshCSTab()
        {
            lvCSParameters.Items.Clear();
            // Stays -1 when nothing is selected, so the rebuilt lvUsesCC then gets no selection.
            int selectedIndex = -1;
            
            // List of design solutions
            if(lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                // Read before lvUsesCC.Items.Clear below, because clearing the list drops its
                // selection.
                int index = lvUsesCC.SelectedIndices[0];
                selectedIndex = index;
                gbCSParameter.Text = activeCluster.arrayCSDS[index].Name;

                foreach (var item in activeCluster.arrayCSDS[index].arrayParameters)
                {
                    lvCSParameters.Items.Add(new ListViewItem(item.GetName()));
                }	

            }
            else
            {
                // Without a selection the design solution caption is blanked as well as the
                // parameter caption.
                gbDesignSolution.Text = "";
                gbCSParameter.Text = "";

            }       

            treeAvailableCCs.Nodes.Clear();
            lvUsesCC.Items.Clear();

            // With fewer than two clusters the tree of available clusters is left empty.
            if (clusters.Length > 1)
            {

                for (int i = 0; i < clusters.Length; i++)
                {
                    Guid tmpID = activeCluster.GetID();
                    // Only the active cluster is left out, so the tree holds every other cluster
                    // in array order. bnUseCC_Click relies on this order to turn a node index back
                    // into an index into clusters.
                    if (clusters[i].GetID() != tmpID)
                    {
                        treeAvailableCCs.Nodes.Add(new TreeNode(clusters[i].GetName()));

                    }
                }

            }

            // Row i of lvUsesCC is arrayCSDS[i], which is what lets the selected index address the
            // array directly.
            foreach (DesignSolution dstmp in activeCluster.arrayCSDS)
            {
                lvUsesCC.Items.Add(dstmp.Name);
            }
            // selectedIndex came from the old list, which had the same length as arrayCSDS because
            // nothing here adds or removes entries.
            if (selectedIndex >= 0)
                lvUsesCC.Items[selectedIndex].Selected = true;

        }

        /// <summary>
        /// Runs when the lvUsesCC selection changes. Unlike RefreshCSTab it does not rebuild
        /// lvUsesCC, so the selection that raised the event stays as it is. It also shows the used
        /// cluster's instance name from iName in tbInstanceName.
        /// </summary>
        private void RefreshCSParamtersTab()
        {

            lvCSParameters.Items.Clear();

            // List of design solutions
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
                int index = lvUsesCC.SelectedIndices[0];
                gbCSParameter.Text = activeCluster.arrayCSDS[index].Name;
                // tbInstanceName is only written when a row is selected; with no selection it
                // keeps its previous text.
                tbInstanceName.Text = activeCluster.arrayCSDS[index].iName;
                foreach (var item in activeCluster.arrayCSDS[index].arrayParameters)
                {
                    lvCSParameters.Items.Add(new ListViewItem(item.GetName()));
                }

            }
            else
            {
                gbDesignSolution.Text = "";
                gbCSParameter.Text = "";

            }
        }

        private void RefreshIAParamtersTab()
        {
           
        }

        private void RefreshCRSTab()
        {
            
        }

        private void RefreshIATab()
        {
            
        }

        /// <summary>
        /// Fills the IA parameter list for the selected IA solution, rebuilds lvIADS, selects the
        /// same row and shows its IAMultiple and IAExternal flags. With no selection both
        /// checkboxes are cleared.
        /// </summary>
        private void RefreshIADSTab()
        {
            lvIADSParameters.Items.Clear();

            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                // The index is taken before lvIADS is cleared below, since clearing removes the
                // selection it comes from.
                int index = lvIADS.SelectedIndices[0];
                gbIADSParameters.Text = activeCluster.arrayIADS[index].Name;


                foreach (var item in activeCluster.arrayIADS[index].arrayParameters)
                {
                    lvIADSParameters.Items.Add(new ListViewItem(item.GetName()));
                }

                lvIADS.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayIADS)
                {
                    lvIADS.Items.Add(new ListViewItem(dstmp.Name));
                }
                // Re-selecting by the old index assumes arrayIADS still has at least index + 1
                // entries. Unlike the CI, C and FR tabs, this method has no length check.
                lvIADS.Items[index].Selected = true;
                cbMultipleIA.Checked = activeCluster.arrayIADS[index].IAMultiple;
                cbExternalIA.Checked = activeCluster.arrayIADS[index].IAExternal;

            }
            else
            {
                gbIADSParameters.Text = "";
         
                lvIADS.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayIADS)
                {
                    lvIADS.Items.Add(new ListViewItem(dstmp.Name));
                }
                cbMultipleIA.Checked = false;
                cbExternalIA.Checked = false;
            }
        }

        /// <summary>
        /// Shows the selected design solution's caption, picture and parameter names, then rebuilds
        /// lvDS with the same row selected. With no selection it resets the TRL combo and caption
        /// and lists all solutions unselected.
        /// </summary>
        private void RefreshDSTab()
        {
            lvParameterSet.Items.Clear();

            // List of design solutions
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                gbDesignSolution.Text = activeCluster.arrayDS[index].Name;


                // The picture box is only written when the solution has an image, stretched to the
                // box. A solution without one leaves the box as it was.
                if (activeCluster.arrayDS[index].imageDS != null)
                {

                    pbDSpic.SizeMode = PictureBoxSizeMode.StretchImage;
                    pbDSpic.BackgroundImage = activeCluster.arrayDS[index].imageDS;
                }


                
                // Only names are listed here, while lvDS_SelectedIndexChanged fills the extra
                // type, output and map columns. Which of the two views ends up shown depends on
                // whether re-selecting the row raises that handler.
                foreach (var item in activeCluster.arrayDS[index].arrayParameters)
                {
                    lvParameterSet.Items.Add(new ListViewItem(item.GetName()));
                }

                lvDS.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayDS)
                {
                    lvDS.Items.Add(new ListViewItem(dstmp.Name));
                }
                lvDS.Items[index].Selected = true;

             
            }
            else
            {
                // -1 leaves the TRL combo with no item selected.
                cbTRL.SelectedIndex = -1;
                gbDesignSolution.Text = "";
                lvDS.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayDS)
                {
                    lvDS.Items.Add(new ListViewItem(dstmp.Name));
                }

              
            }

        }

        /// <summary>
        /// Shows the selected design representation's name in lbDRName. It copies its
        /// showConstraints, showShadows, showTRL and autoArrange flags into the four checkboxes,
        /// and rebuilds lvDR with the same row selected.
        /// </summary>
        private void RefreshDRTab()
        {
            // The selection is read before lvDR is cleared and is selected again in the rebuilt
            // list; when the last tree of the list was deleted, the one before it is selected.
            int index = (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0) ? Math.Min(lvDR.SelectedIndices[0], activeCluster.arrayDR.Length - 1) : -1;
            // If arrayDR is empty, Length - 1 is -1, so index becomes -1 and the list is refilled
            // with nothing selected.
            lvDR.Items.Clear();

            // List of design representations
            if (index >= 0)
            {
                lbDRName.Text = activeCluster.arrayDR[index].Name;

                foreach (DesignRepresentation drtmp in activeCluster.arrayDR)
                {
                    lvDR.Items.Add(new ListViewItem(drtmp.Name));
                }
                lvDR.Items[index].Selected = true;
                cbShowContraints.Checked = activeCluster.arrayDR[index].showConstraints;
                cbShowShadowsDR.Checked = activeCluster.arrayDR[index].showShadows;
                cbShowTRL.Checked = activeCluster.arrayDR[index].showTRL;
                cbAutoArrange.Checked = activeCluster.arrayDR[index].autoArrange;



            }
            else if (activeCluster.arrayDR != null)
            {
                // Without a selection the checkboxes get defaults: constraints and shadows on,
                // auto-arrange off. cbShowTRL is not written in this branch.
                lbDRName.Text = "";

                cbShowContraints.Checked = true;
                cbShowShadowsDR.Checked = true;
                cbAutoArrange.Checked = false;

                foreach (DesignRepresentation drtmp in activeCluster.arrayDR)
                {
                    lvDR.Items.Add(new ListViewItem(drtmp.Name));

                }
            }

        }

        /// <summary>
        /// Same pattern as the other tabs, for the interface solutions in arrayIFDS. It fills
        /// lvIFParameters, rebuilds lvInterface and selects the same row.
        /// </summary>
        private void RefreshIFTab()
        {         

            lvIFParameters.Items.Clear();

            // List of design solutions
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];
                gbIFParameters.Text = activeCluster.arrayIFDS[index].Name;

                foreach (var item in activeCluster.arrayIFDS[index].arrayParameters)
                {

                    lvIFParameters.Items.Add(new ListViewItem(item.GetName()));

                }

                lvInterface.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayIFDS)
                {
                    lvInterface.Items.Add(new ListViewItem(dstmp.Name));
                }
                lvInterface.Items[index].Selected = true;

            }
            else
            {
                gbIFParameters.Text = "";
                
                lvInterface.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayIFDS)
                {
                    lvInterface.Items.Add(new ListViewItem(dstmp.Name));
                }
            }   
        }

        /// <summary>
        /// Same pattern for the control interfaces in arrayCIDS.
        /// </summary>
        private void RefreshCITab()
        {
            lvParameterSetCI.Items.Clear();

            // List of design solutions
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0 && lvCI.SelectedIndices[0] < activeCluster.arrayCIDS.Length)
            {
                int index = lvCI.SelectedIndices[0];
                gbControlInterface.Text = activeCluster.arrayCIDS[index].Name;

                foreach (var item in activeCluster.arrayCIDS[index].arrayParameters)
                {

                    lvParameterSetCI.Items.Add(new ListViewItem(item.GetName()));

                }

                lvCI.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayCIDS)
                {
                    lvCI.Items.Add(new ListViewItem(dstmp.Name));
                }
                lvCI.Items[index].Selected = true;
            }
            else
            {
                gbControlInterface.Text = "";

                lvCI.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayCIDS)
                {
                    lvCI.Items.Add(new ListViewItem(dstmp.Name));
                }
            }
        }

        /// <summary>
        /// Same pattern for the entries of arrayC, with the same bound check as RefreshCITab. The
        /// caption goes to gbCName.
        /// </summary>
        private void RefreshCTab()
        {
            lvCParameters.Items.Clear();

            // List of design solutions
            if (lvC.SelectedItems != null && lvC.SelectedItems.Count > 0 && lvC.SelectedIndices[0] < activeCluster.arrayC.Length)
            {
                int index = lvC.SelectedIndices[0];
                gbCName.Text = activeCluster.arrayC[index].Name;

                foreach (var item in activeCluster.arrayC[index].arrayParameters)
                {

                    lvCParameters.Items.Add(new ListViewItem(item.GetName()));

                }

                lvC.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayC)
                {
                    lvC.Items.Add(new ListViewItem(dstmp.Name));
                }
                lvC.Items[index].Selected = true;
            }
            else
            {
                gbCName.Text = "";

                lvC.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayC)
                {
                    lvC.Items.Add(new ListViewItem(dstmp.Name));
                }
            }
        }


        /// <summary>
        /// Same pattern for arrayFR, shown in lvReq, with the caption written to the lbReq label
        /// instead of a group box.
        /// </summary>
        private void RefreshFRTab()
        {
            lvReqParameters.Items.Clear();

            // List of design solutions
            if (lvReq.SelectedItems != null && lvReq.SelectedItems.Count > 0 && lvReq.SelectedIndices[0] < activeCluster.arrayFR.Length)
            {
                int index = lvReq.SelectedIndices[0];
                lbReq.Text = activeCluster.arrayFR[index].Name;

                foreach (var item in activeCluster.arrayFR[index].arrayParameters)
                {

                    lvReqParameters.Items.Add(new ListViewItem(item.GetName()));

                }

                lvReq.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayFR)
                {
                    lvReq.Items.Add(new ListViewItem(dstmp.Name));
                }
                lvReq.Items[index].Selected = true;
            }
            else
            {
                lbReq.Text = "";

                lvReq.Items.Clear();
                foreach (DesignSolution dstmp in activeCluster.arrayFR)
                {
                    lvReq.Items.Add(new ListViewItem(dstmp.Name));
                }
            }

        }
        
 
        private void bnEditCE_Click(object sender, System.EventArgs e)
        {

        }
     

        private void bnNewRule_Click(object sender, System.EventArgs e)
        {

        }

       

     

        /// <summary>
        /// Adds the cluster picked in treeAvailableCCs to activeCluster as a used cluster. Because
        /// the tree omits the active cluster, a node index at or after the active cluster's
        /// position is one less than its index in clusters.
        /// </summary>
        private void bnUseCC_Click(object sender, EventArgs e)
        {
            if (treeAvailableCCs.SelectedNode != null)
            {

                // Example: clusters A, B, C, D with B active gives tree nodes A, C, D at 0, 1, 2.
                // Picking C (node 1) meets tmpInd 1, so 1 >= 1 shifts it to 2, which is
                // clusters[2] = C. Picking A (node 0) stays 0.
                int tmp_index = treeAvailableCCs.SelectedNode.Index;

                Guid tmpID = activeCluster.GetID();
                int tmpInd = getCCIndexfromID(tmpID);
                // When the active cluster's ID is not found (-1), no shift is applied.
                if (tmp_index >= tmpInd && tmpInd != -1)
                {

                    tmp_index = tmp_index + 1;

                }
                
                Guid usedID = clusters[tmp_index].GetID();
                // The new entry carries the used cluster's name and ID. The same cluster can be
                // added more than once, since no check for an existing entry is made here.
                DesignSolution dstmp = new DesignSolution(clusters[tmp_index].GetName(),usedID);

                activeCluster.AddCSDS(dstmp);

                RefreshCSTab();

            }
        }

        /// <summary>
        /// Linear search of clusters by ID. Returns the position of the first match, or -1 when
        /// none matches or the array is empty.
        /// </summary>
        private int getCCIndexfromID(Guid tmpID)
        {
            int tmpInd = 0;
            foreach (var cctmp in clusters)
            {
                if (cctmp.GetID() == tmpID)
                {
                    return tmpInd;
                }
                tmpInd = tmpInd + 1;
                
            }
            return -1;
        }
        
        private void bnNewFR_Click(object sender, EventArgs e)
        {

        }

       

        private void tbDR_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Creates a design solution named from the dialog and appends it with AddDS. The list is
        /// refreshed only when the dialog returns OK.
        /// </summary>
        private void bnNewDS_Click(object sender, EventArgs e)
        {
            NameDialog form = new NameDialog("New DS");
            if (form.ShowDialog() == DialogResult.OK)
            {
                DesignSolution dstmp = new DesignSolution(form.OutData);
                activeCluster.AddDS(dstmp);
                RefreshDSTab();
            }

        }

        /// <summary>
        /// Adds a parameter to the selected design solution through NameDialog, with the output
        /// flag offered as an unchecked, enabled checkbox. Nothing happens without a selected
        /// solution.
        /// </summary>
        private void bnNewParameter_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];

                NameDialog np = new NameDialog("New Design Parameter");

                // Suggested name counts from the current parameters: a solution with 3 parameters
                // proposes "Parameter #4". The user may change it, so names are not guaranteed
                // unique.
                int iNewPara = activeCluster.arrayDS[index].arrayParameters.Length + 1;
                np.tbName.Text = "Parameter #" + iNewPara.ToString();
                np.cbOutputParameter.Checked = false;
                np.cbOutputParameter.Enabled = true;

                if (np.ShowDialog() == DialogResult.OK)
                {
                    CCParameter pTmp = new CCParameter(np.tbName.Text);
                    pTmp.SetOutputParameter(np.cbOutputParameter.Checked);
                    activeCluster.arrayDS[index].AddParameter(pTmp);
                }
                // Runs even after Cancel, so the tab is redrawn either way.
                RefreshDSTab();
            }
        }

     

        /// <summary>
        /// Fills the design solution tab for the selected row: caption, picture, parameter rows,
        /// TRL, flags, description and the realization combo with its path. With no selection only
        /// the flags, the erase checkbox's enabled state and TRL are reset.
        /// </summary>
        private void lvDS_SelectedIndexChanged(object sender, EventArgs e)
        {
     
            // The formula label is cleared on every selection change, including when the selection
            // becomes empty.
            labelFormula.Text = "";
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
            
                int index = lvDS.SelectedIndices[0];
                gbDesignSolution.Text = activeCluster.arrayDS[index].Name;
                Bitmap bitmapT = activeCluster.arrayDS[index].imageDS;
                if (bitmapT != null)
                {

                    pbDSpic.BackgroundImage = bitmapT;
                }
                else
                {
                    pbDSpic.BackgroundImage = null;
                }

                lvParameterSet.Items.Clear();
                // Each row has four columns: name, the fixed text "String", the output flag as
                // "True" or "False", and "Excel" when model has a map for the parameter, else "-".
                for (int i = 0; i < activeCluster.arrayDS[index].arrayParameters.Length; i++)
                {
                    ListViewItem newitem = new ListViewItem(activeCluster.arrayDS[index].arrayParameters[i].GetName());
                    newitem.SubItems.Add("String");
                    if (activeCluster.arrayDS[index].arrayParameters[i].isOutputParameter())
                        newitem.SubItems.Add("True");
                    else
                        newitem.SubItems.Add("False");
                    if (model.MapExist(activeCluster.arrayDS[index].arrayParameters[i]))
                    {
                        newitem.SubItems.Add("Excel");
                    }
                    else
                    {
                        newitem.SubItems.Add("-");
                    }
                    lvParameterSet.Items.Add(newitem);
                }

                // The TRL value is used directly as the combo index, so it must lie within the
                // combo's item range or be -1.
                cbTRL.SelectedIndex = activeCluster.arrayDS[index].TRL;
                
                cbExecutable.Checked = activeCluster.arrayDS[index].Excecutable;
                cbEraseAfterRead.Checked = activeCluster.arrayDS[index].EraseAfterRead;
                rtbDSDescription.Text = activeCluster.arrayDS[index].description;

                // Defaults for every type: path browsing off, path shown as "-", erase-after-read
                // disabled. The branches below switch them on per realization type.
                bnBrowsePath.Enabled = false;
                lbPath.Text = "-";

                cbEraseAfterRead.Enabled = false; 

                
                // Spreadsheet (FreeCAD, whose path is a folder kept in FreeCadFolderPath) is handled
                // here, apart from the chain below. The final else-if excludes it so that its
                // index 1 is not overwritten by -1.
                if (activeCluster.arrayDS[index].realizationType == RealizationType.Spreadsheet)
                {

                    cbRealization.SelectedIndex = 1;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].FreeCadFolderPath;

                }  
                
                // Realization type to combo index: Spreadsheet 1, CATIAVBA 2, CATIAVBS 3,
                // JavaScript 4, Python 5, SQLThread 6. CATIAVBA shows CatiaExcelPath, and the
                // types 3 to 6 show RealizationPath.
                RealizationType realiztaionTmp = activeCluster.arrayDS[index].realizationType;

                if (realiztaionTmp == RealizationType.CATIAVBA)
                {
                    cbRealization.SelectedIndex = 2;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].CatiaExcelPath;
                }
                else if (realiztaionTmp == RealizationType.CATIAVBS)
                {
                    cbRealization.SelectedIndex = 3;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].RealizationPath;
                }
                else if (realiztaionTmp == RealizationType.JavaScript)
                {
                    cbRealization.SelectedIndex = 4;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].RealizationPath;
                    // Erase-after-read can be changed only for JavaScript and Python realizations.
                    cbEraseAfterRead.Enabled = true;
                }
                else if (realiztaionTmp == RealizationType.Python)
                {
                    cbRealization.SelectedIndex = 5;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].RealizationPath;
                    cbEraseAfterRead.Enabled = true;
                }
                else if (realiztaionTmp == RealizationType.SQLThread)
                {
                    cbRealization.SelectedIndex = 6;
                    bnBrowsePath.Enabled = true;
                    lbPath.Text = activeCluster.arrayDS[index].RealizationPath;
                
                
                }
                else if (realiztaionTmp != RealizationType.Spreadsheet)
                {
                    // Any type not in the chain clears the combo, and its path stays "-".
                    cbRealization.SelectedIndex = -1;
                }
            }
            else
            {
                // Without a selection the flags are cleared but caption, picture, parameter rows,
                // description and path keep their previous content.
                cbExecutable.Checked = false;
                cbEraseAfterRead.Checked = false;
                cbEraseAfterRead.Enabled = false;
                cbTRL.SelectedIndex = -1;
                

            }
        }

        /// <summary>
        /// Removes the selected design solution after a confirmation, unless a design
        /// representation still uses it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
   
            
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
     
                // isUsedinDR blocks removal so that no design representation is left pointing at a
                // deleted solution; the user only gets a message.
                if (isUsedinDR(activeCluster.arrayDS[index]))
                {
                    MessageBox.Show("Cannot remove this DS, since it's used in DR!", "Composition used!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                }
                else
                {

                    var dsName = activeCluster.arrayDS[index].Name;
                    if (MessageBox.Show("Are you sure that you want to remove Design Solution " + dsName + "?", "Remove Design Solution?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // Each of the solution's parameters is deleted from model before the
                        // solution itself, while arrayDS[index] can still be reached.
                        foreach (var parameter in activeCluster.arrayDS[index].arrayParameters)
                        {
                            model.DeleteParameter(parameter);
                        }
                       
                        activeCluster.DeleteDS(index);
                        // Removing the selected row leaves lvDS without a selection, so
                        // RefreshDSTab then takes its no-selection branch.
                        lvDS.Items.RemoveAt(index);
                        RefreshDSTab();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the parameter selected in lvParameterSet from model after a confirmation. The
        /// row index is used as an index into arrayParameters, which holds as long as the list was
        /// filled in array order.
        /// </summary>
        private void bnDeleteParameter_Click(object sender, System.EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int index = lvDS.SelectedIndices[0];
                if (lvParameterSet.SelectedItems != null && lvParameterSet.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSet.SelectedIndices[0];
                    if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayDS[index].arrayParameters[parameterIndex].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        model.DeleteParameter(activeCluster.arrayDS[index].arrayParameters[parameterIndex]);
                    }
                    // Runs whether or not the user confirmed.
                    RefreshDSTab();
                }
            }
        }

        /// <summary>
        /// Opens the Rule dialog for the selected design solution parameter and, on OK, stores the
        /// resulting map in model. This map is what makes lvDS_SelectedIndexChanged show "Excel" in
        /// the map column.
        /// </summary>
        private void bnEditDSMap_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int dsIndex = lvDS.SelectedIndices[0];
                if (lvParameterSet.SelectedItems != null && lvParameterSet.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSet.SelectedIndices[0];
                    // Both indexes are read before the dialog opens and are used again after it
                    // closes. The lists should therefore not change while Rule is shown.
                    Rule r = new Rule(model, activeCluster, activeCluster.arrayDS[dsIndex].arrayParameters[parameterIndex]);

                    if (r.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ds = activeCluster.arrayDS[dsIndex];
                        model.SetMap(ds, ds.arrayParameters[parameterIndex], r.getMap());
                    }
                    RefreshDSTab();
                }
            }
        }

        /// <summary>
        /// Adds a parameter to the used cluster selected in lvUsesCC. The name comes from NewVP's
        /// first output value and the global flag from its checkbox.
        /// </summary>
        private void bnNewCSParameter_Click(object sender, EventArgs e)
        {
            if (lvUsesCC.SelectedItems != null && lvUsesCC.SelectedItems.Count > 0)
            {
               
                int index = lvUsesCC.SelectedIndices[0];

                NewVP np = new NewVP("New Parameter");
                np.cbType.Enabled = false;
                if (np.ShowDialog() == DialogResult.OK)
                {
                    CCParameter pTmp = new CCParameter(np.OutData[0]);
                    
                    pTmp.SetGlobalStatus(np.cbGlobalParameter.Checked);
                    activeCluster.arrayCSDS[index].AddParameter(pTmp);
                    // Called only on OK here, unlike bnNewCE_Click, which refreshes even after
                    // Cancel.
                    RefreshCSTab();
                }
            }
        }
 
        /// <summary>
        /// Only the parameter side is refreshed, which keeps lvUsesCC and its selection untouched
        /// while its own event is being handled.
        /// </summary>
        private void lvUsesCC_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCSParamtersTab();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the control interface parameter rows for the selected entry. Rows have name,
        /// "String" and map status, with no output column unlike the design solution rows. With no
        /// selection the lists are left as they are.
        /// </summary>
        private void lvCIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
                {
                    int index = lvCI.SelectedIndices[0];
                    gbControlInterface.Text = activeCluster.arrayCIDS[index].Name;
                    lvParameterSetCI.Items.Clear();
                    for (int i = 0; i < activeCluster.arrayCIDS[index].arrayParameters.Length; i++)
                    {
                        ListViewItem newitem = new ListViewItem(activeCluster.arrayCIDS[index].arrayParameters[i].GetName());
                        newitem.SubItems.Add("String");

                        if (model.MapExist(activeCluster.arrayCIDS[index].arrayParameters[i]))
                        {
                            newitem.SubItems.Add("Excel");
                        }
                        else
                        {
                            newitem.SubItems.Add("-");
                        }
                        lvParameterSetCI.Items.Add(newitem);
                    
                    }
                }
            
        }
        /// <summary>
        /// Creates a control interface named from the dialog and appends it with AddCIDS, then
        /// refreshes the CI tab.
        /// </summary>
        private void bnNewCI_Click(object sender, EventArgs e)
        {
            NameDialog form = new NameDialog("New CI");
            if (form.ShowDialog() == DialogResult.OK)
            {
                DesignSolution dstmp = new DesignSolution(form.OutData);
                activeCluster.AddCIDS(dstmp);
                RefreshCITab();
            }
            
        }

        /// <summary>
        /// Adds a parameter to the selected control interface, offering output, global and reset
        /// flags, all unchecked and enabled. The suggested name follows the same count-plus-one
        /// scheme as design parameters.
        /// </summary>
        private void bnNewCIPara_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
            {
                int index = lvCI.SelectedIndices[0];

                NameDialog np = new NameDialog("New Control Interface Parameter");
                int iNewPara = activeCluster.arrayCIDS[index].arrayParameters.Length + 1;
                np.tbName.Text = "Parameter #" + iNewPara.ToString();
                
                np.cbOutputParameter.Enabled = true;
                np.cbOutputParameter.Checked = false;
                np.cbGlobalParameter.Checked = false;
                np.cbGlobalParameter.Enabled = true;
                np.cbReset.Checked = false;
                np.cbReset.Enabled = true;

                if (np.ShowDialog() == DialogResult.OK)
                {
                    CCParameter pTmp = new CCParameter(np.tbName.Text);
                    pTmp.SetOutputParameter(np.cbOutputParameter.Checked);
                    pTmp.SetGlobalStatus(np.cbGlobalParameter.Checked);
                    pTmp.SetResetStatus(np.cbReset.Checked);

                    activeCluster.arrayCIDS[index].AddParameter(pTmp);
                }

                
                // Runs after both OK and Cancel.
                RefreshCITab();
            }
        }

        /// <summary>
        /// Deletes the selected control interface parameter from model after a confirmation. It
        /// mirrors bnDeleteParameter_Click, using arrayCIDS and lvParameterSetCI.
        /// </summary>
        private void bnDeleteCIParameter_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
            {
                int index = lvCI.SelectedIndices[0];
                if (lvParameterSetCI.SelectedItems != null && lvParameterSetCI.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSetCI.SelectedIndices[0];
                    if (MessageBox.Show("Are you sure that you want to remove parameter " + activeCluster.arrayCIDS[index].arrayParameters[parameterIndex].GetName() + "?", "Remove Parameter?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        model.DeleteParameter(activeCluster.arrayCIDS[index].arrayParameters[parameterIndex]);
                        
                      
                    }
                    RefreshCITab();
                }
            }
        }

        /// <summary>
        /// Opens the Rule dialog for the selected control interface parameter and stores the map in
        /// model on OK, as bnEditDSMap_Click does for design solutions.
        /// </summary>
        private void bnEditMapCI_Click(object sender, EventArgs e)
        {
            if (lvCI.SelectedItems != null && lvCI.SelectedItems.Count > 0)
            {
                int ciIndex = lvCI.SelectedIndices[0];
                if (lvParameterSetCI.SelectedItems != null && lvParameterSetCI.SelectedItems.Count > 0)
                {
                    int parameterIndex = lvParameterSetCI.SelectedIndices[0];
                    Rule r = new Rule(model, activeCluster, activeCluster.arrayCIDS[ciIndex].arrayParameters[parameterIndex]);

                    if (r.ShowDialog() == DialogResult.OK)
                    {
                        DesignSolution ci = activeCluster.arrayCIDS[ciIndex];
                        model.SetMap(ci, ci.arrayParameters[parameterIndex], r.getMap());

                    }
                    RefreshCITab();
                }
            }
        }
        /// <summary>
        /// Creates an interface named from the dialog, appends it with AddIFDS and refreshes the
        /// interface tab.
        /// </summary>
        private void bnNewIF_Click(object sender, EventArgs e)
        {
            NameDialog form = new NameDialog("New IF");
            if (form.ShowDialog() == DialogResult.OK)
            {
                DesignSolution dstmp = new DesignSolution(form.OutData);
                activeCluster.AddIFDS(dstmp);
                RefreshIFTab();
            }
            
        }

        /// <summary>
        /// Enables the IA type combo and its add button only while the selected IA parameter is
        /// named exactly "Type". The comparison is case-sensitive, and with no parameter selected
        /// both controls keep their state.
        /// </summary>
        private void listView12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIADS.SelectedItems != null && lvIADS.SelectedItems.Count > 0)
            {
                int index = lvIADS.SelectedIndices[0];
                if ((lvIADSParameters.SelectedItems != null && lvIADSParameters.SelectedItems.Count > 0))
                {
                    if (activeCluster.arrayIADS[index].arrayParameters[lvIADSParameters.SelectedIndices[0]].GetName() == "Type")
                    {
                        cbIAType.Enabled = true;
                        bnAddIAtype.Enabled = true;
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
        /// Adds a parameter to the selected interface through NewVP, using only the first output
        /// value as its name. The tab is refreshed only on OK.
        /// </summary>
        private void bnNewIFParameter_Click(object sender, EventArgs e)
        {
            if (lvInterface.SelectedItems != null && lvInterface.SelectedItems.Count > 0)
            {
                int index = lvInterface.SelectedIndices[0];

                NewVP np = new NewVP("New Parameter");
                np.cbType.Enabled = false;
                if (np.ShowDialog() == DialogResult.OK)
                {
                    CCParameter pTmp = new CCParameter(np.OutData[0]);
                    activeCluster.arrayIFDS[index].AddParameter(pTmp);
                    RefreshIFTab();
                }
            }
        }


    }
}
