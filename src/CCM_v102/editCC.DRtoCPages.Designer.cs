using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;


namespace CCM_v102
{
    public partial class editCC : Form
    {     
         
        /// <summary>
        /// Every control field must be constructed before this runs, else it throws
        /// NullReferenceException.
        /// </summary>
        private void InitializeDRtoCPages()
        {
            this.bnToClipboard.Margin = new System.Windows.Forms.Padding(6);
            this.bnToClipboard.Name = "bnToClipboard";
            this.bnToClipboard.Size = new System.Drawing.Size(162, 48);
            this.bnToClipboard.TabIndex = 78;
            this.bnToClipboard.Text = "To Clipboard";
            this.bnToClipboard.UseVisualStyleBackColor = true;
            this.bnToClipboard.Click += new System.EventHandler(this.bnToClipboard_Click);

            this.bnExpandAll.Location = new System.Drawing.Point(178, 113);
            this.bnExpandAll.Margin = new System.Windows.Forms.Padding(6);
            this.bnExpandAll.Name = "bnExpandAll";
            this.bnExpandAll.Size = new System.Drawing.Size(174, 48);
            this.bnExpandAll.TabIndex = 76;
            this.bnExpandAll.Text = "Expand All";
            this.bnExpandAll.UseVisualStyleBackColor = true;
            this.bnExpandAll.Click += new System.EventHandler(this.bnExpandAll_Click);

            this.bnClear.Location = new System.Drawing.Point(178, 63);
            this.bnClear.Margin = new System.Windows.Forms.Padding(6);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(174, 48);
            this.bnClear.TabIndex = 74;
            this.bnClear.Text = "Clear Import";
            this.bnClear.UseVisualStyleBackColor = true;
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);

            this.bnFit.Location = new System.Drawing.Point(106, 63);
            this.bnFit.Margin = new System.Windows.Forms.Padding(6);
            this.bnFit.Name = "bnFit";
            this.bnFit.Size = new System.Drawing.Size(68, 48);
            this.bnFit.TabIndex = 68;
            this.bnFit.Text = "Fit";
            this.bnFit.UseVisualStyleBackColor = true;
            this.bnFit.Click += new System.EventHandler(this.bnFit_Click);

            this.cbShowShadowsDR.AutoSize = true;
            this.cbShowShadowsDR.Checked = true;
            this.cbShowShadowsDR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowShadowsDR.Location = new System.Drawing.Point(74, 165);
            this.cbShowShadowsDR.Margin = new System.Windows.Forms.Padding(6);
            this.cbShowShadowsDR.Name = "cbShowShadowsDR";
            this.cbShowShadowsDR.Size = new System.Drawing.Size(88, 29);
            this.cbShowShadowsDR.TabIndex = 73;
            this.cbShowShadowsDR.Text = "High";
            this.cbShowShadowsDR.UseVisualStyleBackColor = true;
            this.cbShowShadowsDR.CheckedChanged += new System.EventHandler(this.cbShowShadowsDR_CheckedChanged);

            this.cbShowContraints.AutoSize = true;
            this.cbShowContraints.Checked = true;
            this.cbShowContraints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowContraints.Location = new System.Drawing.Point(14, 165);
            this.cbShowContraints.Margin = new System.Windows.Forms.Padding(6);
            this.cbShowContraints.Name = "cbShowContraints";
            this.cbShowContraints.Size = new System.Drawing.Size(59, 29);
            this.cbShowContraints.TabIndex = 72;
            this.cbShowContraints.Text = "C";
            this.cbShowContraints.UseVisualStyleBackColor = true;
            this.cbShowContraints.CheckedChanged += new System.EventHandler(this.cbShowContraints_CheckedChanged);

            this.bnPrintDR.Enabled = false;
            this.bnPrintDR.Location = new System.Drawing.Point(282, 144);
            this.bnPrintDR.Margin = new System.Windows.Forms.Padding(6);
            this.bnPrintDR.Name = "bnPrintDR";
            this.bnPrintDR.Size = new System.Drawing.Size(64, 48);
            this.bnPrintDR.TabIndex = 70;
            this.bnPrintDR.Text = "Print";
            this.bnPrintDR.UseVisualStyleBackColor = true;
            this.bnPrintDR.Visible = false;
            this.bnPrintDR.Click += new System.EventHandler(this.bnPrintDR_Click);

            this.tbScale.AutoSize = true;
            this.tbScale.Location = new System.Drawing.Point(298, 27);
            this.tbScale.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tbScale.Name = "tbScale";
            this.tbScale.Size = new System.Drawing.Size(42, 25);
            this.tbScale.TabIndex = 67;
            this.tbScale.Text = "1.0";

            this.bnResetScale.Location = new System.Drawing.Point(10, 63);
            this.bnResetScale.Margin = new System.Windows.Forms.Padding(6);
            this.bnResetScale.Name = "bnResetScale";
            this.bnResetScale.Size = new System.Drawing.Size(90, 48);
            this.bnResetScale.TabIndex = 66;
            this.bnResetScale.Text = "Reset";
            this.bnResetScale.UseVisualStyleBackColor = true;
            this.bnResetScale.Click += new System.EventHandler(this.bnResetScale_Click);

            this.trackDR.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trackDR.LargeChange = 1;
            this.trackDR.Location = new System.Drawing.Point(12, 23);
            this.trackDR.Margin = new System.Windows.Forms.Padding(6);
            this.trackDR.Maximum = 4000;
            this.trackDR.Minimum = 50;
            this.trackDR.Name = "trackDR";
            this.trackDR.Size = new System.Drawing.Size(292, 90);
            this.trackDR.TabIndex = 69;
            this.trackDR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackDR.Value = 200;
            this.trackDR.Scroll += new System.EventHandler(this.trackDR_Scroll);

            this.groupBox36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox36.Controls.Add(this.bnDSMdsToCO);
            this.groupBox36.Controls.Add(this.bnDSMdsTofr);
            this.groupBox36.Controls.Add(this.bnDSMdsTods);
            this.groupBox36.Location = new System.Drawing.Point(1566, 912);
            this.groupBox36.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox36.Size = new System.Drawing.Size(220, 204);
            this.groupBox36.TabIndex = 65;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Analysis";

            this.bnDSMdsToCO.Location = new System.Drawing.Point(16, 133);
            this.bnDSMdsToCO.Margin = new System.Windows.Forms.Padding(4);
            this.bnDSMdsToCO.Name = "bnDSMdsToCO";
            this.bnDSMdsToCO.Size = new System.Drawing.Size(190, 48);
            this.bnDSMdsToCO.TabIndex = 47;
            this.bnDSMdsToCO.Text = "PIM - DS to CO";
            this.bnDSMdsToCO.UseVisualStyleBackColor = true;
            this.bnDSMdsToCO.Click += new System.EventHandler(this.bnDSMdsToCO_Click);

            this.bnDSMdsTofr.Location = new System.Drawing.Point(16, 85);
            this.bnDSMdsTofr.Margin = new System.Windows.Forms.Padding(4);
            this.bnDSMdsTofr.Name = "bnDSMdsTofr";
            this.bnDSMdsTofr.Size = new System.Drawing.Size(190, 48);
            this.bnDSMdsTofr.TabIndex = 46;
            this.bnDSMdsTofr.Text = "iib - Matrix";
            this.bnDSMdsTofr.UseVisualStyleBackColor = true;
            this.bnDSMdsTofr.Click += new System.EventHandler(bnDSMdsTofr_Click);

            this.bnDSMdsTods.Location = new System.Drawing.Point(16, 37);
            this.bnDSMdsTods.Margin = new System.Windows.Forms.Padding(4);
            this.bnDSMdsTods.Name = "bnDSMdsTods";
            this.bnDSMdsTods.Size = new System.Drawing.Size(190, 48);
            this.bnDSMdsTods.TabIndex = 45;
            this.bnDSMdsTods.Text = "iw - Matrix";
            this.bnDSMdsTods.UseVisualStyleBackColor = true;
            this.bnDSMdsTods.Click += new System.EventHandler(this.bnDSMdsTods_Click_1);
            
            this.lbDebug.AutoSize = true;
            this.lbDebug.Location = new System.Drawing.Point(2142, 1498);
            this.lbDebug.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbDebug.Name = "lbDebug";
            this.lbDebug.Size = new System.Drawing.Size(0, 25);
            this.lbDebug.TabIndex = 64; 

            this.groupBox33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox33.Controls.Add(this.bnEditDRName);
            this.groupBox33.Controls.Add(this.bnDeleteDR);
            this.groupBox33.Controls.Add(this.bnNewDR);
            this.groupBox33.Controls.Add(this.lvDR);
            this.groupBox33.Location = new System.Drawing.Point(1796, 4);
            this.groupBox33.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox33.Size = new System.Drawing.Size(358, 287);
            this.groupBox33.TabIndex = 55;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Design Rationale";

            this.bnEditDRName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEditDRName.Location = new System.Drawing.Point(40, 233);
            this.bnEditDRName.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditDRName.Name = "bnEditDRName";
            this.bnEditDRName.Size = new System.Drawing.Size(142, 48);
            this.bnEditDRName.TabIndex = 60;
            this.bnEditDRName.Text = "Edit Name";
            this.bnEditDRName.UseVisualStyleBackColor = true;
            this.bnEditDRName.Click += new System.EventHandler(this.bnEditDRName_Click);

            this.bnDeleteDR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDeleteDR.Location = new System.Drawing.Point(190, 233);
            this.bnDeleteDR.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteDR.Name = "bnDeleteDR";
            this.bnDeleteDR.Size = new System.Drawing.Size(142, 48);
            this.bnDeleteDR.TabIndex = 59;
            this.bnDeleteDR.Text = "Delete";
            this.bnDeleteDR.UseVisualStyleBackColor = true;
            this.bnDeleteDR.Click += new System.EventHandler(this.bnDeleteDR_Click);

            this.bnNewDR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bnNewDR.Location = new System.Drawing.Point(40, 185);
            this.bnNewDR.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewDR.Name = "bnNewDR";
            this.bnNewDR.Size = new System.Drawing.Size(292, 48);
            this.bnNewDR.TabIndex = 61;
            this.bnNewDR.Text = "New EF-M tree";
            this.bnNewDR.Click += new System.EventHandler(this.bnNewDR_Click);

            this.lvDR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lvDR.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader3 });
            this.lvDR.FullRowSelect = true;
            this.lvDR.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDR.HideSelection = false;
            this.lvDR.LabelWrap = false;
            this.lvDR.Location = new System.Drawing.Point(6, 29);
            this.lvDR.Margin = new System.Windows.Forms.Padding(4);
            this.lvDR.MultiSelect = false;
            this.lvDR.Name = "lvDR";
            this.lvDR.Size = new System.Drawing.Size(346, 150);
            this.lvDR.TabIndex = 0;
            this.lvDR.UseCompatibleStateImageBehavior = false;
            this.lvDR.View = System.Windows.Forms.View.Details;
            this.lvDR.SelectedIndexChanged += new System.EventHandler(this.lvDR_SelectedIndexChanged);

            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 171;
            
            this.groupBox22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox22.Controls.Add(this.bnNewCEfromDR);
            this.groupBox22.Controls.Add(this.bnPartiotion);
            this.groupBox22.Controls.Add(this.bnFetchIA);
            this.groupBox22.Controls.Add(this.bnNewIAfromDR);
            this.groupBox22.Controls.Add(this.bnMoveToCC);
            this.groupBox22.Controls.Add(this.bnNewCO);
            this.groupBox22.Controls.Add(this.bnNewIFfromDR);
            this.groupBox22.Controls.Add(this.bnFetchIF);
            this.groupBox22.Controls.Add(this.bnFetchFR);
            this.groupBox22.Controls.Add(this.bnFetchC);
            this.groupBox22.Controls.Add(this.bnDRnewDS);
            this.groupBox22.Controls.Add(this.bnMove);
            this.groupBox22.Controls.Add(this.bnNewConstraint);
            this.groupBox22.Controls.Add(this.bnDeleteDRitem);
            this.groupBox22.Controls.Add(this.bnAddCE);
            this.groupBox22.Controls.Add(this.bnFRnew);
            this.groupBox22.Controls.Add(this.bnDSnew);
            this.groupBox22.Location = new System.Drawing.Point(1796, 290);
            this.groupBox22.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox22.Size = new System.Drawing.Size(358, 462);
            this.groupBox22.TabIndex = 39;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Design Options";

            this.bnNewCEfromDR.Location = new System.Drawing.Point(46, 215);
            this.bnNewCEfromDR.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewCEfromDR.Name = "bnNewCEfromDR";
            this.bnNewCEfromDR.Size = new System.Drawing.Size(136, 37);
            this.bnNewCEfromDR.TabIndex = 70;
            this.bnNewCEfromDR.Text = "New CE";
            this.bnNewCEfromDR.UseVisualStyleBackColor = true;
            this.bnNewCEfromDR.Click += new System.EventHandler(this.bnNewCEfromDR_Click);

            this.bnPartiotion.Location = new System.Drawing.Point(46, 290);
            this.bnPartiotion.Margin = new System.Windows.Forms.Padding(4);
            this.bnPartiotion.Name = "bnPartiotion";
            this.bnPartiotion.Size = new System.Drawing.Size(282, 38);
            this.bnPartiotion.TabIndex = 69;
            this.bnPartiotion.Text = "Partition Branch";
            this.bnPartiotion.UseVisualStyleBackColor = true;
            this.bnPartiotion.Click += new System.EventHandler(this.bnPartition_Click);

            this.bnFetchIA.Location = new System.Drawing.Point(190, 179);
            this.bnFetchIA.Margin = new System.Windows.Forms.Padding(4);
            this.bnFetchIA.Name = "bnFetchIA";
            this.bnFetchIA.Size = new System.Drawing.Size(136, 37);
            this.bnFetchIA.TabIndex = 53;
            this.bnFetchIA.Text = "Fetch IA";
            this.bnFetchIA.UseVisualStyleBackColor = true;
            this.bnFetchIA.Click += new System.EventHandler(this.bnFetchIA_Click);

            this.bnNewIAfromDR.Location = new System.Drawing.Point(46, 179);
            this.bnNewIAfromDR.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewIAfromDR.Name = "bnNewIAfromDR";
            this.bnNewIAfromDR.Size = new System.Drawing.Size(136, 37);
            this.bnNewIAfromDR.TabIndex = 52;
            this.bnNewIAfromDR.Text = "New IA";
            this.bnNewIAfromDR.UseVisualStyleBackColor = true;
            this.bnNewIAfromDR.Click += new System.EventHandler(this.bnNewIAfromDR_Click);

            this.bnMoveToCC.Location = new System.Drawing.Point(46, 329);
            this.bnMoveToCC.Margin = new System.Windows.Forms.Padding(4);
            this.bnMoveToCC.Name = "bnMoveToCC";
            this.bnMoveToCC.Size = new System.Drawing.Size(282, 38);
            this.bnMoveToCC.TabIndex = 51;
            this.bnMoveToCC.Text = "Move Selected to CC";
            this.bnMoveToCC.UseVisualStyleBackColor = true;
            this.bnMoveToCC.Click += new System.EventHandler(this.bnMoveToCC_Click);

            this.bnNewCO.Location = new System.Drawing.Point(118, 252);
            this.bnNewCO.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewCO.Name = "bnNewCO";
            this.bnNewCO.Size = new System.Drawing.Size(136, 37);
            this.bnNewCO.TabIndex = 50;
            this.bnNewCO.Text = "New CO";
            this.bnNewCO.UseVisualStyleBackColor = true;
            this.bnNewCO.Click += new System.EventHandler(this.bnNewCO_Click);

            this.bnNewIFfromDR.Location = new System.Drawing.Point(46, 142);
            this.bnNewIFfromDR.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewIFfromDR.Name = "bnNewIFfromDR";
            this.bnNewIFfromDR.Size = new System.Drawing.Size(136, 37);
            this.bnNewIFfromDR.TabIndex = 49;
            this.bnNewIFfromDR.Text = "New IF";
            this.bnNewIFfromDR.UseVisualStyleBackColor = true;
            this.bnNewIFfromDR.Click += new System.EventHandler(this.bnNewIFfromDR_Click);
            
            this.bnFetchIF.Location = new System.Drawing.Point(190, 142);
            this.bnFetchIF.Margin = new System.Windows.Forms.Padding(4);
            this.bnFetchIF.Name = "bnFetchIF";
            this.bnFetchIF.Size = new System.Drawing.Size(136, 37);
            this.bnFetchIF.TabIndex = 48;
            this.bnFetchIF.Text = "Fetch IF";
            this.bnFetchIF.UseVisualStyleBackColor = true;
            this.bnFetchIF.Click += new System.EventHandler(this.bnFetchIF_Click);
            
            this.bnFetchFR.Location = new System.Drawing.Point(190, 33);
            this.bnFetchFR.Margin = new System.Windows.Forms.Padding(4);
            this.bnFetchFR.Name = "bnFetchFR";
            this.bnFetchFR.Size = new System.Drawing.Size(136, 37);
            this.bnFetchFR.TabIndex = 47;
            this.bnFetchFR.Text = "Fetch FR";
            this.bnFetchFR.UseVisualStyleBackColor = true;
            this.bnFetchFR.Click += new System.EventHandler(this.bnFetchFR_Click);

            this.bnFetchC.Location = new System.Drawing.Point(190, 69);
            this.bnFetchC.Margin = new System.Windows.Forms.Padding(4);
            this.bnFetchC.Name = "bnFetchC";
            this.bnFetchC.Size = new System.Drawing.Size(136, 37);
            this.bnFetchC.TabIndex = 46;
            this.bnFetchC.Text = "Fetch C";
            this.bnFetchC.UseVisualStyleBackColor = true;
            this.bnFetchC.Click += new System.EventHandler(this.bnFetchC_Click);

            this.bnDRnewDS.Location = new System.Drawing.Point(46, 106);
            this.bnDRnewDS.Margin = new System.Windows.Forms.Padding(4);
            this.bnDRnewDS.Name = "bnDRnewDS";
            this.bnDRnewDS.Size = new System.Drawing.Size(136, 37);
            this.bnDRnewDS.TabIndex = 45;
            this.bnDRnewDS.Text = "New DS";
            this.bnDRnewDS.UseVisualStyleBackColor = true;
            this.bnDRnewDS.Click += new System.EventHandler(this.bnDRnewDS_Click);

            this.bnMove.Location = new System.Drawing.Point(46, 367);
            this.bnMove.Margin = new System.Windows.Forms.Padding(4);
            this.bnMove.Name = "bnMove";
            this.bnMove.Size = new System.Drawing.Size(282, 38);
            this.bnMove.TabIndex = 44;
            this.bnMove.Text = "Move Selected to FM-tree";
            this.bnMove.UseVisualStyleBackColor = true;
            this.bnMove.Click += new System.EventHandler(this.bnMove_Click);

            this.bnNewConstraint.Location = new System.Drawing.Point(46, 69);
            this.bnNewConstraint.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewConstraint.Name = "bnNewConstraint";
            this.bnNewConstraint.Size = new System.Drawing.Size(136, 37);
            this.bnNewConstraint.TabIndex = 43;
            this.bnNewConstraint.Text = "New C";
            this.bnNewConstraint.UseVisualStyleBackColor = true;
            this.bnNewConstraint.Click += new System.EventHandler(this.bnNewConstraint_Click);

            this.bnDeleteDRitem.Location = new System.Drawing.Point(46, 406);
            this.bnDeleteDRitem.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteDRitem.Name = "bnDeleteDRitem";
            this.bnDeleteDRitem.Size = new System.Drawing.Size(282, 37);
            this.bnDeleteDRitem.TabIndex = 42;
            this.bnDeleteDRitem.Text = "Delete Selected";
            this.bnDeleteDRitem.UseVisualStyleBackColor = true;
            this.bnDeleteDRitem.Click += new System.EventHandler(this.bnDeleteDRitem_Click);

            this.bnAddCE.Location = new System.Drawing.Point(190, 215);
            this.bnAddCE.Margin = new System.Windows.Forms.Padding(4);
            this.bnAddCE.Name = "bnAddCE";
            this.bnAddCE.Size = new System.Drawing.Size(136, 37);
            this.bnAddCE.TabIndex = 41;
            this.bnAddCE.Text = "Fetch CE";
            this.bnAddCE.UseVisualStyleBackColor = true;
            this.bnAddCE.Click += new System.EventHandler(this.bnAddCE_Click);

            this.bnFRnew.Location = new System.Drawing.Point(46, 33);
            this.bnFRnew.Margin = new System.Windows.Forms.Padding(4);
            this.bnFRnew.Name = "bnFRnew";
            this.bnFRnew.Size = new System.Drawing.Size(136, 37);
            this.bnFRnew.TabIndex = 40;
            this.bnFRnew.Text = "New FR";
            this.bnFRnew.UseVisualStyleBackColor = true;
            this.bnFRnew.Click += new System.EventHandler(this.bnFRnew_Click);

            this.bnDSnew.Location = new System.Drawing.Point(190, 106);
            this.bnDSnew.Margin = new System.Windows.Forms.Padding(4);
            this.bnDSnew.Name = "bnDSnew";
            this.bnDSnew.Size = new System.Drawing.Size(136, 37);
            this.bnDSnew.TabIndex = 39;
            this.bnDSnew.Text = "Fetch DS";
            this.bnDSnew.UseVisualStyleBackColor = true;
            this.bnDSnew.Click += new System.EventHandler(this.bnDSnew_Click);

            // 
            // tbCS
            // 
            this.tbCS.Controls.Add(this.gbCSParameter);
            this.tbCS.Controls.Add(this.bnDeleteCS);
            this.tbCS.Controls.Add(this.label5);
            this.tbCS.Controls.Add(this.gbUses);
            this.tbCS.Controls.Add(this.gbAvailableCC);
            this.tbCS.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbCS.Location = new System.Drawing.Point(8, 26);
            this.tbCS.Margin = new System.Windows.Forms.Padding(4);
            this.tbCS.Name = "tbCS";
            this.tbCS.Padding = new System.Windows.Forms.Padding(4);
            this.tbCS.Size = new System.Drawing.Size(2178, 1110);
            this.tbCS.TabIndex = 3;
            this.tbCS.Text = "CS";
            this.tbCS.UseVisualStyleBackColor = true;
            // 
            // gbCSParameter
            // 
            this.gbCSParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbCSParameter.Controls.Add(this.gbCSinstancename);
            this.gbCSParameter.Controls.Add(this.groupBox3);
            this.gbCSParameter.Controls.Add(this.groupBox8);
            this.gbCSParameter.Controls.Add(this.bnEditCSParameterMap);
            this.gbCSParameter.Controls.Add(this.bnEditCSParameter);
            this.gbCSParameter.Controls.Add(this.bnDeleteCSParameter);
            this.gbCSParameter.Controls.Add(this.bnNewCSParameter);
            this.gbCSParameter.Location = new System.Drawing.Point(14, 626);
            this.gbCSParameter.Margin = new System.Windows.Forms.Padding(6);
            this.gbCSParameter.Name = "gbCSParameter";
            this.gbCSParameter.Padding = new System.Windows.Forms.Padding(6);
            this.gbCSParameter.Size = new System.Drawing.Size(1212, 494);
            this.gbCSParameter.TabIndex = 39;
            this.gbCSParameter.TabStop = false;
            this.gbCSParameter.Text = "%Name Design Solution%";
            // 
            // gbCSinstancename
            // 
            this.gbCSinstancename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbCSinstancename.Controls.Add(this.tbInstanceName);
            this.gbCSinstancename.Location = new System.Drawing.Point(676, 37);
            this.gbCSinstancename.Margin = new System.Windows.Forms.Padding(4);
            this.gbCSinstancename.Name = "gbCSinstancename";
            this.gbCSinstancename.Padding = new System.Windows.Forms.Padding(4);
            this.gbCSinstancename.Size = new System.Drawing.Size(464, 102);
            this.gbCSinstancename.TabIndex = 46;
            this.gbCSinstancename.TabStop = false;
            this.gbCSinstancename.Text = "Instance name (max 15 chars)";
            // 
            // tbInstanceName
            // 
            this.tbInstanceName.Location = new System.Drawing.Point(22, 37);
            this.tbInstanceName.Margin = new System.Windows.Forms.Padding(6);
            this.tbInstanceName.MaxLength = 15;
            this.tbInstanceName.Name = "tbInstanceName";
            this.tbInstanceName.Size = new System.Drawing.Size(412, 31);
            this.tbInstanceName.TabIndex = 0;
            this.tbInstanceName.WordWrap = false;
            this.tbInstanceName.TextChanged += new System.EventHandler(this.tbInstanceName_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvCSParameters);
            this.groupBox3.Location = new System.Drawing.Point(10, 37);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(596, 325);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Parameter Set";
            // 
            // lvCSParameters
            // 
            this.lvCSParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader12,
            this.columnHeader13});
            this.lvCSParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCSParameters.FullRowSelect = true;
            this.lvCSParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCSParameters.HideSelection = false;
            this.lvCSParameters.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Olle")});
            this.lvCSParameters.LabelWrap = false;
            this.lvCSParameters.Location = new System.Drawing.Point(4, 28);
            this.lvCSParameters.Margin = new System.Windows.Forms.Padding(4);
            this.lvCSParameters.MaximumSize = new System.Drawing.Size(1498, 310);
            this.lvCSParameters.MultiSelect = false;
            this.lvCSParameters.Name = "lvCSParameters";
            this.lvCSParameters.Size = new System.Drawing.Size(588, 293);
            this.lvCSParameters.TabIndex = 40;
            this.lvCSParameters.UseCompatibleStateImageBehavior = false;
            this.lvCSParameters.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Name";
            this.columnHeader8.Width = 118;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Type";
            this.columnHeader9.Width = 84;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Parameter Map";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Map Type";
            this.columnHeader13.Width = 84;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.bnResetCompositionRule);
            this.groupBox8.Controls.Add(this.bnEditCompositionRule);
            this.groupBox8.Location = new System.Drawing.Point(676, 169);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(464, 192);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Composition Rule";
            // 
            // bnResetCompositionRule
            // 
            this.bnResetCompositionRule.Location = new System.Drawing.Point(154, 117);
            this.bnResetCompositionRule.Margin = new System.Windows.Forms.Padding(4);
            this.bnResetCompositionRule.Name = "bnResetCompositionRule";
            this.bnResetCompositionRule.Size = new System.Drawing.Size(172, 48);
            this.bnResetCompositionRule.TabIndex = 1;
            this.bnResetCompositionRule.Text = "Reset Rule";
            this.bnResetCompositionRule.UseVisualStyleBackColor = true;
            this.bnResetCompositionRule.Click += new System.EventHandler(this.bnResetCompositionRule_Click);
            // 
            // bnEditCompositionRule
            // 
            this.bnEditCompositionRule.Location = new System.Drawing.Point(154, 58);
            this.bnEditCompositionRule.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditCompositionRule.Name = "bnEditCompositionRule";
            this.bnEditCompositionRule.Size = new System.Drawing.Size(172, 48);
            this.bnEditCompositionRule.TabIndex = 0;
            this.bnEditCompositionRule.Text = "Edit Rule";
            this.bnEditCompositionRule.UseVisualStyleBackColor = true;
            this.bnEditCompositionRule.Click += new System.EventHandler(this.bnEditCompositionRule_Click);
            // 
            // bnEditCSParameterMap
            // 
            this.bnEditCSParameterMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditCSParameterMap.Location = new System.Drawing.Point(380, 392);
            this.bnEditCSParameterMap.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditCSParameterMap.Name = "bnEditCSParameterMap";
            this.bnEditCSParameterMap.Size = new System.Drawing.Size(168, 42);
            this.bnEditCSParameterMap.TabIndex = 38;
            this.bnEditCSParameterMap.Text = "Edit Map";
            this.bnEditCSParameterMap.UseVisualStyleBackColor = true;
            this.bnEditCSParameterMap.Click += new System.EventHandler(this.bnEditCSParameterMap_Click);
            // 
            // bnEditCSParameter
            // 
            this.bnEditCSParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditCSParameter.Location = new System.Drawing.Point(10, 415);
            this.bnEditCSParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditCSParameter.Name = "bnEditCSParameter";
            this.bnEditCSParameter.Size = new System.Drawing.Size(128, 42);
            this.bnEditCSParameter.TabIndex = 37;
            this.bnEditCSParameter.Text = "Edit";
            this.bnEditCSParameter.UseVisualStyleBackColor = true;
            this.bnEditCSParameter.Click += new System.EventHandler(this.bnEditCSParameter_Click);
            // 
            // bnDeleteCSParameter
            // 
            this.bnDeleteCSParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteCSParameter.Location = new System.Drawing.Point(176, 415);
            this.bnDeleteCSParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteCSParameter.Name = "bnDeleteCSParameter";
            this.bnDeleteCSParameter.Size = new System.Drawing.Size(128, 42);
            this.bnDeleteCSParameter.TabIndex = 36;
            this.bnDeleteCSParameter.Text = "Delete";
            this.bnDeleteCSParameter.UseVisualStyleBackColor = true;
            this.bnDeleteCSParameter.Click += new System.EventHandler(this.bnDeleteCSParameter_Click);
            // 
            // bnNewCSParameter
            // 
            this.bnNewCSParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnNewCSParameter.Location = new System.Drawing.Point(10, 369);
            this.bnNewCSParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewCSParameter.Name = "bnNewCSParameter";
            this.bnNewCSParameter.Size = new System.Drawing.Size(292, 42);
            this.bnNewCSParameter.TabIndex = 35;
            this.bnNewCSParameter.Text = "New";
            this.bnNewCSParameter.UseVisualStyleBackColor = true;
            this.bnNewCSParameter.Click += new System.EventHandler(this.bnNewCSParameter_Click);
            // 
            // bnDeleteCS
            // 
            this.bnDeleteCS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDeleteCS.Location = new System.Drawing.Point(580, 576);
            this.bnDeleteCS.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteCS.Name = "bnDeleteCS";
            this.bnDeleteCS.Size = new System.Drawing.Size(398, 40);
            this.bnDeleteCS.TabIndex = 44;
            this.bnDeleteCS.Text = "Remove Connection to CC";
            this.bnDeleteCS.UseVisualStyleBackColor = true;
            this.bnDeleteCS.Click += new System.EventHandler(this.bnDeleteCS_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 4);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(213, 31);
            this.label5.TabIndex = 23;
            this.label5.Text = "Composition Set";
            // 
            // gbUses
            // 
            this.gbUses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbUses.Controls.Add(this.lvUsesCC);
            this.gbUses.Location = new System.Drawing.Point(6, 56);
            this.gbUses.Margin = new System.Windows.Forms.Padding(4);
            this.gbUses.Name = "gbUses";
            this.gbUses.Padding = new System.Windows.Forms.Padding(4);
            this.gbUses.Size = new System.Drawing.Size(1742, 501);
            this.gbUses.TabIndex = 13;
            this.gbUses.TabStop = false;
            this.gbUses.Text = "Is Composed Using";
            // 
            // lvUsesCC
            // 
            this.lvUsesCC.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.ListViewItem testItem = new System.Windows.Forms.ListViewItem("TEST");
            testItem.Checked = true;
            testItem.StateImageIndex = 1;
            this.lvUsesCC.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            testItem});
            this.lvUsesCC.Location = new System.Drawing.Point(4, 28);
            this.lvUsesCC.Margin = new System.Windows.Forms.Padding(6);
            this.lvUsesCC.MultiSelect = false;
            this.lvUsesCC.Name = "lvUsesCC";
            this.lvUsesCC.Size = new System.Drawing.Size(1734, 469);
            this.lvUsesCC.TabIndex = 4;
            this.lvUsesCC.UseCompatibleStateImageBehavior = false;
            this.lvUsesCC.SelectedIndexChanged += new System.EventHandler(this.lvUsesCC_SelectedIndexChanged);
            // 
            // gbAvailableCC
            // 
            this.gbAvailableCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAvailableCC.Controls.Add(this.treeAvailableCCs);
            this.gbAvailableCC.Controls.Add(this.bnUseCC);
            this.gbAvailableCC.Location = new System.Drawing.Point(1816, 56);
            this.gbAvailableCC.Margin = new System.Windows.Forms.Padding(4);
            this.gbAvailableCC.Name = "gbAvailableCC";
            this.gbAvailableCC.Padding = new System.Windows.Forms.Padding(4);
            this.gbAvailableCC.Size = new System.Drawing.Size(340, 553);
            this.gbAvailableCC.TabIndex = 12;
            this.gbAvailableCC.TabStop = false;
            this.gbAvailableCC.Text = "Available CC:s";
            // 
            // treeAvailableCCs
            // 
            this.treeAvailableCCs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeAvailableCCs.Location = new System.Drawing.Point(8, 31);
            this.treeAvailableCCs.Margin = new System.Windows.Forms.Padding(6);
            this.treeAvailableCCs.Name = "treeAvailableCCs";
            this.treeAvailableCCs.Size = new System.Drawing.Size(320, 460);
            this.treeAvailableCCs.TabIndex = 5;
            this.treeAvailableCCs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAvailableCCs_AfterSelect);
            this.treeAvailableCCs.DoubleClick += new System.EventHandler(this.bnNewRule_Click);
            //
            // bnUseCC 
            // 
            this.bnUseCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnUseCC.Location = new System.Drawing.Point(72, 501);
            this.bnUseCC.Margin = new System.Windows.Forms.Padding(4);
            this.bnUseCC.Name = "bnUseCC";
            this.bnUseCC.Size = new System.Drawing.Size(196, 40);
            this.bnUseCC.TabIndex = 3;
            this.bnUseCC.Text = "Use CC";
            this.bnUseCC.UseVisualStyleBackColor = true;
            this.bnUseCC.Click += new System.EventHandler(this.bnUseCC_Click);
            // 
            // tbFR
            // 
            this.tbFR.Controls.Add(this.bnNewReq);
            this.tbFR.Controls.Add(this.bnDeleteFR);
            this.tbFR.Controls.Add(this.label31);
            this.tbFR.Controls.Add(this.bnEditFR);
            this.tbFR.Controls.Add(this.lbReq);
            this.tbFR.Controls.Add(this.groupBox56);
            this.tbFR.Location = new System.Drawing.Point(8, 26);
            this.tbFR.Margin = new System.Windows.Forms.Padding(6);
            this.tbFR.Name = "tbFR";
            this.tbFR.Padding = new System.Windows.Forms.Padding(6);
            this.tbFR.Size = new System.Drawing.Size(2178, 1110);
            this.tbFR.TabIndex = 11;
            this.tbFR.Text = "FR";
            this.tbFR.UseVisualStyleBackColor = true;
            // 
            // bnNewReq
            // 
            this.bnNewReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnNewReq.Location = new System.Drawing.Point(74, 641);
            this.bnNewReq.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewReq.Name = "bnNewReq";
            this.bnNewReq.Size = new System.Drawing.Size(286, 38);
            this.bnNewReq.TabIndex = 57;
            this.bnNewReq.Text = "New";
            this.bnNewReq.Click += new System.EventHandler(this.bnNewReq_Click);
            // 
            // bnDeleteFR
            // 
            this.bnDeleteFR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteFR.Location = new System.Drawing.Point(218, 687);
            this.bnDeleteFR.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteFR.Name = "bnDeleteFR";
            this.bnDeleteFR.Size = new System.Drawing.Size(142, 42);
            this.bnDeleteFR.TabIndex = 54;
            this.bnDeleteFR.Text = "Delete";
            this.bnDeleteFR.UseVisualStyleBackColor = true;
            this.bnDeleteFR.Click += new System.EventHandler(this.bnDeleteFR_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(6, 6);
            this.label31.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(316, 31);
            this.label31.TabIndex = 56;
            this.label31.Text = "Functional Requirements";
            // 
            // bnEditFR
            // 
            this.bnEditFR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditFR.Location = new System.Drawing.Point(74, 687);
            this.bnEditFR.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditFR.Name = "bnEditFR";
            this.bnEditFR.Size = new System.Drawing.Size(142, 42);
            this.bnEditFR.TabIndex = 56;
            this.bnEditFR.Text = "Edit Name";
            this.bnEditFR.UseVisualStyleBackColor = true;
            this.bnEditFR.Click += new System.EventHandler(this.bnEditFR_Click);
            // 
            // lbReq
            // 
            this.lbReq.Controls.Add(this.bnEditFRParameterMap);
            this.lbReq.Controls.Add(this.bnEditFRParameter);
            this.lbReq.Controls.Add(this.bnDeleteFRParameter);
            this.lbReq.Controls.Add(this.bnNewFRParameter);
            this.lbReq.Controls.Add(this.groupBox55);
            this.lbReq.Location = new System.Drawing.Point(502, 54);
            this.lbReq.Margin = new System.Windows.Forms.Padding(6);
            this.lbReq.Name = "lbReq";
            this.lbReq.Padding = new System.Windows.Forms.Padding(6);
            this.lbReq.Size = new System.Drawing.Size(870, 658);
            this.lbReq.TabIndex = 55;
            this.lbReq.TabStop = false;
            this.lbReq.Text = "%Name Design Solution%";
            // 
            // bnEditFRParameterMap
            // 
            this.bnEditFRParameterMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditFRParameterMap.Location = new System.Drawing.Point(604, 560);
            this.bnEditFRParameterMap.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditFRParameterMap.Name = "bnEditFRParameterMap";
            this.bnEditFRParameterMap.Size = new System.Drawing.Size(168, 42);
            this.bnEditFRParameterMap.TabIndex = 38;
            this.bnEditFRParameterMap.Text = "Edit Map";
            this.bnEditFRParameterMap.UseVisualStyleBackColor = true;
            this.bnEditFRParameterMap.Click += new System.EventHandler(this.bnEditFRParameterMap_Click);
            // 
            // bnEditFRParameter
            // 
            this.bnEditFRParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditFRParameter.Location = new System.Drawing.Point(152, 583);
            this.bnEditFRParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditFRParameter.Name = "bnEditFRParameter";
            this.bnEditFRParameter.Size = new System.Drawing.Size(128, 42);
            this.bnEditFRParameter.TabIndex = 37;
            this.bnEditFRParameter.Text = "Edit";
            this.bnEditFRParameter.UseVisualStyleBackColor = true;
            this.bnEditFRParameter.Click += new System.EventHandler(this.bnEditFRParameter_Click);
            // 
            // bnDeleteFRParameter
            // 
            this.bnDeleteFRParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteFRParameter.Location = new System.Drawing.Point(316, 583);
            this.bnDeleteFRParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteFRParameter.Name = "bnDeleteFRParameter";
            this.bnDeleteFRParameter.Size = new System.Drawing.Size(128, 42);
            this.bnDeleteFRParameter.TabIndex = 36;
            this.bnDeleteFRParameter.Text = "Delete";
            this.bnDeleteFRParameter.UseVisualStyleBackColor = true;
            this.bnDeleteFRParameter.Click += new System.EventHandler(this.bnDeleteFRParameter_Click);
            // 
            // bnNewFRParameter
            // 
            this.bnNewFRParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnNewFRParameter.Location = new System.Drawing.Point(152, 537);
            this.bnNewFRParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewFRParameter.Name = "bnNewFRParameter";
            this.bnNewFRParameter.Size = new System.Drawing.Size(292, 42);
            this.bnNewFRParameter.TabIndex = 35;
            this.bnNewFRParameter.Text = "New";
            this.bnNewFRParameter.UseVisualStyleBackColor = true;
            this.bnNewFRParameter.Click += new System.EventHandler(this.bnNewFRParameter_Click);
            // 
            // groupBox55
            // 
            this.groupBox55.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox55.Controls.Add(this.lvReqParameters);
            this.groupBox55.Location = new System.Drawing.Point(10, 35);
            this.groupBox55.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox55.Name = "groupBox55";
            this.groupBox55.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox55.Size = new System.Drawing.Size(826, 494);
            this.groupBox55.TabIndex = 29;
            this.groupBox55.TabStop = false;
            this.groupBox55.Text = "Parameter Set";
            // 
            // lvReqParameters
            // 
            this.lvReqParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader91,
            this.columnHeader92,
            this.columnHeader93,
            this.columnHeader94});
            this.lvReqParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReqParameters.FullRowSelect = true;
            this.lvReqParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvReqParameters.HideSelection = false;
            this.lvReqParameters.LabelWrap = false;
            this.lvReqParameters.Location = new System.Drawing.Point(4, 28);
            this.lvReqParameters.Margin = new System.Windows.Forms.Padding(4);
            this.lvReqParameters.MultiSelect = false;
            this.lvReqParameters.Name = "lvReqParameters";
            this.lvReqParameters.Size = new System.Drawing.Size(818, 462);
            this.lvReqParameters.TabIndex = 0;
            this.lvReqParameters.UseCompatibleStateImageBehavior = false;
            this.lvReqParameters.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader91
            // 
            this.columnHeader91.Text = "Name";
            this.columnHeader91.Width = 118;
            // 
            // columnHeader92
            // 
            this.columnHeader92.Text = "Type";
            this.columnHeader92.Width = 84;
            // 
            // columnHeader93
            // 
            this.columnHeader93.Text = "Parameter Map";
            this.columnHeader93.Width = 100;
            // 
            // columnHeader94
            // 
            this.columnHeader94.Text = "Map Type";
            this.columnHeader94.Width = 84;
            // 
            // groupBox56
            // 
            this.groupBox56.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox56.Controls.Add(this.lvReq);
            this.groupBox56.Location = new System.Drawing.Point(6, 56);
            this.groupBox56.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox56.Name = "groupBox56";
            this.groupBox56.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox56.Size = new System.Drawing.Size(426, 545);
            this.groupBox56.TabIndex = 54;
            this.groupBox56.TabStop = false;
            this.groupBox56.Text = "Requirement Set";
            // 
            // lvReq
            // 
            this.lvReq.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader95});
            this.lvReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReq.FullRowSelect = true;
            this.lvReq.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvReq.HideSelection = false;
            this.lvReq.LabelWrap = false;
            this.lvReq.Location = new System.Drawing.Point(4, 28);
            this.lvReq.Margin = new System.Windows.Forms.Padding(4);
            this.lvReq.MultiSelect = false;
            this.lvReq.Name = "lvReq";
            this.lvReq.Size = new System.Drawing.Size(418, 513);
            this.lvReq.TabIndex = 55;
            this.lvReq.UseCompatibleStateImageBehavior = false;
            this.lvReq.View = System.Windows.Forms.View.Details;
            this.lvReq.SelectedIndexChanged += new System.EventHandler(this.lvReq_SelectedIndexChanged);
            // 
            // columnHeader95
            // 
            this.columnHeader95.Text = "Name";
            this.columnHeader95.Width = 114;
            // 
            // tbC
            // 
            this.tbC.Controls.Add(this.label32);
            this.tbC.Controls.Add(this.gbCName);
            this.tbC.Controls.Add(this.groupBox59);
            this.tbC.Location = new System.Drawing.Point(8, 26);
            this.tbC.Margin = new System.Windows.Forms.Padding(6);
            this.tbC.Name = "tbC";
            this.tbC.Padding = new System.Windows.Forms.Padding(6);
            this.tbC.Size = new System.Drawing.Size(2178, 1110);
            this.tbC.TabIndex = 12;
            this.tbC.Text = "C";
            this.tbC.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(6, 6);
            this.label32.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(153, 31);
            this.label32.TabIndex = 56;
            this.label32.Text = "Constraints";
            // 
            // gbCName
            // 
            this.gbCName.Controls.Add(this.bnCondition);
            this.gbCName.Controls.Add(this.bnEditCParameterMap);
            this.gbCName.Controls.Add(this.bnEditCParameter);
            this.gbCName.Controls.Add(this.bnDeleteCParameter);
            this.gbCName.Controls.Add(this.bnNewCParameter);
            this.gbCName.Controls.Add(this.groupBox58);
            this.gbCName.Location = new System.Drawing.Point(502, 54);
            this.gbCName.Margin = new System.Windows.Forms.Padding(6);
            this.gbCName.Name = "gbCName";
            this.gbCName.Padding = new System.Windows.Forms.Padding(6);
            this.gbCName.Size = new System.Drawing.Size(870, 677);
            this.gbCName.TabIndex = 55;
            this.gbCName.TabStop = false;
            this.gbCName.Text = "%Name Design Solution%";
            // 
            // bnCondition
            // 
            this.bnCondition.Location = new System.Drawing.Point(666, 560);
            this.bnCondition.Margin = new System.Windows.Forms.Padding(6);
            this.bnCondition.Name = "bnCondition";
            this.bnCondition.Size = new System.Drawing.Size(168, 94);
            this.bnCondition.TabIndex = 39;
            this.bnCondition.Text = "Toggle Condition Parameter";
            this.bnCondition.UseVisualStyleBackColor = true;
            this.bnCondition.Click += new System.EventHandler(this.bnCondition_Click);
            // 
            // bnEditCParameterMap
            // 
            this.bnEditCParameterMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditCParameterMap.Location = new System.Drawing.Point(488, 560);
            this.bnEditCParameterMap.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditCParameterMap.Name = "bnEditCParameterMap";
            this.bnEditCParameterMap.Size = new System.Drawing.Size(168, 42);
            this.bnEditCParameterMap.TabIndex = 38;
            this.bnEditCParameterMap.Text = "Edit Map";
            this.bnEditCParameterMap.UseVisualStyleBackColor = true;
            this.bnEditCParameterMap.Click += new System.EventHandler(this.bnEditCParameterMap_Click);
            // 
            // bnEditCParameter
            // 
            this.bnEditCParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditCParameter.Location = new System.Drawing.Point(152, 602);
            this.bnEditCParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditCParameter.Name = "bnEditCParameter";
            this.bnEditCParameter.Size = new System.Drawing.Size(128, 42);
            this.bnEditCParameter.TabIndex = 37;
            this.bnEditCParameter.Text = "Edit";
            this.bnEditCParameter.UseVisualStyleBackColor = true;
            this.bnEditCParameter.Click += new System.EventHandler(this.bnEditCParameter_Click);
            // 
            // bnDeleteCParameter
            // 
            this.bnDeleteCParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteCParameter.Location = new System.Drawing.Point(316, 602);
            this.bnDeleteCParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteCParameter.Name = "bnDeleteCParameter";
            this.bnDeleteCParameter.Size = new System.Drawing.Size(128, 42);
            this.bnDeleteCParameter.TabIndex = 36;
            this.bnDeleteCParameter.Text = "Delete";
            this.bnDeleteCParameter.UseVisualStyleBackColor = true;
            this.bnDeleteCParameter.Click += new System.EventHandler(this.bnDeleteCParameter_Click);
            // 
            // bnNewCParameter
            // 
            this.bnNewCParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnNewCParameter.Location = new System.Drawing.Point(152, 556);
            this.bnNewCParameter.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewCParameter.Name = "bnNewCParameter";
            this.bnNewCParameter.Size = new System.Drawing.Size(292, 42);
            this.bnNewCParameter.TabIndex = 35;
            this.bnNewCParameter.Text = "New";
            this.bnNewCParameter.UseVisualStyleBackColor = true;
            this.bnNewCParameter.Click += new System.EventHandler(this.bnNewCParameter_Click);
            // 
            // groupBox58
            // 
            this.groupBox58.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox58.Controls.Add(this.lvCParameters);
            this.groupBox58.Location = new System.Drawing.Point(10, 35);
            this.groupBox58.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox58.Name = "groupBox58";
            this.groupBox58.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox58.Size = new System.Drawing.Size(826, 498);
            this.groupBox58.TabIndex = 29;
            this.groupBox58.TabStop = false;
            this.groupBox58.Text = "Parameter Set";
            // 
            // lvCParameters
            // 
            this.lvCParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader96,
            this.columnHeader97,
            this.columnHeader98,
            this.columnHeader99});
            this.lvCParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCParameters.FullRowSelect = true;
            this.lvCParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCParameters.HideSelection = false;
            this.lvCParameters.LabelWrap = false;
            this.lvCParameters.Location = new System.Drawing.Point(4, 28);
            this.lvCParameters.Margin = new System.Windows.Forms.Padding(4);
            this.lvCParameters.MultiSelect = false;
            this.lvCParameters.Name = "lvCParameters";
            this.lvCParameters.Size = new System.Drawing.Size(818, 466);
            this.lvCParameters.TabIndex = 0;
            this.lvCParameters.UseCompatibleStateImageBehavior = false;
            this.lvCParameters.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader96
            // 
            this.columnHeader96.Text = "Name";
            this.columnHeader96.Width = 118;
            // 
            // columnHeader97
            // 
            this.columnHeader97.Text = "Type";
            this.columnHeader97.Width = 84;
            // 
            // columnHeader98
            // 
            this.columnHeader98.Text = "Parameter Map";
            this.columnHeader98.Width = 100;
        }
    }
}
