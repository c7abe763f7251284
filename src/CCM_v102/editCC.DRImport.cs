/*
 * Event handlers and helpers for the composite-component editing form, acting on the component in
 * activeCluster and mostly on the DR at arrayDR[DR_Index]. One handler moves a DR's selected
 * elements and parameter maps into another component of model.Components. fitView computes a
 * bounding box of a DR's elements and derives a zoom and pan that centre it, snapped to the
 * trackDR slider. importDR attaches another DR's own element objects, while importDRcopy clones
 * them; both then rewire cloned parameter maps to the new IDs and mark everything DRcopy, which is
 * what ClearDR later removes. The remaining handlers copy list-driven edits (paths, names, flags,
 * descriptions, image) straight into activeCluster arrays, and most drawing changes end with
 * bufferedPanel.Refresh.
 */
namespace CCM_v102
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Form for editing a composite component.
    /// </summary>
    public partial class editCC : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Move selected DR to another CC
        /// </summary>
        private void bnMoveToCC_Click(object sender, System.EventArgs e)
        {
            // The move needs a selected row in lvDR, but the DR actually moved from is
            // arrayDR[DR_Index], so that index has to point at the DR the user picked.
            if (this.lvDR.SelectedItems != null)
            {
                if (this.lvDR.SelectedItems.Count > 0)
                {
                    // Select a CC
                    NameDialog ccDialog = new NameDialog("Select target CC", this.model.Components);
                    // The dialog lists model.Components, and the combo index it returns is used
                    // directly as an index into that array, so the dialog's list order must match
                    // the array order.
                    if ((ccDialog.ShowDialog() == DialogResult.OK))
                    {
                        int selection = ccDialog.cbDS.SelectedIndex;
                        // An index of -1 means no component was chosen; nothing is moved, but the
                        // panel is still refreshed further down.
                        if ((selection != -1))
                        {
                            // Make sure newlyselected CC is not the one which the DR is already positioned within (edited)
                            Guid targetID = this.model.Components[selection].GetID();
                            // Choosing the component being edited is ignored by comparing IDs;
                            // otherwise elements would be deleted from and re-added to the same
                            // component.
                            if ((this.activeCluster.GetID() != targetID))
                            {
                                // Add DRconnections to DR in target CC
                                // The connections are collected before any element is moved. The
                                // loop below then detaches them from the source DR and hands them
                                // to the new DR.
                                ParameterMap[] connectedMaps = this.activeCluster.arrayDR[this.DR_Index].PMconnectedtoSelectedDR();

                                // Create DR in new CC
                                DesignSolution ce = this.dsMove;
                                DesignRepresentation moveDR = null;
                                // The new DR receives dsMove in its constructor only when dsMove
                                // is set and getDRType reports it as the TOP element of the source
                                // DR; otherwise only the generated name is passed, e.g. "Moved
                                // from CC:Frame/DR:Main" for component Frame and DR Main.
                                if ((ce != null) && (this.activeCluster.arrayDR[this.DR_Index].getDRType(ce) == DRType.TOP))
                                {
                                    moveDR = new DesignRepresentation("Moved from CC:" + this.activeCluster.GetName() + "/DR:" + this.activeCluster.arrayDR[this.DR_Index].Name, this.dsMove);
                                }
                                else
                                {
                                    moveDR = new DesignRepresentation("Moved from CC:" + this.activeCluster.GetName() + "/DR:" + this.activeCluster.arrayDR[this.DR_Index].Name);
                                }

                                // Add DR
                                this.model.Components[selection].AddDR(moveDR);

                                // Set new position for DR
                                moveDR.translateX = this.activeCluster.arrayDR[this.DR_Index].translateX;
                                // Copying pan and scale makes the moved DR open with the same view
                                // position and zoom as the source DR.
                                moveDR.translateY = this.activeCluster.arrayDR[this.DR_Index].translateY;
                                moveDR.Scale = this.activeCluster.arrayDR[this.DR_Index].Scale;

                                // Add DR connections
                                for (int i = 0; (i < connectedMaps.Length); i = (i + 1))
                                {
                                    // Each collected map is attached to the new DR first and then
                                    // removed from the source DR's used maps, so none is lost
                                    // between the two steps.
                                    moveDR.AddDRParameterMap(connectedMaps[i]);
                                    this.activeCluster.arrayDR[this.DR_Index].DeleteUsedPM(connectedMaps[i]);
                                }

                                // Add DR CEs
                                for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS.Length); )
                                {
                                    // The loop index only advances when an element is skipped,
                                    // because DeleteUsedDS(i) removes the moved element and the
                                    // next one slides into slot i; the Length is read again each
                                    // pass. Example: [A sel, B, C sel] handles A at 0, B at 0
                                    // (skip, i=1), then C at 1, leaving [B].
                                    DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS[i];
                                    if (d.DRselected)
                                    {
                                        // The type returned by getDSType picks both the target
                                        // collection (AddDS, AddIADS, AddIFDS, AddCSDS) and the
                                        // matching removal on activeCluster. A type outside these
                                        // four cases is still attached to moveDR and removed from
                                        // the source DR, but stays in the source component's
                                        // collections.
                                        DSType ceType = this.model.getDSType(d);
                                        switch (ceType)
                                        {
                                            // In each case the element is added to the target
                                            // component, every entry of its arrayParameters is
                                            // passed to model.DeleteParameter, and only then is it
                                            // removed from the source component.
                                            case DSType.IAIBDS:
                                                this.model.Components[selection].AddDS(d);
                                                CCParameter[] iaibParameters = d.arrayParameters;
                                                for (int j = 0; (j < iaibParameters.Length); j = (j + 1))
                                                {
                                                    this.model.DeleteParameter(iaibParameters[j]);
                                                }
                                                this.activeCluster.DeleteDS(d);
                                                break;
                                            case DSType.IADS:
                                                this.model.Components[selection].AddIADS(d);
                                                CCParameter[] iaParameters = d.arrayParameters;
                                                for (int j = 0; (j < iaParameters.Length); j = (j + 1))
                                                {
                                                    this.model.DeleteParameter(iaParameters[j]);
                                                }
                                                this.activeCluster.DeleteIA(d);
                                                break;
                                            case DSType.IFDS:
                                                this.model.Components[selection].AddIFDS(d);
                                                CCParameter[] ifParameters = d.arrayParameters;
                                                for (int j = 0; (j < ifParameters.Length); j = (j + 1))
                                                {
                                                    this.model.DeleteParameter(ifParameters[j]);
                                                }
                                                this.activeCluster.DeleteIF(d);
                                                break;
                                            case DSType.CSDS:
                                                this.model.Components[selection].AddCSDS(d);
                                                CCParameter[] csParameters = d.arrayParameters;
                                                for (int j = 0; (j < csParameters.Length); j = (j + 1))
                                                {
                                                    this.model.DeleteParameter(csParameters[j]);
                                                }
                                                this.activeCluster.DeleteCS(d);
                                                break;
                                        }
                                        // Whatever its type, the element is attached to the new
                                        // DR, then dropped from the source DR by index, which is
                                        // what makes the loop index stay put.
                                        moveDR.AddDRusesDS(d);
                                        this.activeCluster.arrayDR[this.DR_Index].DeleteUsedDS(i);
                                    }
                                    else
                                    {
                                        i = (i + 1);
                                    }

                                }

                                // Add attached FRs
                                for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR.Length); )
                                {
                                    // FRs follow the same index pattern. arrayDRusesFR[i] is read
                                    // again for the attach and the component removal, so
                                    // DeleteUsedFR(i) has to stay the last step; if it ran
                                    // earlier, these reads would pick up the next element.
                                    DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i];
                                    if (d.DRselected)
                                    {
                                        this.model.Components[selection].AddFR(d);
                                        moveDR.AddDRusesFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
                                        this.activeCluster.DeleteFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
                                        this.activeCluster.arrayDR[this.DR_Index].DeleteUsedFR(i);
                                    }
                                    else
                                    {
                                        i = (i + 1);
                                    }

                                }

                                // Add attached Cs
                                for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC.Length); )
                                {
                                    // Constraints are moved with the same ordering as FRs: target
                                    // component, new DR, source component, then removal from the
                                    // source DR by index.
                                    DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i];
                                    if (d.DRselected)
                                    {
                                        this.model.Components[selection].AddC(d);
                                        moveDR.AddDRusesC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
                                        this.activeCluster.DeleteC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
                                        this.activeCluster.arrayDR[this.DR_Index].DeleteUsedC(i);
                                    }
                                    else
                                    {
                                        i = (i + 1);
                                    }

                                }
                            }

                        }

                    }

                    // This refresh runs whenever a DR row is selected, including when the dialog
                    // was cancelled or the same component was chosen.
                    this.bufferedPanel.Refresh();
                }

            }

        }

        private void tbInstanceName_TextChanged(object sender, System.EventArgs e)
        {
            if (this.lvUsesCC.SelectedItems != null)
            {
                if ((this.lvUsesCC.SelectedItems.Count > 0))
                {
                    // The row index of lvUsesCC is used directly as the index into arrayCSDS, so
                    // the list must show the entries in array order; every keystroke rewrites
                    // iName.
                    int index = this.lvUsesCC.SelectedIndices[0];
                    this.activeCluster.arrayCSDS[index].iName = this.tbInstanceName.Text;
                }

            }

        }
        
        /// <summary>
        /// Resets the CompositionRule from CEs.
        /// </summary>
        private void bnResetCompositionRule_Click(object sender, System.EventArgs e)
        {
            if (this.lvUsesCC.SelectedItems != null)
            {
                if ((this.lvUsesCC.SelectedItems.Count > 0))
                {
                    int index = this.lvUsesCC.SelectedIndices[0];
                    // The selected entry's CompositionRuleMap is set to null; no tab or panel is
                    // refreshed here.
                    this.activeCluster.arrayCSDS[index].CompositionRuleMap = null;
                }

            }

        }

        /// <summary>
        /// Browse for the path to the file used to realize this CE
        /// </summary>
        private void bnBrowsePath_Click(object sender, System.EventArgs e)
        {
            if (this.lvDS.SelectedItems != null)
            {
                if ((this.lvDS.SelectedItems.Count > 0))
                {
                    // The row index in lvDS indexes arrayDS directly. The entry's realizationType
                    // chooses which dialog opens and which property receives the path. Any type
                    // not covered by the branches below opens no dialog.
                    int index = this.lvDS.SelectedIndices[0];
                    RealizationType fileType = this.activeCluster.arrayDS[index].realizationType;
                    // An Excel sheet Open file directly
                    if ((fileType == RealizationType.EXCEL))
                    {
                        // The FileName is pre-filled with a label and the filter depends on the
                        // realisation type. Excel paths go to CatiaExcelPath, CATIADPs (FreeCAD)
                        // folders to FreeCadFolderPath, and all other types go to RealizationPath.
                        this.openFileDialogEditCC.FileName = "Excel";
                        this.openFileDialogEditCC.Filter = "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
                        // Only an OK result stores the chosen file and refreshes the DS tab; a
                        // cancel leaves the stored path unchanged.
                        if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
                        {
                            this.activeCluster.arrayDS[index].CatiaExcelPath = this.openFileDialogEditCC.FileName;
                            this.RefreshDSTab();
                        }
                    }
                    else if ((fileType == RealizationType.CWSCRIPT))
                    {
                        this.openFileDialogEditCC.FileName = "VB Script";
                        this.openFileDialogEditCC.Filter = "VB Script (*.vbs)|*.vbs|Any file|*.*";
                        if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
                        {
                            // For this type the script file goes to RealizationPath, and the
                            // filter also offers any file.
                            this.activeCluster.arrayDS[index].RealizationPath = this.openFileDialogEditCC.FileName;
                            this.RefreshDSTab();
                        }
                    }
                    else if ((fileType == RealizationType.IPSSPREADSHEET))
                    {
                        // This type uses the same spreadsheet filter as the first branch but
                        // stores the result in RealizationPath instead of CatiaExcelPath.
                        this.openFileDialogEditCC.FileName = "Excel";
                        this.openFileDialogEditCC.Filter = "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
                        if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
                        {
                            this.activeCluster.arrayDS[index].RealizationPath = this.openFileDialogEditCC.FileName;
                            this.RefreshDSTab();
                        }
                    }
                    else if ((fileType == RealizationType.EXCELVB))
                    {
                        // This type asks for a .csv file (or any file) and stores it in
                        // RealizationPath.
                        this.openFileDialogEditCC.FileName = "CSV";
                        this.openFileDialogEditCC.Filter = "CSV (*.csv)|*.csv|Any file|*.*";
                        if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
                        {
                            this.activeCluster.arrayDS[index].RealizationPath = this.openFileDialogEditCC.FileName;
                            this.RefreshDSTab();
                        }
                    }
                    else if ((fileType == RealizationType.CATIADPs))
                    {
                        // A folder is chosen here instead of a file, and SelectedPath is stored.
                        if ((this.folderBrowserCC.ShowDialog() == DialogResult.OK))
                        {
                            this.activeCluster.arrayDS[index].FreeCadFolderPath = this.folderBrowserCC.SelectedPath;
                            this.RefreshDSTab();
                        }
                    }
                    else if ((fileType == RealizationType.IPS_LUA))
                    {
                        this.openFileDialogEditCC.FileName = "IPS Luad-Script";
                        // Both extensions sit in one filter entry, separated by a semicolon, so
                        // .lua and .script files are listed together.
                        this.openFileDialogEditCC.Filter = "Lua Script (*.lua, *.script)|*.lua;*.script";
                        if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
                        {
                            this.activeCluster.arrayDS[index].RealizationPath = this.openFileDialogEditCC.FileName;
                            this.RefreshDSTab();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Defines if parameter is a control parameter in MultiDis model
        /// </summary>
        private void bnCondition_Click(object sender, System.EventArgs e)
        {
            if (this.lvC.SelectedItems != null)
            {
                if ((this.lvC.SelectedItems.Count > 0))
                {
                    // CIndex comes from lvC and index from lvCParameters. Both index arrays
                    // directly (arrayC and that constraint's arrayParameters), so both lists must
                    // match array order.
                    int CIndex = this.lvC.SelectedIndices[0];
                    int index;
                    if ((this.lvCParameters.SelectedItems != null))
                    {
                        if ((this.lvCParameters.SelectedItems.Count > 0))
                        {
                            index = this.lvCParameters.SelectedIndices[0];
                            // Flips the constraint-condition state of the selected parameter
                            // (false becomes true, true becomes false), then redraws the
                            // constraint tab so the list shows the new state.
                            if ((this.activeCluster.arrayC[CIndex].arrayParameters[index].isConstrainCondition() == false))
                            {
                                this.activeCluster.arrayC[CIndex].arrayParameters[index].setConstrainConditionState(true);
                            }
                            else
                            {
                                this.activeCluster.arrayC[CIndex].arrayParameters[index].setConstrainConditionState(false);
                            }
                            this.RefreshCTab();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Hides/shows the modelled effect of the DR
        /// </summary>
        private void cbShowShadowsDR_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.lvDR.SelectedItems != null)
            {
                if ((this.lvDR.SelectedItems.Count > 0))
                {
                    // The checkbox value is copied onto the DR at DR_Index and the panel is
                    // redrawn, so the effect shows at once.
                    this.activeCluster.arrayDR[this.DR_Index].showShadows = this.cbShowShadowsDR.Checked;
                    this.bufferedPanel.Refresh();
                }

            }

        }

        /// <summary>
        /// Updates the layout of the DSs and FRs
        /// </summary>
        private void fitView()
        {
            // Every DS, FR and C in the DR is treated as a box Sketch.DSwidth by Sketch.DSheight
            // anchored at posX and posY. The union of these boxes gives the extent that is then
            // fitted into tbDR.
            if (this.lvDR.SelectedItems != null)
            {
                if ((this.lvDR.SelectedItems.Count > 0))
                {
                    // Calc bounding box
                    // -----------------------------
                    double minX = 100000000;
                    // The minimums start at a large value so the first element replaces them. The
                    // maximums start at 0, so the box always reaches at least 0 on the right and
                    // bottom, even when every element lies at negative positions.
                    double minY = 100000000;
                    double maxY = 0;
                    double maxX = 0;

                    // 1. Check DSs
                    for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS.Length); i = (i + 1))
                    {
                        DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS[i];
                        double cX = d.posX;
                        if ((cX < minX))
                        {
                            minX = cX;
                        }

                        double cY = d.posY;
                        if ((cY < minY))
                        {
                            minY = cY;
                        }

                        // Right and bottom edges are position plus the fixed element size. For
                        // example, a DS at posX 120 with a width of 80 extends maxX to 200.
                        if (((Sketch.DSwidth + d.posX) > maxX))
                        {
                            maxX = (Sketch.DSwidth + d.posX);
                        }

                        if (((Sketch.DSheight + d.posY) > maxY))
                        {
                            maxY = (Sketch.DSheight + d.posY);
                        }

                    }

                    // 2. Check FRs
                    for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR.Length); i = (i + 1))
                    {
                        // The FR pass uses the same box size and update rules as the DS pass.
                        DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i];
                        double cX = d.posX;
                        if ((cX < minX))
                        {
                            minX = cX;
                        }

                        double cY = d.posY;
                        if ((cY < minY))
                        {
                            minY = cY;
                        }

                        if (((Sketch.DSwidth + d.posX) > maxX))
                        {
                            maxX = (Sketch.DSwidth + d.posX);
                        }

                        if (((Sketch.DSheight + d.posY) > maxY))
                        {
                            maxY = (Sketch.DSheight + d.posY);
                        }

                    }

                    // 3. Check CEs
                    for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC.Length); i = (i + 1))
                    {
                        // Constraints are measured with the same fixed box as DSs and FRs.
                        DesignSolution d = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i];
                        double cX = d.posX;
                        if ((cX < minX))
                        {
                            minX = cX;
                        }

                        double cY = d.posY;
                        if ((cY < minY))
                        {
                            minY = cY;
                        }

                        if (((Sketch.DSwidth + d.posX) > maxX))
                        {
                            maxX = (Sketch.DSwidth + d.posX);
                        }

                        if (((Sketch.DSheight + d.posY) > maxY))
                        {
                            maxY = (Sketch.DSheight + d.posY);
                        }

                    }
                    double width = this.tbDR.Width;
                    double height = this.tbDR.Height;
                    double dRwidth = maxX - minX;
                    double dRheight = maxY - minY;
                    // The zoom is the smaller of the height and width ratios, times 0.9 to leave a
                    // 10% margin. Example: tbDR 800×600 and a box 400×200 give min(3, 2) × 0.9 =
                    // 1.8.
                    float scale = System.Convert.ToSingle(System.Math.Min((height / dRheight), (width / dRwidth)) * 0.9);
                    this.scaleDR = scale;

                    // Update scale
                    int trackValue = (int)(200d / scale);
                    trackValue = System.Math.Max(trackValue, this.trackDR.Minimum);
                    trackValue = System.Math.Min(trackValue, this.trackDR.Maximum);
                    this.scaleDR = 200 / (float)trackValue;
                    this.trackDR.Value = trackValue;
                    // The snapped zoom is saved on the DR itself, and showScaleDR is called after
                    // scaleDR is final.
                    this.activeCluster.arrayDR[this.DR_Index].Scale = this.scaleDR;
                    this.showScaleDR();

                    float finalScale = this.scaleDR;
                    double inverseScale = 1d / finalScale;
                    // The pan is half of the unused panel width converted to drawing units
                    // (divided by the zoom), minus minX. Example: width 800, zoom 1.8018 and box
                    // width 400 leave about 79 pixels, which is roughly 44 drawing units, so
                    // translateDR_X ≈ 22 − minX.
                    this.translateDR_X = (float)((width - finalScale * dRwidth) * inverseScale * 0.5) - (float)minX;
                    this.translateDR_Y = (float)((height - finalScale * dRheight) * inverseScale * 0.5) - (float)minY;
                    this.bufferedPanel.Refresh();
                }

            }

        }

        private void bnFit_Click(object sender, System.EventArgs e)
        {
            // The Fit button runs the same fitting that happens when the DR tab is opened.
            this.fitView();
        }

        /// <summary>
        /// Copy all design structures in another DR
        /// </summary>
        private void importDR(DesignRepresentation importDR, DesignSolution connectingCE)
        {
            // position offset to apply
            int posOffsetX = 0;
            int posOffsetY = 0;
            DesignSolution[] newDSs = new DesignSolution[0];
            DesignSolution boundingBoxTL = null;
            // These arrays are read from the DR being imported, and its elements are added to
            // arrayDR[DR_Index] of the active cluster.
            DesignSolution[] impArray = importDR.arrayDRusesDS;
            // Element 0 is read without a length check, so the imported DR must contain at least
            // one DS.
            DesignSolution first = impArray[0];
            // Only when the first DS is flagged DRtop does it become the anchor, with offset =
            // connectingCE position − anchor position. Example: top at (50,40) and connectingCE at
            // (300,200) give (250,160); otherwise both offsets stay 0.
            if (first.DRtop)
            {
                boundingBoxTL = first;
                posOffsetX = (connectingCE.posX - boundingBoxTL.posX);
                posOffsetY = (connectingCE.posY - boundingBoxTL.posY);
            }

            // Add CEs imported from DR
            for (int i = 0; (i < impArray.Length); i = (i + 1))
            {
                DesignSolution d = impArray[i];
                // Every DS flagged DRtop is skipped, not only the first, so top elements are never
                // attached and never enter newDSs.
                if (!d.DRtop)
                {
                    // Update attr
                    d.DRcopy = true;
                    d.DRselected = true;
                    d.posRelX = posOffsetX;
                    d.posRelY = posOffsetY;
                    this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(d);
                    // newDSs grows by one slot per imported element and collects every DS, FR and
                    // C for the ID remapping of parameter maps below.
                    System.Array.Resize(ref newDSs, newDSs.Length + 1);
                    newDSs[(newDSs.Length - 1)] = d;
                }

            }

            // Add FRs
            DesignSolution[] frArray = importDR.arrayDRusesFR;
            for (int i = 0; (i < frArray.Length); i = (i + 1))
            {
                DesignSolution d = frArray[i];
                d.DRcopy = true;
                d.DRselected = true;
                d.posRelX = posOffsetX;
                d.posRelY = posOffsetY;
                this.activeCluster.arrayDR[this.DR_Index].AddDRusesFR(d);
                System.Array.Resize(ref newDSs, newDSs.Length + 1);
                newDSs[(newDSs.Length - 1)] = d;
            }

            // Add Constraints
            DesignSolution[] cArray = importDR.arrayDRusesC;
            for (int i = 0; (i < cArray.Length); i = (i + 1))
            {
                DesignSolution d = cArray[i];
                d.DRcopy = true;
                d.DRselected = true;
                d.posRelX = posOffsetX;
                d.posRelY = posOffsetY;
                this.activeCluster.arrayDR[this.DR_Index].AddDRusesC(d);
                System.Array.Resize(ref newDSs, newDSs.Length + 1);
                newDSs[(newDSs.Length - 1)] = d;
            }

            // Add design rule
            ParameterMap[] arrayPM = importDR.arrayDRconnections;
            for (int i = 0; (i < arrayPM.Length); i = (i + 1))
            {
                // Each map is cloned, marked DRcopy, and any end whose ID equals an imported
                // element's modelID is rewritten to that element's ID.
                ParameterMap pm = new ParameterMap(arrayPM[i], true);
                pm.DRcopy = true;
                for (int dsIndex = 0; (dsIndex < newDSs.Length); dsIndex = (dsIndex + 1))
                {
                    DesignSolution d = newDSs[dsIndex];
                    if ((pm.targetParameter == d.modelID))
                    {
                        pm.targetParameter = d.ID;
                    }

                    if ((pm.parentParameterID == d.modelID))
                    {
                        pm.parentParameterID = d.ID;
                    }

                }

                // Changes required so parameter map connected to top is connected to the CE which imported the DR set
                if ((boundingBoxTL != null))
                {
                    if ((pm.parentParameterID == boundingBoxTL.ID))
                    {
                        pm.parentParameterID = connectingCE.ID;
                    }

                    if ((pm.targetParameter == boundingBoxTL.ID))
                    {
                        pm.targetParameter = connectingCE.ID;
                    }

                }
                // Each cloned map is added to the active DR; the imported DR's own maps are not
                // changed.
                this.activeCluster.arrayDR[this.DR_Index].AddDRParameterMap(pm);
            }

            // Deselects the Connecting Element
            connectingCE.DRselected = false;
            this.DRDSMove = true;
            this.DRMultiAreSelected = true;
        }

        /// <summary>
        /// Copy all design structures in another DR
        /// </summary>
        private void importDRcopy(DesignRepresentation importDR, DesignSolution connectingCE)
        {
            // position offset to apply
            int posOffsetX = 0;
            int posOffsetY = 0;
            DesignSolution[] newDSs = new DesignSolution[0];
            DesignSolution boundingBoxTL = null;
            DesignSolution[] impArray = importDR.arrayDRusesDS;
            DesignSolution first = impArray[0];
            if (first.DRtop)
            {
                boundingBoxTL = first;
                posOffsetX = (connectingCE.posX - boundingBoxTL.posX);
                posOffsetY = (connectingCE.posY - boundingBoxTL.posY);
            }

            // Add CEs imported from DR
            for (int i = 0; (i < impArray.Length); i = (i + 1))
            {
                DesignSolution original = impArray[i];
                if (!original.DRtop)
                {
                    // Update attr
                    DesignSolution d = new DesignSolution(original, true);
                    d.DRcopy = true;
                    d.importingCE = connectingCE.ID;
                    d.DRselected = true;
                    d.posX = (d.posX + posOffsetX);
                    d.posY = (d.posY + posOffsetY);
                    this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(d);
                    System.Array.Resize(ref newDSs, newDSs.Length + 1);
                    newDSs[(newDSs.Length - 1)] = d;
                }

            }

            // Add FRs
            DesignSolution[] frArray = importDR.arrayDRusesFR;
            for (int i = 0; (i < frArray.Length); i = (i + 1))
            {
                DesignSolution original = frArray[i];
                // FRs are cloned, tagged and shifted the same way as DSs; no DRtop check is made
                // for them.
                DesignSolution d = new DesignSolution(original, true);
                d.DRcopy = true;
                d.importingCE = connectingCE.ID;
                d.DRselected = true;
                d.posX = (d.posX + posOffsetX);
                d.posY = (d.posY + posOffsetY);
                this.activeCluster.arrayDR[this.DR_Index].AddDRusesFR(d);
                System.Array.Resize(ref newDSs, newDSs.Length + 1);
                newDSs[(newDSs.Length - 1)] = d;
            }

            // Add Constraints
            DesignSolution[] cArray = importDR.arrayDRusesC;
            for (int i = 0; (i < cArray.Length); i = (i + 1))
            {
                DesignSolution original = cArray[i];
                // Constraint clones get the same flags, importing element ID and offset as the
                // other clones.
                DesignSolution d = new DesignSolution(original, true);
                d.DRcopy = true;
                d.DRselected = true;
                d.importingCE = connectingCE.ID;
                d.posX = (d.posX + posOffsetX);
                d.posY = (d.posY + posOffsetY);
                this.activeCluster.arrayDR[this.DR_Index].AddDRusesC(d);
                System.Array.Resize(ref newDSs, newDSs.Length + 1);
                newDSs[(newDSs.Length - 1)] = d;
            }

            // Add design rule
            ParameterMap[] arrayPM = importDR.arrayDRconnections;
            for (int i = 0; (i < arrayPM.Length); i = (i + 1))
            {
                ParameterMap pm = new ParameterMap(arrayPM[i], true);
                pm.DRcopy = true;
                // In addition to the two ends remapped by importDR, this variant stamps
                // importingCE on the map and also remaps targetParameterCEID and
                // parentParameterCEID from an element's modelID to its ID.
                pm.importingCE = connectingCE.ID;
                for (int dsIndex = 0; (dsIndex < newDSs.Length); dsIndex = (dsIndex + 1))
                {
                    DesignSolution d = newDSs[dsIndex];
                    if ((pm.targetParameter == d.modelID))
                    {
                        pm.targetParameter = d.ID;
                    }

                    if ((pm.parentParameterID == d.modelID))
                    {
                        pm.parentParameterID = d.ID;
                    }

                    if ((pm.targetParameterCEID == d.modelID))
                    {
                        pm.targetParameterCEID = d.ID;
                    }

                    if ((pm.parentParameterCEID == d.modelID))
                    {
                        pm.parentParameterCEID = d.ID;
                    }

                }
                // A parent CE chain that already has entries gets connectingCE.ID appended; a null
                // or empty chain is left as is.
                Guid[] ceChain = pm.arrayParentParameterCEID;
                if ((ceChain != null))
                {
                    if ((ceChain.Length > 0))
                    {
                        pm.addParentParameterCEID(connectingCE.ID);
                    }

                }

                // The target CE chain is extended under the same rule as the parent chain.
                ceChain = pm.arrayTargetParameterCEID;
                if ((ceChain != null))
                {
                    if ((ceChain.Length > 0))
                    {
                        pm.addTargetParameterCEID(connectingCE.ID);
                    }

                }

                // Changes required so parameter map connected to top is connected to the CE which imported the DR set
                if ((boundingBoxTL != null))
                {
                    if ((pm.parentParameterID == boundingBoxTL.ID))
                    {
                        pm.parentParameterID = connectingCE.ID;
                    }

                    if ((pm.targetParameter == boundingBoxTL.ID))
                    {
                        pm.targetParameter = connectingCE.ID;
                    }

                }
                this.activeCluster.arrayDR[this.DR_Index].AddDRParameterMap(pm);
            }

            // Change all parent/target Parameter ID in DRConnections to define UIBuses of the new instances
            for (int i = 0; (i < this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections.Length); i = (i + 1))
            {
                ParameterMap pm = this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections[i];
                if (pm.DRcopy)
                {
                    if ((pm.iibID != Guid.Empty))
                    {
                        for (int pmIndex = 0; (pmIndex < this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections.Length); pmIndex = (pmIndex + 1))
                        {
                            ParameterMap pm2 = this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections[pmIndex];
                            if ((pm.iibID == pm2.modelID))
                            {
                                pm.iibID = pm2.ID;
                            }

                        }
                    }

                    if ((pm.couplediibID != Guid.Empty))
                    {
                        for (int pmIndex = 0; (pmIndex < this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections.Length); pmIndex = (pmIndex + 1))
                        {
                            ParameterMap pm2 = this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections[pmIndex];
                            if ((pm.couplediibID == pm2.modelID))
                            {
                                pm.couplediibID = pm2.ID;
                            }

                        }
                    }

                }

            }

            // Deselects the Connecting Element
            connectingCE.DRselected = false;
            this.DRDSMove = true;
            this.DRMultiAreSelected = true;
        }
        
        /// <summary>
        /// Refresh Tab with Positions and Sizes of DRs
        /// IF TABDR is selected, fit view
        /// </summary>
        private void tbCC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The check compares the caption of the selected tab with the literal "DR", so
            // renaming that tab stops the automatic fit.
            if ((this.tbCC.SelectedTab.Text == "DR"))
            {
                DesignRepresentation[] trees = this.activeCluster.arrayDR;
                if ((trees != null))
                {
                    if ((trees.Length > 0))
                    {
                        // Selecting the first row of lvDR assumes that lvDR has at least one item
                        // whenever arrayDR is non-empty; fitView then works on arrayDR[DR_Index].
                        this.lvDR.Items[0].Selected = true;
                        this.fitView();
                    }

                }

            }

        }

        /// <summary>
        /// Clear Design and all imported items
        /// </summary>
        private void bnClear_Click(object sender, System.EventArgs e)
        {
            if (this.lvDR.SelectedItems != null)
            {
                if ((this.lvDR.SelectedItems.Count > 0))
                {
                    // Only copied items are removed; after that, the DR is rearranged if its
                    // autoArrange flag is set, and the panel is redrawn.
                    this.ClearDR(this.activeCluster.arrayDR[this.DR_Index]);
                    if (this.activeCluster.arrayDR[this.DR_Index].autoArrange)
                    {
                        this.autoArrange();
                    }

                    this.bufferedPanel.Refresh();
                }

            }

        }

        /// <summary>
        /// Remove all imported and local items in DR from model
        /// </summary>
        /// <param name="dr"> DR to be deleted </param>
        private void ClearDR(DesignRepresentation dr)
        {
            // Clear all items attached to DR
            // 1. Clear CEs
            DesignSolution[] dsArray = dr.arrayDRusesDS;
            // Unlike the move handler, deletion here is by object, and the loop index advances on
            // every pass.
            for (int i = 0; (i < dsArray.Length); i = (i + 1))
            {
                DesignSolution d = dsArray[i];
                // DRimported is reset on every DS, copied or local; FRs and Cs do not get this
                // reset.
                d.DRimported = false;
                if (d.DRcopy)
                {
                    // Only DSs flagged DRcopy are removed, which are the ones added by the import
                    // routines; local DSs remain.
                    dr.DeleteUsedDS(d);
                }

            }

            // 2. Clear FRs
            DesignSolution[] frArray = dr.arrayDRusesFR;
            for (int i = 0; (i < frArray.Length); i = (i + 1))
            {
                DesignSolution d = frArray[i];
                if (d.DRcopy)
                {
                    dr.DeleteUsedFR(d);
                }

            }

            // 3. Clear Cs
            DesignSolution[] cArray = dr.arrayDRusesC;
            for (int i = 0; (i < cArray.Length); i = (i + 1))
            {
                DesignSolution d = cArray[i];
                if (d.DRcopy)
                {
                    dr.DeleteUsedC(d);
                }

            }

            // 4. Clear DRconnections
            ParameterMap[] pmArray = dr.arrayDRconnections;
            for (int i = 0; (i < pmArray.Length); i = (i + 1))
            {
                ParameterMap pm = pmArray[i];
                // Only parameter maps flagged DRcopy are removed, so maps created directly in this
                // DR are kept.
                if (pm.DRcopy)
                {
                    dr.DeleteUsedPM(pm);
                }

            }

        }

        /// <summary>
        /// add image to Composite Component
        /// </summary>
        private void bnCCpic_Click(object sender, System.EventArgs e)
        {
            this.openFileDialogEditCC.FileName = "";
            // The file name is cleared and the filter allows only .jpg files.
            this.openFileDialogEditCC.Filter = "CC image(*.jpg)|*.jpg";
            if ((this.openFileDialogEditCC.ShowDialog() == DialogResult.OK))
            {
                System.Drawing.Image ccImage = System.Drawing.Image.FromFile(this.openFileDialogEditCC.FileName);
                System.Drawing.Bitmap displayImage;
                // The image is scaled to fit picCC along its longer side while keeping its aspect
                // ratio. Example: 1200×800 into a 300-wide box gives ratio 4 and 300×200; 600×900
                // into a 150-high box gives ratio 6 and 100×150.
                if ((ccImage.Height > ccImage.Width))
                {
                    double ratio = (double)ccImage.Height / this.picCC.Height;
                    displayImage = new System.Drawing.Bitmap(ccImage, ((int)((ccImage.Width / ratio))), this.picCC.Height);
                }
                else
                {
                    double ratio = (double)ccImage.Width / this.picCC.Width;
                    displayImage = new System.Drawing.Bitmap(ccImage, this.picCC.Width, ((int)((ccImage.Height / ratio))));
                }
                // The scaled copy is kept; the source is released so the file is not locked.
                ccImage.Dispose();
                // The scaled bitmap is set to 100 dpi in both directions before it is stored on
                // the component and shown.
                displayImage.SetResolution(100F, 100F);
                this.activeCluster.imageCC = displayImage;
                this.picCC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.picCC.BackgroundImage = ((System.Drawing.Image)(this.activeCluster.imageCC));
            }

        }

        /// <summary>
        /// Deletes image for Composite Component
        /// </summary>
        private void bnDeleteCCpic_Click(object sender, System.EventArgs e)
        {
            // Removes the picture from the component and from the picture box.
            this.activeCluster.imageCC = null;
            this.picCC.BackgroundImage = null;
        }

        private void picCC_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Create new IA in DR
        /// </summary>
        private void bnNewIAfromDR_Click(object sender, System.EventArgs e)
        {
            if (this.lvDR.SelectedItems != null)
            {
                if ((this.lvDR.SelectedItems.Count > 0))
                {
                    // The name typed into the dialog becomes the constructor argument of the new
                    // DS.
                    NameDialog IAdialog = new NameDialog("New IA");
                    if ((IAdialog.ShowDialog() == DialogResult.OK))
                    {
                        DesignSolution newIA = new DesignSolution(IAdialog.OutData);
                        // The new DS is registered in the component's IA collection and attached
                        // to the DR at DR_Index, and the IA tab is redrawn afterwards.
                        this.activeCluster.AddIADS(newIA);
                        this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(newIA);
                        // The position is 100 minus the current pan, truncated to an integer.
                        // Example: translateDR_X = 30.6 gives posX 70.
                        newIA.posX = (100 - ((int)(translateDR_X)));
                        newIA.posY = (100 - ((int)(translateDR_Y)));
                        this.bufferedPanel.Refresh();
                        this.RefreshIADSTab();
                    }

                }

            }

        }

        /// <summary>
        /// Fetch existing IA and add to DR
        /// </summary>
        private void bnFetchIA_Click(object sender, System.EventArgs e)
        {
            if (this.lvDR.SelectedItems != null)
            {
                if ((this.lvDR.SelectedItems.Count > 0))
                {
                    // This handler takes the DR from the lvDR selection instead of DR_Index, so
                    // both must refer to the same DR for the result to appear in the drawn DR.
                    int selectedDR = this.lvDR.SelectedIndices[0];
                    NameDialog IAdialog = new NameDialog("Get IA", this.activeCluster);
                    if (((IAdialog.ShowDialog() == DialogResult.OK) 
                                && (IAdialog.cbDS.SelectedIndex != -1)))
                    {
                        // The dialog's combo index selects from arraySelectableDS, which is built
                        // from activeCluster. The chosen existing DS is attached to the DR, not
                        // copied.
                        DesignSolution selectedDS = IAdialog.arraySelectableDS[IAdialog.cbDS.SelectedIndex];
                        this.activeCluster.arrayDR[selectedDR].AddDRusesDS(selectedDS);
                        // The fetched DS is placed at the same pan-adjusted point as a newly
                        // created IA.
                        selectedDS.posX = (100 - ((int)(translateDR_X)));
                        selectedDS.posY = (100 - ((int)(translateDR_Y)));
                    }

                }

            }

            // This refresh runs even when no DR row was selected.
            this.bufferedPanel.Refresh();
        }

        /// <summary>
        /// set erase option after readings from excel (valid to all "Excel" DSs)
        /// </summary>
        private void cbEraseAfterRead_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.lvDS.SelectedItems != null && this.lvDS.SelectedItems.Count > 0)
            {
                // Only the DS at the selected lvDS row receives the checkbox value.
                int index = this.lvDS.SelectedIndices[0];
                this.activeCluster.arrayDS[index].EraseAfterRead = this.cbEraseAfterRead.Checked;
            }

        }

        /// <summary>
        /// Keeps the description of the DS selected in the list
        /// </summary>
        private void rtbDSDescription_TextChanged(object sender, System.EventArgs e)
        {
            // Every text change copies the whole description text into the selected DS.
            if (this.lvDS.SelectedItems != null && this.lvDS.SelectedItems.Count > 0)
                this.activeCluster.arrayDS[this.lvDS.SelectedIndices[0]].description = this.rtbDSDescription.Text;
        }
        
        /// <summary>
        /// Refreshes tabcontrol on resize the form
        /// </summary>
        private void editCC_Resize(object sender, System.EventArgs e)
        {
            // Redraws the tab control whenever the form is resized.
            this.tbCC.Refresh();
        }
    }
}
