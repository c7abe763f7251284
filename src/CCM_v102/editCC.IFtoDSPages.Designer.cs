using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Drawing.Printing;
using System.IO;
using System.Media;
using Excel = Microsoft.Office.Interop.Excel;

namespace CCM_v102
{
	public partial class editCC
	{
		private void InitializeIFtoDSPages()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editCC));
			#region Design IF
			gbIFParameters.Controls.Add(this.bnEditIFMap);
			gbIFParameters.Controls.Add(this.bnEditIFParaName);
			gbIFParameters.Controls.Add(this.bnDeleteIFParameter);
			gbIFParameters.Controls.Add(this.bnNewIFParameter);
			gbIFParameters.Controls.Add(this.groupBox25);
			this.gbIFParameters.Location = new System.Drawing.Point(500, 56);
			this.gbIFParameters.Margin = new System.Windows.Forms.Padding(6);
			this.gbIFParameters.Name = "gbIFParameters";
			this.gbIFParameters.Padding = new System.Windows.Forms.Padding(6);
			this.gbIFParameters.Size = new System.Drawing.Size(1118, 685);
			this.gbIFParameters.TabIndex = 47;
			this.gbIFParameters.TabStop = false;
			this.gbIFParameters.Text = "%Name Interface%";
			// 
			// bnEditIFMap
			// 
			this.bnEditIFMap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditIFMap.Location = new System.Drawing.Point(604, 587);
			this.bnEditIFMap.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditIFMap.Name = "bnEditIFMap";
			this.bnEditIFMap.Size = new System.Drawing.Size(168, 42);
			this.bnEditIFMap.TabIndex = 38;
			this.bnEditIFMap.Text = "Edit Map";
			this.bnEditIFMap.UseVisualStyleBackColor = true;
			this.bnEditIFMap.Click += new System.EventHandler(this.bnEditIFMap_Click);
			// 
			// bnEditIFParaName
			// 
			this.bnEditIFParaName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditIFParaName.Location = new System.Drawing.Point(152, 610);
			this.bnEditIFParaName.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditIFParaName.Name = "bnEditIFParaName";
			this.bnEditIFParaName.Size = new System.Drawing.Size(128, 42);
			this.bnEditIFParaName.TabIndex = 37;
			this.bnEditIFParaName.Text = "Edit";
			this.bnEditIFParaName.UseVisualStyleBackColor = true;
			this.bnEditIFParaName.Click += new System.EventHandler(this.bnEditIFParaName_Click);
			// 
			// bnDeleteIFParameter
			// 
			this.bnDeleteIFParameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnDeleteIFParameter.Location = new System.Drawing.Point(316, 610);
			this.bnDeleteIFParameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteIFParameter.Name = "bnDeleteIFParameter";
			this.bnDeleteIFParameter.Size = new System.Drawing.Size(128, 42);
			this.bnDeleteIFParameter.TabIndex = 36;
			this.bnDeleteIFParameter.Text = "Delete";
			this.bnDeleteIFParameter.UseVisualStyleBackColor = true;
			this.bnDeleteIFParameter.Click += new System.EventHandler(this.bnDeleteIFParameter_Click);
			// 
			// bnNewIFParameter
			// 
			this.bnNewIFParameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnNewIFParameter.Location = new System.Drawing.Point(152, 563);
			this.bnNewIFParameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewIFParameter.Name = "bnNewIFParameter";
			this.bnNewIFParameter.Size = new System.Drawing.Size(292, 42);
			this.bnNewIFParameter.TabIndex = 35;
			this.bnNewIFParameter.Text = "New";
			this.bnNewIFParameter.UseVisualStyleBackColor = true;
			this.bnNewIFParameter.Click += new System.EventHandler(this.bnNewIFParameter_Click);
			// 
			// groupBox25
			// 
			this.groupBox25.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox25.Controls.Add(this.lvIFParameters);
			this.groupBox25.Location = new System.Drawing.Point(10, 35);
			this.groupBox25.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox25.Size = new System.Drawing.Size(1080, 527);
			this.groupBox25.TabIndex = 29;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "Parameter Set";
			// 
			// lvIFParameters
			// 
			this.lvIFParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader60,
            this.columnHeader61,
            this.columnHeader4});
			this.lvIFParameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvIFParameters.FullRowSelect = true;
			this.lvIFParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvIFParameters.HideSelection = false;
			this.lvIFParameters.LabelWrap = false;
			this.lvIFParameters.Location = new System.Drawing.Point(4, 28);
			this.lvIFParameters.Margin = new System.Windows.Forms.Padding(4);
			this.lvIFParameters.MultiSelect = false;
			this.lvIFParameters.Name = "lvIFParameters";
			this.lvIFParameters.Size = new System.Drawing.Size(1072, 495);
			this.lvIFParameters.TabIndex = 0;
			this.lvIFParameters.UseCompatibleStateImageBehavior = false;
			this.lvIFParameters.View = System.Windows.Forms.View.Details;
			this.lvIFParameters.SelectedIndexChanged += new System.EventHandler(this.listView12_SelectedIndexChanged);
			// 
			// columnHeader58
			// 
			this.columnHeader58.Text = "Name";
			this.columnHeader58.Width = 118;
			// 
			// columnHeader59
			// 
			this.columnHeader59.Text = "Variable Type";
			this.columnHeader59.Width = 84;
			// 
			// columnHeader60
			// 
			this.columnHeader60.Text = "Parameter Map";
			this.columnHeader60.Width = 100;
			// 
			// columnHeader61
			// 
			this.columnHeader61.Text = "Map Type";
			this.columnHeader61.Width = 84;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Parameter Value";
			this.columnHeader4.Width = 122;
			// 
			// bnDeleteIF
			// 
			this.bnDeleteIF.Location = new System.Drawing.Point(218, 992);
			this.bnDeleteIF.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteIF.Name = "bnDeleteIF";
			this.bnDeleteIF.Size = new System.Drawing.Size(142, 42);
			this.bnDeleteIF.TabIndex = 46;
			this.bnDeleteIF.Text = "Delete";
			this.bnDeleteIF.UseVisualStyleBackColor = true;
			this.bnDeleteIF.Click += new System.EventHandler(this.bnDeleteIF_Click);
			// 
			// bnNewIF
			// 
			this.bnNewIF.Location = new System.Drawing.Point(68, 948);
			this.bnNewIF.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewIF.Name = "bnNewIF";
			this.bnNewIF.Size = new System.Drawing.Size(292, 42);
			this.bnNewIF.TabIndex = 45;
			this.bnNewIF.Text = "New";
			this.bnNewIF.UseVisualStyleBackColor = true;
			this.bnNewIF.Click += new System.EventHandler(this.bnNewIF_Click);
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.lvInterface);
			this.groupBox28.Location = new System.Drawing.Point(6, 56);
			this.groupBox28.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox28.Size = new System.Drawing.Size(416, 888);
			this.groupBox28.TabIndex = 44;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "Interfaces";
			// 
			// lvInterface
			// 
			this.lvInterface.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader62});
			this.lvInterface.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvInterface.FullRowSelect = true;
			this.lvInterface.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvInterface.HideSelection = false;
			this.lvInterface.LabelWrap = false;
			this.lvInterface.Location = new System.Drawing.Point(4, 28);
			this.lvInterface.Margin = new System.Windows.Forms.Padding(4);
			this.lvInterface.MultiSelect = false;
			this.lvInterface.Name = "lvInterface";
			this.lvInterface.Size = new System.Drawing.Size(408, 856);
			this.lvInterface.TabIndex = 0;
			this.lvInterface.UseCompatibleStateImageBehavior = false;
			this.lvInterface.View = System.Windows.Forms.View.Details;
			this.lvInterface.SelectedIndexChanged += new System.EventHandler(this.lvInterface_SelectedIndexChanged);
			// 
			// columnHeader62
			// 
			this.columnHeader62.Text = "Name";
			this.columnHeader62.Width = 114;
			#endregion
			#region Design tbIAOlder
			this.tbIAOlder.Controls.Add(this.groupBox40);
			this.tbIAOlder.Controls.Add(this.groupBox41);
			this.tbIAOlder.Controls.Add(this.bnRenameInterface);
			this.tbIAOlder.Controls.Add(this.label21);
			this.tbIAOlder.Controls.Add(this.gbIADSParameters);
			this.tbIAOlder.Controls.Add(this.bnDeleteIA);
			this.tbIAOlder.Controls.Add(this.bnNewIA);
			this.tbIAOlder.Controls.Add(this.groupBox35);
			this.tbIAOlder.Location = new System.Drawing.Point(8, 26);
			this.tbIAOlder.Margin = new System.Windows.Forms.Padding(6);
			this.tbIAOlder.Name = "tbIAOlder";
			this.tbIAOlder.Size = new System.Drawing.Size(2178, 1110);
			this.tbIAOlder.TabIndex = 10;
			this.tbIAOlder.Text = "IA";
			this.tbIAOlder.UseVisualStyleBackColor = true;
			this.tbIAOlder.Click += new System.EventHandler(this.tbIAOlder_Click);
			// 
			// groupBox40
			// 
			this.groupBox40.Controls.Add(this.cbMultipleIA);
			this.groupBox40.Controls.Add(this.cbExternalIA);
			this.groupBox40.Location = new System.Drawing.Point(956, 773);
			this.groupBox40.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox40.Name = "groupBox40";
			this.groupBox40.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox40.Size = new System.Drawing.Size(466, 225);
			this.groupBox40.TabIndex = 60;
			this.groupBox40.TabStop = false;
			this.groupBox40.Text = "Connections";
			// 
			// cbMultipleIA
			// 
			this.cbMultipleIA.AutoSize = true;
			this.cbMultipleIA.Location = new System.Drawing.Point(36, 92);
			this.cbMultipleIA.Margin = new System.Windows.Forms.Padding(6);
			this.cbMultipleIA.Name = "cbMultipleIA";
			this.cbMultipleIA.Size = new System.Drawing.Size(245, 29);
			this.cbMultipleIA.TabIndex = 2;
			this.cbMultipleIA.Text = "Multiple Connections";
			this.cbMultipleIA.UseVisualStyleBackColor = true;
			this.cbMultipleIA.CheckedChanged += new System.EventHandler(this.cbMultipleIA_CheckedChanged);
			// 
			// cbExternalIA
			// 
			this.cbExternalIA.AutoSize = true;
			this.cbExternalIA.Location = new System.Drawing.Point(36, 48);
			this.cbExternalIA.Margin = new System.Windows.Forms.Padding(6);
			this.cbExternalIA.Name = "cbExternalIA";
			this.cbExternalIA.Size = new System.Drawing.Size(299, 29);
			this.cbExternalIA.TabIndex = 0;
			this.cbExternalIA.Text = "Only External Connections";
			this.cbExternalIA.UseVisualStyleBackColor = true;
			this.cbExternalIA.CheckedChanged += new System.EventHandler(this.cbExternalIA_CheckedChanged);
			// 
			// groupBox41
			// 
			this.groupBox41.Controls.Add(this.tbAddIAType);
			this.groupBox41.Controls.Add(this.bnAddIAtype);
			this.groupBox41.Controls.Add(this.label25);
			this.groupBox41.Controls.Add(this.cbIAType);
			this.groupBox41.Location = new System.Drawing.Point(500, 773);
			this.groupBox41.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox41.Name = "groupBox41";
			this.groupBox41.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox41.Size = new System.Drawing.Size(444, 225);
			this.groupBox41.TabIndex = 59;
			this.groupBox41.TabStop = false;
			this.groupBox41.Text = "Type of Interaction";
			// 
			// tbAddIAType
			// 
			this.tbAddIAType.Location = new System.Drawing.Point(22, 162);
			this.tbAddIAType.Margin = new System.Windows.Forms.Padding(6);
			this.tbAddIAType.Name = "tbAddIAType";
			this.tbAddIAType.Size = new System.Drawing.Size(264, 31);
			this.tbAddIAType.TabIndex = 60;
			// 
			// bnAddIAtype
			// 
			this.bnAddIAtype.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnAddIAtype.Location = new System.Drawing.Point(300, 158);
			this.bnAddIAtype.Margin = new System.Windows.Forms.Padding(4);
			this.bnAddIAtype.Name = "bnAddIAtype";
			this.bnAddIAtype.Size = new System.Drawing.Size(128, 42);
			this.bnAddIAtype.TabIndex = 59;
			this.bnAddIAtype.Text = "Add";
			this.bnAddIAtype.UseVisualStyleBackColor = true;
			this.bnAddIAtype.Click += new System.EventHandler(this.bnAddIAtype_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(16, 48);
			this.label25.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(158, 25);
			this.label25.TabIndex = 57;
			this.label25.Text = "Available types";
			// 
			// cbIAType
			// 
			this.cbIAType.FormattingEnabled = true;
			this.cbIAType.Items.AddRange(new object[] {
            "A",
            "B",
            "C"});
			this.cbIAType.Location = new System.Drawing.Point(22, 79);
			this.cbIAType.Margin = new System.Windows.Forms.Padding(6);
			this.cbIAType.Name = "cbIAType";
			this.cbIAType.Size = new System.Drawing.Size(364, 33);
			this.cbIAType.TabIndex = 56;
			this.cbIAType.SelectedIndexChanged += new System.EventHandler(this.cbIAType_SelectedIndexChanged);
			// 
			// bnRenameInterface
			// 
			this.bnRenameInterface.Location = new System.Drawing.Point(52, 935);
			this.bnRenameInterface.Margin = new System.Windows.Forms.Padding(4);
			this.bnRenameInterface.Name = "bnRenameInterface";
			this.bnRenameInterface.Size = new System.Drawing.Size(142, 42);
			this.bnRenameInterface.TabIndex = 51;
			this.bnRenameInterface.Text = "Edit Name";
			this.bnRenameInterface.UseVisualStyleBackColor = true;
			this.bnRenameInterface.Click += new System.EventHandler(this.bnRenameInterface_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(6, 6);
			this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(142, 31);
			this.label21.TabIndex = 49;
			this.label21.Text = "Interaction";
			// 
			// gbIADSParameters
			// 
			this.gbIADSParameters.Controls.Add(this.bnEditIADSmap);
			this.gbIADSParameters.Controls.Add(this.bnEditIAParaName);
			this.gbIADSParameters.Controls.Add(this.bnDeleteIAParameter);
			this.gbIADSParameters.Controls.Add(this.bnNewIADSparameter);
			this.gbIADSParameters.Controls.Add(this.groupBox34);
			this.gbIADSParameters.Location = new System.Drawing.Point(502, 54);
			this.gbIADSParameters.Margin = new System.Windows.Forms.Padding(6);
			this.gbIADSParameters.Name = "gbIADSParameters";
			this.gbIADSParameters.Padding = new System.Windows.Forms.Padding(6);
			this.gbIADSParameters.Size = new System.Drawing.Size(920, 675);
			this.gbIADSParameters.TabIndex = 47;
			this.gbIADSParameters.TabStop = false;
			this.gbIADSParameters.Text = "%Name Interaction%";
			// 
			// bnEditIADSmap
			// 
			this.bnEditIADSmap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditIADSmap.Location = new System.Drawing.Point(604, 577);
			this.bnEditIADSmap.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditIADSmap.Name = "bnEditIADSmap";
			this.bnEditIADSmap.Size = new System.Drawing.Size(168, 42);
			this.bnEditIADSmap.TabIndex = 38;
			this.bnEditIADSmap.Text = "Edit Map";
			this.bnEditIADSmap.UseVisualStyleBackColor = true;
			this.bnEditIADSmap.Click += new System.EventHandler(this.bnEditIADSmap_Click);
			// 
			// bnEditIAParaName
			// 
			this.bnEditIAParaName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditIAParaName.Location = new System.Drawing.Point(152, 600);
			this.bnEditIAParaName.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditIAParaName.Name = "bnEditIAParaName";
			this.bnEditIAParaName.Size = new System.Drawing.Size(128, 42);
			this.bnEditIAParaName.TabIndex = 37;
			this.bnEditIAParaName.Text = "Edit";
			this.bnEditIAParaName.UseVisualStyleBackColor = true;
			this.bnEditIAParaName.Click += new System.EventHandler(this.bnEditIAParaName_Click);
			// 
			// bnDeleteIAParameter
			// 
			this.bnDeleteIAParameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnDeleteIAParameter.Location = new System.Drawing.Point(316, 600);
			this.bnDeleteIAParameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteIAParameter.Name = "bnDeleteIAParameter";
			this.bnDeleteIAParameter.Size = new System.Drawing.Size(128, 42);
			this.bnDeleteIAParameter.TabIndex = 36;
			this.bnDeleteIAParameter.Text = "Delete";
			this.bnDeleteIAParameter.UseVisualStyleBackColor = true;
			this.bnDeleteIAParameter.Click += new System.EventHandler(this.bnDeleteIAParameter_Click);
			// 
			// bnNewIADSparameter
			// 
			this.bnNewIADSparameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnNewIADSparameter.Location = new System.Drawing.Point(152, 554);
			this.bnNewIADSparameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewIADSparameter.Name = "bnNewIADSparameter";
			this.bnNewIADSparameter.Size = new System.Drawing.Size(292, 42);
			this.bnNewIADSparameter.TabIndex = 35;
			this.bnNewIADSparameter.Text = "New";
			this.bnNewIADSparameter.UseVisualStyleBackColor = true;
			this.bnNewIADSparameter.Click += new System.EventHandler(this.bnNewIADSparameter_Click);
			// 
			// groupBox34
			// 
			this.groupBox34.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox34.Controls.Add(this.lvIADSParameters);
			this.groupBox34.Location = new System.Drawing.Point(10, 37);
			this.groupBox34.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox34.Name = "groupBox34";
			this.groupBox34.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox34.Size = new System.Drawing.Size(900, 512);
			this.groupBox34.TabIndex = 29;
			this.groupBox34.TabStop = false;
			this.groupBox34.Text = "Parameter Set";
			// 
			// lvIADSParameters
			// 
			this.lvIADSParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader71,
            this.columnHeader72,
            this.columnHeader73,
            this.columnHeader74,
            this.columnHeader101});
			this.lvIADSParameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvIADSParameters.FullRowSelect = true;
			this.lvIADSParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvIADSParameters.HideSelection = false;
			this.lvIADSParameters.LabelWrap = false;
			this.lvIADSParameters.Location = new System.Drawing.Point(4, 28);
			this.lvIADSParameters.Margin = new System.Windows.Forms.Padding(4);
			this.lvIADSParameters.MultiSelect = false;
			this.lvIADSParameters.Name = "lvIADSParameters";
			this.lvIADSParameters.Size = new System.Drawing.Size(892, 480);
			this.lvIADSParameters.TabIndex = 0;
			this.lvIADSParameters.UseCompatibleStateImageBehavior = false;
			this.lvIADSParameters.View = System.Windows.Forms.View.Details;
			this.lvIADSParameters.SelectedIndexChanged += new System.EventHandler(this.lvIADSParameters_SelectedIndexChanged);
			// 
			// columnHeader71
			// 
			this.columnHeader71.Text = "Name";
			this.columnHeader71.Width = 118;
			// 
			// columnHeader72
			// 
			this.columnHeader72.Text = "Type";
			this.columnHeader72.Width = 66;
			// 
			// columnHeader73
			// 
			this.columnHeader73.Text = "Parameter Map";
			this.columnHeader73.Width = 84;
			// 
			// columnHeader74
			// 
			this.columnHeader74.Text = "Map Type";
			// 
			// columnHeader101
			// 
			this.columnHeader101.Text = "Parameter Value";
			this.columnHeader101.Width = 71;
			// 
			// bnDeleteIA
			// 
			this.bnDeleteIA.Location = new System.Drawing.Point(200, 935);
			this.bnDeleteIA.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteIA.Name = "bnDeleteIA";
			this.bnDeleteIA.Size = new System.Drawing.Size(142, 42);
			this.bnDeleteIA.TabIndex = 46;
			this.bnDeleteIA.Text = "Delete";
			this.bnDeleteIA.UseVisualStyleBackColor = true;
			this.bnDeleteIA.Click += new System.EventHandler(this.bnDeleteIA_Click);
			// 
			// bnNewIA
			// 
			this.bnNewIA.Location = new System.Drawing.Point(52, 888);
			this.bnNewIA.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewIA.Name = "bnNewIA";
			this.bnNewIA.Size = new System.Drawing.Size(292, 42);
			this.bnNewIA.TabIndex = 45;
			this.bnNewIA.Text = "New";
			this.bnNewIA.UseVisualStyleBackColor = true;
			this.bnNewIA.Click += new System.EventHandler(this.bnNewIA_Click);
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.lvIADS);
			this.groupBox35.Location = new System.Drawing.Point(6, 56);
			this.groupBox35.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox35.Size = new System.Drawing.Size(430, 812);
			this.groupBox35.TabIndex = 44;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "Interactions";
			// 
			// lvIADS
			// 
			this.lvIADS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader75});
			this.lvIADS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvIADS.FullRowSelect = true;
			this.lvIADS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvIADS.HideSelection = false;
			this.lvIADS.LabelWrap = false;
			this.lvIADS.Location = new System.Drawing.Point(4, 28);
			this.lvIADS.Margin = new System.Windows.Forms.Padding(4);
			this.lvIADS.MultiSelect = false;
			this.lvIADS.Name = "lvIADS";
			this.lvIADS.Size = new System.Drawing.Size(422, 780);
			this.lvIADS.TabIndex = 0;
			this.lvIADS.UseCompatibleStateImageBehavior = false;
			this.lvIADS.View = System.Windows.Forms.View.Details;
			this.lvIADS.SelectedIndexChanged += new System.EventHandler(this.lvIADS_SelectedIndexChanged);
			// 
			// columnHeader75
			// 
			this.columnHeader75.Text = "Name";
			this.columnHeader75.Width = 114;
			#endregion
			#region Design tbDS
			this.tbDS.Controls.Add(this.bnNewDS);
			this.tbDS.Controls.Add(this.bnEditDSname);
			this.tbDS.Controls.Add(this.bnDeletePic);
			this.tbDS.Controls.Add(this.bnDeleteDS);
			this.tbDS.Controls.Add(this.bnDSpic);
			this.tbDS.Controls.Add(this.groupBox53);
			this.tbDS.Controls.Add(this.groupBox38);
			this.tbDS.Controls.Add(this.groupBox37);
			this.tbDS.Controls.Add(this.pictureBox7);
			this.tbDS.Controls.Add(this.label17);
			this.tbDS.Controls.Add(this.gbDesignSolution);
			this.tbDS.Controls.Add(this.groupBox57);
			this.tbDS.Controls.Add(this.groupBox5);
			this.tbDS.Location = new System.Drawing.Point(8, 26);
			this.tbDS.Margin = new System.Windows.Forms.Padding(6);
			this.tbDS.Name = "tbDS";
			this.tbDS.Padding = new System.Windows.Forms.Padding(6);
			this.tbDS.Size = new System.Drawing.Size(2178, 1110);
			this.tbDS.TabIndex = 6;
			this.tbDS.Text = "DS";
			this.tbDS.UseVisualStyleBackColor = true;
			// 
			// bnNewDS
			// 
			this.bnNewDS.Location = new System.Drawing.Point(62, 956);
			this.bnNewDS.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewDS.Name = "bnNewDS";
			this.bnNewDS.Size = new System.Drawing.Size(286, 38);
			this.bnNewDS.TabIndex = 59;
			this.bnNewDS.Text = "New";
			this.bnNewDS.Click += new System.EventHandler(this.bnNewDS_Click);
			// 
			// bnEditDSname
			// 
			this.bnEditDSname.Location = new System.Drawing.Point(62, 1000);
			this.bnEditDSname.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditDSname.Name = "bnEditDSname";
			this.bnEditDSname.Size = new System.Drawing.Size(142, 42);
			this.bnEditDSname.TabIndex = 58;
			this.bnEditDSname.Text = "Edit Name";
			this.bnEditDSname.UseVisualStyleBackColor = true;
			this.bnEditDSname.Click += new System.EventHandler(this.bnEditDSname_Click);
			// 
			// bnDeletePic
			// 
			this.bnDeletePic.Location = new System.Drawing.Point(1868, 1081);
			this.bnDeletePic.Margin = new System.Windows.Forms.Padding(6);
			this.bnDeletePic.Name = "bnDeletePic";
			this.bnDeletePic.Size = new System.Drawing.Size(206, 44);
			this.bnDeletePic.TabIndex = 63;
			this.bnDeletePic.Text = "Delete Illustration";
			this.bnDeletePic.UseVisualStyleBackColor = true;
			this.bnDeletePic.Click += new System.EventHandler(this.bnDeletePic_Click);
			// 
			// bnDeleteDS
			// 
			this.bnDeleteDS.Location = new System.Drawing.Point(206, 1000);
			this.bnDeleteDS.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteDS.Name = "bnDeleteDS";
			this.bnDeleteDS.Size = new System.Drawing.Size(142, 42);
			this.bnDeleteDS.TabIndex = 54;
			this.bnDeleteDS.Text = "Delete";
			this.bnDeleteDS.UseVisualStyleBackColor = true;
			this.bnDeleteDS.Click += new System.EventHandler(this.button3_Click);
			// 
			// bnDSpic
			// 
			this.bnDSpic.Location = new System.Drawing.Point(1536, 1081);
			this.bnDSpic.Margin = new System.Windows.Forms.Padding(6);
			this.bnDSpic.Name = "bnDSpic";
			this.bnDSpic.Size = new System.Drawing.Size(320, 44);
			this.bnDSpic.TabIndex = 61;
			this.bnDSpic.Text = "Browse DS Illustration";
			this.bnDSpic.UseVisualStyleBackColor = true;
			this.bnDSpic.Click += new System.EventHandler(this.bnDSpic_Click);
			// 
			// groupBox53
			// 
			this.groupBox53.Controls.Add(this.cbEraseAfterRead);
			this.groupBox53.Controls.Add(this.lbPath);
			this.groupBox53.Controls.Add(this.label34);
			this.groupBox53.Controls.Add(this.bnBrowsePath);
			this.groupBox53.Controls.Add(this.label33);
			this.groupBox53.Controls.Add(this.cbRealization);
			this.groupBox53.Location = new System.Drawing.Point(448, 800);
			this.groupBox53.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox53.Name = "groupBox53";
			this.groupBox53.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox53.Size = new System.Drawing.Size(828, 173);
			this.groupBox53.TabIndex = 58;
			this.groupBox53.TabStop = false;
			this.groupBox53.Text = "Realization";
			// 
			// cbEraseAfterRead
			// 
			this.cbEraseAfterRead.AutoSize = true;
			this.cbEraseAfterRead.Location = new System.Drawing.Point(372, 131);
			this.cbEraseAfterRead.Margin = new System.Windows.Forms.Padding(6);
			this.cbEraseAfterRead.Name = "cbEraseAfterRead";
			this.cbEraseAfterRead.Size = new System.Drawing.Size(208, 29);
			this.cbEraseAfterRead.TabIndex = 64;
			this.cbEraseAfterRead.Text = "Erase After Read";
			this.cbEraseAfterRead.UseVisualStyleBackColor = true;
			this.cbEraseAfterRead.CheckedChanged += new System.EventHandler(this.cbEraseAfterRead_CheckedChanged);
			// 
			// lbPath
			// 
			this.lbPath.AutoSize = true;
			this.lbPath.Location = new System.Drawing.Point(104, 92);
			this.lbPath.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lbPath.Name = "lbPath";
			this.lbPath.Size = new System.Drawing.Size(19, 25);
			this.lbPath.TabIndex = 65;
			this.lbPath.Text = "-";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(36, 90);
			this.label34.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(62, 25);
			this.label34.TabIndex = 64;
			this.label34.Text = "Path:";
			// 
			// bnBrowsePath
			// 
			this.bnBrowsePath.Location = new System.Drawing.Point(140, 123);
			this.bnBrowsePath.Margin = new System.Windows.Forms.Padding(6);
			this.bnBrowsePath.Name = "bnBrowsePath";
			this.bnBrowsePath.Size = new System.Drawing.Size(220, 44);
			this.bnBrowsePath.TabIndex = 64;
			this.bnBrowsePath.Text = "Browse path";
			this.bnBrowsePath.UseVisualStyleBackColor = true;
			this.bnBrowsePath.Click += new System.EventHandler(this.bnBrowsePath_Click);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(36, 37);
			this.label33.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(60, 25);
			this.label33.TabIndex = 57;
			this.label33.Text = "Type";
			// 
			// cbRealization
			// 
			this.cbRealization.FormattingEnabled = true;
			this.cbRealization.Items.AddRange(new object[] {
            "None",
            "FreeCAD",
            "Catia Excel Parameter Sheet",
            "Execute Script, e.g. .vbs",
            "Wait and Read Excel Sheet (if exists)",
            "Wait for file, reads if .csv ",
            "IPS LUA-script"});
			this.cbRealization.Location = new System.Drawing.Point(108, 31);
			this.cbRealization.Margin = new System.Windows.Forms.Padding(6);
			this.cbRealization.Name = "cbRealization";
			this.cbRealization.Size = new System.Drawing.Size(406, 33);
			this.cbRealization.TabIndex = 56;
			this.cbRealization.SelectedIndexChanged += new System.EventHandler(this.cbRealization_SelectedIndexChanged);
			// 
			// groupBox38
			// 
			this.groupBox38.Controls.Add(this.cbExecutable);
			this.groupBox38.Location = new System.Drawing.Point(904, 712);
			this.groupBox38.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox38.Name = "groupBox38";
			this.groupBox38.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox38.Size = new System.Drawing.Size(372, 83);
			this.groupBox38.TabIndex = 58;
			this.groupBox38.TabStop = false;
			this.groupBox38.Text = "Executable";
			// 
			// cbExecutable
			// 
			this.cbExecutable.AutoSize = true;
			this.cbExecutable.Location = new System.Drawing.Point(98, 31);
			this.cbExecutable.Margin = new System.Windows.Forms.Padding(6);
			this.cbExecutable.Name = "cbExecutable";
			this.cbExecutable.Size = new System.Drawing.Size(151, 29);
			this.cbExecutable.TabIndex = 0;
			this.cbExecutable.Text = "Executable";
			this.cbExecutable.UseVisualStyleBackColor = true;
			this.cbExecutable.CheckedChanged += new System.EventHandler(this.cbExecutable_CheckedChanged);
			// 
			// groupBox37
			// 
			this.groupBox37.Controls.Add(this.label23);
			this.groupBox37.Controls.Add(this.cbTRL);
			this.groupBox37.Location = new System.Drawing.Point(448, 712);
			this.groupBox37.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox37.Name = "groupBox37";
			this.groupBox37.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox37.Size = new System.Drawing.Size(444, 83);
			this.groupBox37.TabIndex = 56;
			this.groupBox37.TabStop = false;
			this.groupBox37.Text = "Technical Readiness Level";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(34, 35);
			this.label23.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(52, 25);
			this.label23.TabIndex = 57;
			this.label23.Text = "TRL";
			// 
			// cbTRL
			// 
			this.cbTRL.FormattingEnabled = true;
			this.cbTRL.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
			this.cbTRL.Location = new System.Drawing.Point(110, 31);
			this.cbTRL.Margin = new System.Windows.Forms.Padding(6);
			this.cbTRL.Name = "cbTRL";
			this.cbTRL.Size = new System.Drawing.Size(288, 33);
			this.cbTRL.TabIndex = 56;
			this.cbTRL.SelectedIndexChanged += new System.EventHandler(this.cbTRL_SelectedIndexChanged);
			// 
			// pictureBox7
			// 
			this.pictureBox7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
			this.pictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox7.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.InitialImage")));
			this.pictureBox7.Location = new System.Drawing.Point(1608, 1201);
			this.pictureBox7.Margin = new System.Windows.Forms.Padding(6);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(388, 263);
			this.pictureBox7.TabIndex = 53;
			this.pictureBox7.TabStop = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(6, 6);
			this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(204, 31);
			this.label17.TabIndex = 38;
			this.label17.Text = "Design Solution";
			// 
			// gbDesignSolution
			// 
			this.gbDesignSolution.Controls.Add(this.groupBox60);
			this.gbDesignSolution.Controls.Add(this.groupBox61);
			this.gbDesignSolution.Controls.Add(this.bnEditDSMap);
			this.gbDesignSolution.Controls.Add(this.bnEditDSParaName);
			this.gbDesignSolution.Controls.Add(this.bnDeleteParameter);
			this.gbDesignSolution.Controls.Add(this.bnNewParameter);
			this.gbDesignSolution.Controls.Add(this.groupBox7);
			this.gbDesignSolution.Location = new System.Drawing.Point(448, 56);
			this.gbDesignSolution.Margin = new System.Windows.Forms.Padding(6);
			this.gbDesignSolution.Name = "gbDesignSolution";
			this.gbDesignSolution.Padding = new System.Windows.Forms.Padding(6);
			this.gbDesignSolution.Size = new System.Drawing.Size(828, 652);
			this.gbDesignSolution.TabIndex = 19;
			this.gbDesignSolution.TabStop = false;
			this.gbDesignSolution.Text = "%Name Design Solution%";
			// 
			// groupBox60
			// 
			this.groupBox60.Controls.Add(this.rtbDSDescription);
			this.groupBox60.Location = new System.Drawing.Point(12, 335);
			this.groupBox60.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox60.Name = "groupBox60";
			this.groupBox60.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox60.Size = new System.Drawing.Size(800, 119);
			this.groupBox60.TabIndex = 42;
			this.groupBox60.TabStop = false;
			this.groupBox60.Text = "Description";
			// 
			// rtbDSDescription
			// 
			this.rtbDSDescription.Location = new System.Drawing.Point(12, 25);
			this.rtbDSDescription.Margin = new System.Windows.Forms.Padding(6);
			this.rtbDSDescription.Name = "rtbDSDescription";
			this.rtbDSDescription.Size = new System.Drawing.Size(772, 81);
			this.rtbDSDescription.TabIndex = 0;
			this.rtbDSDescription.Text = "";
			this.rtbDSDescription.TextChanged += new System.EventHandler(this.rtbDSDescription_TextChanged);
			// 
			// groupBox61
			// 
			this.groupBox61.Controls.Add(this.labelFormula);
			this.groupBox61.Location = new System.Drawing.Point(14, 460);
			this.groupBox61.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox61.Name = "groupBox61";
			this.groupBox61.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox61.Size = new System.Drawing.Size(800, 83);
			this.groupBox61.TabIndex = 40;
			this.groupBox61.TabStop = false;
			this.groupBox61.Text = "Formula";
			// 
			// labelFormula
			// 
			this.labelFormula.AutoSize = true;
			this.labelFormula.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelFormula.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFormula.Location = new System.Drawing.Point(6, 30);
			this.labelFormula.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelFormula.Name = "labelFormula";
			this.labelFormula.Size = new System.Drawing.Size(24, 25);
			this.labelFormula.TabIndex = 31;
			this.labelFormula.Text = "=";
			// 
			// bnEditDSMap
			// 
			this.bnEditDSMap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditDSMap.Location = new System.Drawing.Point(592, 575);
			this.bnEditDSMap.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditDSMap.Name = "bnEditDSMap";
			this.bnEditDSMap.Size = new System.Drawing.Size(168, 42);
			this.bnEditDSMap.TabIndex = 38;
			this.bnEditDSMap.Text = "Edit Map";
			this.bnEditDSMap.UseVisualStyleBackColor = true;
			this.bnEditDSMap.Click += new System.EventHandler(this.bnEditDSMap_Click);
			// 
			// bnEditDSParaName
			// 
			this.bnEditDSParaName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnEditDSParaName.Location = new System.Drawing.Point(140, 598);
			this.bnEditDSParaName.Margin = new System.Windows.Forms.Padding(4);
			this.bnEditDSParaName.Name = "bnEditDSParaName";
			this.bnEditDSParaName.Size = new System.Drawing.Size(128, 42);
			this.bnEditDSParaName.TabIndex = 37;
			this.bnEditDSParaName.Text = "Edit";
			this.bnEditDSParaName.UseVisualStyleBackColor = true;
			this.bnEditDSParaName.Click += new System.EventHandler(this.bnEditDSParaName_Click);
			// 
			// bnDeleteParameter
			// 
			this.bnDeleteParameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnDeleteParameter.Location = new System.Drawing.Point(304, 598);
			this.bnDeleteParameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnDeleteParameter.Name = "bnDeleteParameter";
			this.bnDeleteParameter.Size = new System.Drawing.Size(128, 42);
			this.bnDeleteParameter.TabIndex = 36;
			this.bnDeleteParameter.Text = "Delete";
			this.bnDeleteParameter.UseVisualStyleBackColor = true;
			this.bnDeleteParameter.Click += new System.EventHandler(this.bnDeleteParameter_Click);
			// 
			// bnNewParameter
			// 
			this.bnNewParameter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.bnNewParameter.Location = new System.Drawing.Point(140, 552);
			this.bnNewParameter.Margin = new System.Windows.Forms.Padding(4);
			this.bnNewParameter.Name = "bnNewParameter";
			this.bnNewParameter.Size = new System.Drawing.Size(292, 42);
			this.bnNewParameter.TabIndex = 35;
			this.bnNewParameter.Text = "New";
			this.bnNewParameter.UseVisualStyleBackColor = true;
			this.bnNewParameter.Click += new System.EventHandler(this.bnNewParameter_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox7.Controls.Add(this.lvParameterSet);
			this.groupBox7.Location = new System.Drawing.Point(10, 35);
			this.groupBox7.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox7.Size = new System.Drawing.Size(806, 294);
			this.groupBox7.TabIndex = 29;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Parameter Set";
			// 
			// lvParameterSet
			// 
			this.lvParameterSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader11});
			this.lvParameterSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvParameterSet.FullRowSelect = true;
			this.lvParameterSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvParameterSet.HideSelection = false;
			this.lvParameterSet.LabelWrap = false;
			this.lvParameterSet.Location = new System.Drawing.Point(4, 28);
			this.lvParameterSet.Margin = new System.Windows.Forms.Padding(4);
			this.lvParameterSet.MultiSelect = false;
			this.lvParameterSet.Name = "lvParameterSet";
			this.lvParameterSet.Size = new System.Drawing.Size(798, 262);
			this.lvParameterSet.TabIndex = 0;
			this.lvParameterSet.UseCompatibleStateImageBehavior = false;
			this.lvParameterSet.View = System.Windows.Forms.View.Details;
			this.lvParameterSet.SelectedIndexChanged += new System.EventHandler(this.lvParameterSet_SelectedIndexChanged);
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Name";
			this.columnHeader6.Width = 118;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Type";
			this.columnHeader7.Width = 74;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Output";
			this.columnHeader10.Width = 49;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Map Type";
			this.columnHeader11.Width = 84;
			// 
			// groupBox57
			// 
			this.groupBox57.Controls.Add(this.pbDSpic);
			this.groupBox57.Location = new System.Drawing.Point(1288, 56);
			this.groupBox57.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox57.Name = "groupBox57";
			this.groupBox57.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox57.Size = new System.Drawing.Size(1030, 1015);
			this.groupBox57.TabIndex = 60;
			this.groupBox57.TabStop = false;
			this.groupBox57.Text = "DS Illustration";
			// 
			// pbDSpic
			// 
			this.pbDSpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pbDSpic.Location = new System.Drawing.Point(16, 37);
			this.pbDSpic.Margin = new System.Windows.Forms.Padding(6);
			this.pbDSpic.Name = "pbDSpic";
			this.pbDSpic.Size = new System.Drawing.Size(1000, 962);
			this.pbDSpic.TabIndex = 60;
			this.pbDSpic.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lvDS);
			this.groupBox5.Location = new System.Drawing.Point(6, 56);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox5.Size = new System.Drawing.Size(426, 888);
			this.groupBox5.TabIndex = 16;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Design Solutions";
			// 
			// lvDS
			// 
			this.lvDS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
			this.lvDS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDS.FullRowSelect = true;
			this.lvDS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDS.HideSelection = false;
			this.lvDS.LabelWrap = false;
			this.lvDS.Location = new System.Drawing.Point(4, 28);
			this.lvDS.Margin = new System.Windows.Forms.Padding(4);
			this.lvDS.MultiSelect = false;
			this.lvDS.Name = "lvDS";
			this.lvDS.Size = new System.Drawing.Size(418, 856);
			this.lvDS.TabIndex = 55;
			this.lvDS.UseCompatibleStateImageBehavior = false;
			this.lvDS.View = System.Windows.Forms.View.Details;
			this.lvDS.SelectedIndexChanged += new System.EventHandler(this.lvDS_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Name";
			this.columnHeader5.Width = 114;
			#endregion
			#region Design tbDR
			this.tbDR.AllowDrop = true;
			this.tbDR.Controls.Add(this.bnAutoArrange);
			this.tbDR.Controls.Add(this.label6);
			this.tbDR.Controls.Add(this.cbInterfaces);
			this.tbDR.Controls.Add(this.lbHelp);
			this.tbDR.Controls.Add(this.label8);
			this.tbDR.Controls.Add(this.lbDRName);
			this.tbDR.Controls.Add(this.bnZoomOut);
			this.tbDR.Controls.Add(this.bnZoomIn);
			this.tbDR.Controls.Add(this.groupBox39);
			this.tbDR.Controls.Add(this.groupBox36);
			this.tbDR.Controls.Add(this.lbDebug);
			this.tbDR.Controls.Add(this.groupBox33);
			this.tbDR.Controls.Add(this.groupBox22);
			this.tbDR.Location = new System.Drawing.Point(8, 26);
			this.tbDR.Margin = new System.Windows.Forms.Padding(6);
			this.tbDR.Name = "tbDR";
			this.tbDR.Size = new System.Drawing.Size(2178, 1110);
			this.tbDR.TabIndex = 5;
			this.tbDR.Text = "DR";
			this.tbDR.UseVisualStyleBackColor = true;
			this.tbDR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tbDR_Scroll);
			this.tbDR.Click += new System.EventHandler(this.tbDR_Click);
			this.tbDR.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbDR_DragEnter);
			this.tbDR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbDR_PreviewKeyDown);
			this.tbDR.Resize += new System.EventHandler(this.tbDR_Resize);
			// 
			// bnAutoArrange
			// 
			this.bnAutoArrange.Enabled = false;
			this.bnAutoArrange.Location = new System.Drawing.Point(1909, 762);
			this.bnAutoArrange.Margin = new System.Windows.Forms.Padding(6);
			this.bnAutoArrange.Name = "bnAutoArrange";
			this.bnAutoArrange.Size = new System.Drawing.Size(154, 48);
			this.bnAutoArrange.TabIndex = 71;
			this.bnAutoArrange.Text = "Auto Arrange";
			this.bnAutoArrange.UseVisualStyleBackColor = true;
			this.bnAutoArrange.Visible = false;
			this.bnAutoArrange.Click += new System.EventHandler(this.bnAutoArrange_Click);
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(1344, 1037);
			this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 25);
			this.label6.TabIndex = 70;
			this.label6.Text = "Interface filter";
			// 
			// cbInterfaces
			// 
			this.cbInterfaces.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cbInterfaces.FormattingEnabled = true;
			this.cbInterfaces.Location = new System.Drawing.Point(1346, 1064);
			this.cbInterfaces.Margin = new System.Windows.Forms.Padding(4);
			this.cbInterfaces.Name = "cbInterfaces";
			this.cbInterfaces.Size = new System.Drawing.Size(206, 33);
			this.cbInterfaces.TabIndex = 69;
			this.cbInterfaces.SelectedIndexChanged += new System.EventHandler(this.cbInterfaces_SelectedIndexChanged);
			// 
			// lbHelp
			// 
			this.lbHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lbHelp.AutoSize = true;
			this.lbHelp.Location = new System.Drawing.Point(0, 1080);
			this.lbHelp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lbHelp.Name = "lbHelp";
			this.lbHelp.Size = new System.Drawing.Size(56, 25);
			this.lbHelp.TabIndex = 68;
			this.lbHelp.Text = "Help";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(6, 6);
			this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(221, 31);
			this.label8.TabIndex = 67;
			this.label8.Text = "Design Rationale";
			// 
			// lbDRName
			// 
			this.lbDRName.AutoSize = true;
			this.lbDRName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDRName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lbDRName.Location = new System.Drawing.Point(234, 6);
			this.lbDRName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lbDRName.Name = "lbDRName";
			this.lbDRName.Size = new System.Drawing.Size(133, 31);
			this.lbDRName.TabIndex = 60;
			this.lbDRName.Text = "DR Name";
			// 
			// bnZoomOut
			// 
			this.bnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnZoomOut.Location = new System.Drawing.Point(2256, 1438);
			this.bnZoomOut.Margin = new System.Windows.Forms.Padding(6);
			this.bnZoomOut.Name = "bnZoomOut";
			this.bnZoomOut.Size = new System.Drawing.Size(80, 85);
			this.bnZoomOut.TabIndex = 65;
			this.bnZoomOut.Text = "-";
			this.bnZoomOut.UseVisualStyleBackColor = true;
			this.bnZoomOut.Visible = false;
			this.bnZoomOut.Click += new System.EventHandler(this.bnZoomOut_Click);
			// 
			// bnZoomIn
			// 
			this.bnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnZoomIn.Location = new System.Drawing.Point(2164, 1438);
			this.bnZoomIn.Margin = new System.Windows.Forms.Padding(6);
			this.bnZoomIn.Name = "bnZoomIn";
			this.bnZoomIn.Size = new System.Drawing.Size(80, 85);
			this.bnZoomIn.TabIndex = 64;
			this.bnZoomIn.Text = "+";
			this.bnZoomIn.UseVisualStyleBackColor = true;
			this.bnZoomIn.Visible = false;
			this.bnZoomIn.Click += new System.EventHandler(this.bnZoomIn_Click);
			// 
			// groupBox39
			// 
			this.groupBox39.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox39.Controls.Add(this.cbShowTRL);
			this.groupBox39.Controls.Add(this.cbAutoArrange);
			this.groupBox39.Controls.Add(this.bnToClipboard);
			this.groupBox39.Controls.Add(this.bnExpandAll);
			this.groupBox39.Controls.Add(this.bnClear);
			this.groupBox39.Controls.Add(this.bnFit);
			this.groupBox39.Controls.Add(this.cbShowShadowsDR);
			this.groupBox39.Controls.Add(this.cbShowContraints);
			this.groupBox39.Controls.Add(this.bnPrintDR);
			this.groupBox39.Controls.Add(this.tbScale);
			this.groupBox39.Controls.Add(this.bnResetScale);
			this.groupBox39.Controls.Add(this.trackDR);
			this.groupBox39.Location = new System.Drawing.Point(1792, 912);
			this.groupBox39.Margin = new System.Windows.Forms.Padding(6);
			this.groupBox39.Name = "groupBox39";
			this.groupBox39.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox39.Size = new System.Drawing.Size(358, 204);
			this.groupBox39.TabIndex = 66;
			this.groupBox39.TabStop = false;
			this.groupBox39.Text = "View";
			// 
			// cbShowTRL
			// 
			this.cbShowTRL.AutoSize = true;
			this.cbShowTRL.Location = new System.Drawing.Point(275, 165);
			this.cbShowTRL.Margin = new System.Windows.Forms.Padding(6);
			this.cbShowTRL.Name = "cbShowTRL";
			this.cbShowTRL.Size = new System.Drawing.Size(84, 29);
			this.cbShowTRL.TabIndex = 75;
			this.cbShowTRL.Text = "TRL";
			this.cbShowTRL.UseVisualStyleBackColor = true;
			this.cbShowTRL.CheckedChanged += new System.EventHandler(this.cbShowTRL_CheckedChanged);
			// 
			// cbAutoArrange
			// 
			this.cbAutoArrange.AutoSize = true;
			this.cbAutoArrange.Location = new System.Drawing.Point(158, 165);
			this.cbAutoArrange.Margin = new System.Windows.Forms.Padding(6);
			this.cbAutoArrange.Name = "cbAutoArrange";
			this.cbAutoArrange.Size = new System.Drawing.Size(120, 29);
			this.cbAutoArrange.TabIndex = 79;
			this.cbAutoArrange.Text = "Arrange";
			this.cbAutoArrange.UseVisualStyleBackColor = true;
			this.cbAutoArrange.CheckedChanged += new System.EventHandler(this.cbAutoArrange_CheckedChanged);
			// 
			// bnToClipboard
			// 
			this.bnToClipboard.Location = new System.Drawing.Point(12, 113);
			this.bnToClipboard.Margin = new System.Windows.Forms.Padding(6);
			#endregion
		}
	}
}
