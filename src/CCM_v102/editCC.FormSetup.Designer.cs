using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class editCC : Form
    {
        /// <summary>
        /// Closes setup with EndInit and ResumeLayout, so call it after all other control setup.
        /// </summary>
        private void InitializeFormSetup()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editCC));
            this.button72.Margin = new System.Windows.Forms.Padding(2);
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(84, 22);
            this.button72.TabIndex = 38;
            this.button72.Text = "Edit Map";
            this.button72.UseVisualStyleBackColor = true;
            // 
            // button73
            // 
            this.button73.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button73.Location = new System.Drawing.Point(76, 303);
            this.button73.Margin = new System.Windows.Forms.Padding(2);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(64, 22);
            this.button73.TabIndex = 37;
            this.button73.Text = "Edit";
            this.button73.UseVisualStyleBackColor = true;
            // 
            // button74
            // 
            this.button74.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button74.Location = new System.Drawing.Point(158, 303);
            this.button74.Margin = new System.Windows.Forms.Padding(2);
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(64, 22);
            this.button74.TabIndex = 36;
            this.button74.Text = "Delete";
            this.button74.UseVisualStyleBackColor = true;
            // 
            // button75
            // 
            this.button75.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button75.Location = new System.Drawing.Point(76, 279);
            this.button75.Margin = new System.Windows.Forms.Padding(2);
            this.button75.Name = "button75";
            this.button75.Size = new System.Drawing.Size(146, 22);
            this.button75.TabIndex = 35;
            this.button75.Text = "New";
            this.button75.UseVisualStyleBackColor = true;
            // 
            // groupBox54
            // 
            this.groupBox54.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.groupBox54.Controls.Add(this.listView20);
            this.groupBox54.Location = new System.Drawing.Point(5, 18);
            this.groupBox54.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox54.Name = "groupBox54";
            this.groupBox54.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox54.Size = new System.Drawing.Size(413, 257);
            this.groupBox54.TabIndex = 29;
            this.groupBox54.TabStop = false;
            this.groupBox54.Text = "Parameter Set";
            // 
            // listView20
            // 
            this.listView20.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader86,
            this.columnHeader87,
            this.columnHeader88,
            this.columnHeader89});
            this.listView20.Dock = DockStyle.Fill;
            this.listView20.FullRowSelect = true;
            this.listView20.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView20.HideSelection = false;
            this.listView20.LabelWrap = false;
            this.listView20.Location = new System.Drawing.Point(2, 26);
            this.listView20.Margin = new System.Windows.Forms.Padding(2);
            this.listView20.MultiSelect = false;
            this.listView20.Name = "listView20";
            this.listView20.Size = new System.Drawing.Size(409, 229);
            this.listView20.TabIndex = 0;
            this.listView20.UseCompatibleStateImageBehavior = false;
            this.listView20.View = View.Details;
            // 
            // columnHeader86
            // 
            this.columnHeader86.Text = "Name";
            this.columnHeader86.Width = 118;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Type";
            this.columnHeader87.Width = 84;
            // 
            // columnHeader88
            // 
            this.columnHeader88.Text = "Parameter Map";
            this.columnHeader88.Width = 100;
            // 
            // columnHeader89
            // 
            this.columnHeader89.Text = "Map Type";
            this.columnHeader89.Width = 84;
            // 
            // button76
            // 
            this.button76.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button76.Location = new System.Drawing.Point(33, 433);
            this.button76.Margin = new System.Windows.Forms.Padding(2);
            this.button76.Name = "button76";
            this.button76.Size = new System.Drawing.Size(143, 20);
            this.button76.TabIndex = 57;
            this.button76.Text = "New Design Solution";
            // 
            // button77
            // 
            this.button77.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button77.Location = new System.Drawing.Point(105, 457);
            this.button77.Margin = new System.Windows.Forms.Padding(2);
            this.button77.Name = "button77";
            this.button77.Size = new System.Drawing.Size(71, 22);
            this.button77.TabIndex = 54;
            this.button77.Text = "Delete";
            this.button77.UseVisualStyleBackColor = true;
            // 
            // button78
            // 
            this.button78.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button78.Location = new System.Drawing.Point(33, 457);
            this.button78.Margin = new System.Windows.Forms.Padding(2);
            this.button78.Name = "button78";
            this.button78.Size = new System.Drawing.Size(71, 22);
            this.button78.TabIndex = 56;
            this.button78.Text = "Edit Name";
            this.button78.UseVisualStyleBackColor = true;
            // 
            // listView21
            // 
            this.listView21.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader90});
            this.listView21.FullRowSelect = true;
            this.listView21.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView21.HideSelection = false;
            this.listView21.LabelWrap = false;
            this.listView21.Location = new System.Drawing.Point(4, 17);
            this.listView21.Margin = new System.Windows.Forms.Padding(2);
            this.listView21.MultiSelect = false;
            this.listView21.Name = "listView21";
            this.listView21.Size = new System.Drawing.Size(204, 401);
            this.listView21.TabIndex = 55;
            this.listView21.UseCompatibleStateImageBehavior = false;
            this.listView21.View = View.Details;
            // 
            // columnHeader90
            // 
            this.columnHeader90.Text = "Name";
            this.columnHeader90.Width = 114;
            // 
            // openFileDialogEditCC
            // 
            this.openFileDialogEditCC.FileName = "openFileDialogEditCC";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(52, 48);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(10, 13);
            this.label35.TabIndex = 65;
            this.label35.Text = "-";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(18, 47);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(32, 13);
            this.label36.TabIndex = 64;
            this.label36.Text = "Path:";
            // 
            // button79
            // 
            this.button79.Location = new System.Drawing.Point(70, 64);
            this.button79.Name = "button79";
            this.button79.Size = new System.Drawing.Size(110, 23);
            this.button79.TabIndex = 64;
            this.button79.Text = "Browse path";
            this.button79.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(18, 19);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(31, 13);
            this.label37.TabIndex = 57;
            this.label37.Text = "Type";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "None",
            "FreeCAD",
            "Catia Excel Parameter Sheet"});
            this.comboBox5.Location = new System.Drawing.Point(54, 16);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(205, 33);
            this.comboBox5.TabIndex = 56;
            // 
            // timerForcedUpdate
            // 
            this.timerForcedUpdate.Tick += new System.EventHandler(timerForcedUpdate_Tick);
            // 
            // editCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2194, 1227);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "editCC";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit CC";
            this.Load += new System.EventHandler(this.editCC_Load);
            this.Resize += new System.EventHandler(this.editCC_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tbCC.ResumeLayout(false);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox62.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCC)).EndInit();
            this.tbCI.ResumeLayout(false);
            this.tbCI.PerformLayout();
            this.gbControlInterface.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.lvControlInterfaces.ResumeLayout(false);
            this.tbIF.ResumeLayout(false);
            this.tbIF.PerformLayout();
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.gbIFParameters.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.tbIAOlder.ResumeLayout(false);
            this.tbIAOlder.PerformLayout();
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox41.ResumeLayout(false);
            this.groupBox41.PerformLayout();
            this.gbIADSParameters.ResumeLayout(false);
            this.groupBox34.ResumeLayout(false);
            this.groupBox35.ResumeLayout(false);
            this.tbDS.ResumeLayout(false);
            this.tbDS.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.gbDesignSolution.ResumeLayout(false);
            this.groupBox60.ResumeLayout(false);
            this.groupBox61.ResumeLayout(false);
            this.groupBox61.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox57.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDSpic)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tbDR.ResumeLayout(false);
            this.tbDR.PerformLayout();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackDR)).EndInit();
            this.groupBox36.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.tbCS.ResumeLayout(false);
            this.tbCS.PerformLayout();
            this.gbCSParameter.ResumeLayout(false);
            this.gbCSinstancename.ResumeLayout(false);
            this.gbCSinstancename.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.gbUses.ResumeLayout(false);
            this.gbAvailableCC.ResumeLayout(false);
            this.tbFR.ResumeLayout(false);
            this.tbFR.PerformLayout();
            this.lbReq.ResumeLayout(false);
            this.groupBox55.ResumeLayout(false);
            this.groupBox56.ResumeLayout(false);
            this.tbC.ResumeLayout(false);
            this.tbC.PerformLayout();
            this.gbCName.ResumeLayout(false);
            this.groupBox58.ResumeLayout(false);
            this.groupBox59.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.groupBox21.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.groupBox24.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox43.ResumeLayout(false);
            this.groupBox43.PerformLayout();
            this.groupBox44.ResumeLayout(false);
            this.groupBox44.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox45.ResumeLayout(false);
            this.groupBox46.ResumeLayout(false);
            this.groupBox47.ResumeLayout(false);
            this.groupBox48.ResumeLayout(false);
            this.groupBox48.PerformLayout();
            this.groupBox49.ResumeLayout(false);
            this.groupBox49.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.groupBox50.ResumeLayout(false);
            this.groupBox51.ResumeLayout(false);
            this.groupBox52.ResumeLayout(false);
            this.groupBox54.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
