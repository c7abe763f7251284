using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
	public partial class editCC : Form
	{
		private void InitializeUnusedControls()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(editCC));
			this.button39.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button39.Location = new Point(279, 279);
			this.button39.Margin = new Padding(2);
			this.button39.Name = "button39";
			this.button39.Size = new Size(162, 23);
			this.button39.TabIndex = 1;
			this.button39.Text = "New Process Step";
			this.button39.UseVisualStyleBackColor = true;
			this.tabPage8.Controls.Add(this.label16);
			this.tabPage8.Controls.Add(this.pictureBox15);
			this.tabPage8.Controls.Add(this.button40);
			this.tabPage8.Controls.Add(this.button41);
			this.tabPage8.Controls.Add(this.button42);
			this.tabPage8.Controls.Add(this.button43);
			this.tabPage8.Controls.Add(this.button44);
			this.tabPage8.Controls.Add(this.treeView2);
			this.tabPage8.Location = new Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new Size(693, 531);
			this.tabPage8.TabIndex = 5;
			this.tabPage8.Text = "DR";
			this.tabPage8.UseVisualStyleBackColor = true;
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label16.Location = new Point(8, 8);
			this.label16.Name = "label16";
			this.label16.Size = new Size(242, 37);
			this.label16.TabIndex = 37;
			this.label16.Text = "Design Rational";
			this.pictureBox15.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.pictureBox15.BackgroundImage = (Image)resources.GetObject("pictureBox15.BackgroundImage");
			this.pictureBox15.BackgroundImageLayout = ImageLayout.None;
			this.pictureBox15.InitialImage = (Image)resources.GetObject("pictureBox15.InitialImage");
			this.pictureBox15.Location = new Point(496, 382);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new Size(198, 150);
			this.pictureBox15.TabIndex = 36;
			this.pictureBox15.TabStop = false;
			this.button40.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button40.Enabled = false;
			this.button40.Location = new Point(349, 138);
			this.button40.Margin = new Padding(2);
			this.button40.Name = "button40";
			this.button40.Size = new Size(162, 23);
			this.button40.TabIndex = 11;
			this.button40.Text = "New Design Parameter";
			this.button40.UseVisualStyleBackColor = true;
			this.button40.Visible = false;
			this.button41.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button41.Location = new Point(349, 165);
			this.button41.Margin = new Padding(2);
			this.button41.Name = "button41";
			this.button41.Size = new Size(162, 23);
			this.button41.TabIndex = 10;
			this.button41.Text = "Delete Selected";
			this.button41.UseVisualStyleBackColor = true;
			this.button42.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button42.Location = new Point(349, 247);
			this.button42.Margin = new Padding(2);
			this.button42.Name = "button42";
			this.button42.Size = new Size(162, 23);
			this.button42.TabIndex = 9;
			this.button42.Text = "New Constraint";
			this.button42.UseVisualStyleBackColor = true;
			this.button43.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button43.Enabled = false;
			this.button43.Location = new Point(349, 192);
			this.button43.Margin = new Padding(2);
			this.button43.Name = "button43";
			this.button43.Size = new Size(162, 23);
			this.button43.TabIndex = 8;
			this.button43.Text = "New Design Solution";
			this.button43.UseVisualStyleBackColor = true;
			this.button44.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button44.Location = new Point(349, 220);
			this.button44.Margin = new Padding(2);
			this.button44.Name = "button44";
			this.button44.Size = new Size(162, 23);
			this.button44.TabIndex = 7;
			this.button44.Text = "New Functional Requirement";
			this.button44.UseVisualStyleBackColor = true;
			this.treeView2.HideSelection = false;
			this.treeView2.LineColor = Color.Empty;
			this.treeView2.Location = new Point(0, 53);
			this.treeView2.Margin = new Padding(2);
			this.treeView2.Name = "treeView2";
			this.treeView2.Size = new Size(306, 478);
			this.treeView2.TabIndex = 6;
			this.button45.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button45.Location = new Point(302, 300);
			this.button45.Margin = new Padding(2);
			this.button45.Name = "button45";
			this.button45.Size = new Size(84, 22);
			this.button45.TabIndex = 38;
			this.button45.Text = "Edit Map";
			this.button45.UseVisualStyleBackColor = true;
			this.button47.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button47.Enabled = false;
			this.button47.Location = new Point(76, 312);
			this.button47.Margin = new Padding(2);
			this.button47.Name = "button47";
			this.button47.Size = new Size(64, 22);
			this.button47.TabIndex = 37;
			this.button47.Text = "Edit";
			this.button47.UseVisualStyleBackColor = true;
			this.button48.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button48.Location = new Point(158, 312);
			this.button48.Margin = new Padding(2);
			this.button48.Name = "button48";
			this.button48.Size = new Size(64, 22);
			this.button48.TabIndex = 36;
			this.button48.Text = "Delete";
			this.button48.UseVisualStyleBackColor = true;
			this.button50.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button50.Location = new Point(76, 288);
			this.button50.Margin = new Padding(2);
			this.button50.Name = "button50";
			this.button50.Size = new Size(146, 22);
			this.button50.TabIndex = 35;
			this.button50.Text = "New";
			this.button50.UseVisualStyleBackColor = true;
			this.groupBox24.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox24.Controls.Add(this.listView10);
			this.groupBox24.Location = new Point(5, 18);
			this.groupBox24.Margin = new Padding(2);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Padding = new Padding(2);
			this.groupBox24.Size = new Size(413, 266);
			this.groupBox24.TabIndex = 29;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Parameter Set";
			this.listView10.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader39,
				this.columnHeader40,
				this.columnHeader41,
				this.columnHeader42
			});
			this.listView10.Dock = DockStyle.Fill;
			this.listView10.FullRowSelect = true;
			this.listView10.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView10.HideSelection = false;
			this.listView10.LabelWrap = false;
			this.listView10.Location = new Point(2, 26);
			this.listView10.Margin = new Padding(2);
			this.listView10.MultiSelect = false;
			this.listView10.Name = "listView10";
			this.listView10.Size = new Size(409, 238);
			this.listView10.TabIndex = 0;
			this.listView10.UseCompatibleStateImageBehavior = false;
			this.listView10.View = View.Details;
			this.columnHeader39.Text = "Name";
			this.columnHeader39.Width = 118;
			this.columnHeader40.Text = "Type";
			this.columnHeader40.Width = 84;
			this.columnHeader41.Text = "Parameter Map";
			this.columnHeader41.Width = 100;
			this.columnHeader42.Text = "Map Type";
			this.columnHeader42.Width = 84;
			this.listView11.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader43
			});
			this.listView11.Dock = DockStyle.Fill;
			this.listView11.FullRowSelect = true;
			this.listView11.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView11.HideSelection = false;
			this.listView11.LabelWrap = false;
			this.listView11.Location = new Point(2, 15);
			this.listView11.Margin = new Padding(2);
			this.listView11.MultiSelect = false;
			this.listView11.Name = "listView11";
			this.listView11.Size = new Size(204, 426);
			this.listView11.TabIndex = 0;
			this.listView11.UseCompatibleStateImageBehavior = false;
			this.listView11.View = View.Details;
			this.columnHeader43.Text = "Name";
			this.columnHeader43.Width = 114;
			this.button51.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button51.Location = new Point(302, 300);
			this.button51.Margin = new Padding(2);
			this.button51.Name = "button51";
			this.button51.Size = new Size(84, 22);
			this.button51.TabIndex = 38;
			this.button51.Text = "Edit Map";
			this.button51.UseVisualStyleBackColor = true;
			this.button52.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button52.Enabled = false;
			this.button52.Location = new Point(76, 312);
			this.button52.Margin = new Padding(2);
			this.button52.Name = "button52";
			this.button52.Size = new Size(64, 22);
			this.button52.TabIndex = 37;
			this.button52.Text = "Edit";
			this.button52.UseVisualStyleBackColor = true;
			this.button53.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button53.Location = new Point(158, 312);
			this.button53.Margin = new Padding(2);
			this.button53.Name = "button53";
			this.button53.Size = new Size(64, 22);
			this.button53.TabIndex = 36;
			this.button53.Text = "Delete";
			this.button53.UseVisualStyleBackColor = true;
			this.button54.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button54.Location = new Point(76, 288);
			this.button54.Margin = new Padding(2);
			this.button54.Name = "button54";
			this.button54.Size = new Size(146, 22);
			this.button54.TabIndex = 35;
			this.button54.Text = "New";
			this.button54.UseVisualStyleBackColor = true;
			this.groupBox26.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox26.Controls.Add(this.listView13);
			this.groupBox26.Location = new Point(5, 18);
			this.groupBox26.Margin = new Padding(2);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Padding = new Padding(2);
			this.groupBox26.Size = new Size(413, 266);
			this.groupBox26.TabIndex = 29;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Parameter Set";
			this.listView13.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader45,
				this.columnHeader46,
				this.columnHeader47,
				this.columnHeader48
			});
			this.listView13.Dock = DockStyle.Fill;
			this.listView13.FullRowSelect = true;
			this.listView13.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView13.HideSelection = false;
			this.listView13.LabelWrap = false;
			this.listView13.Location = new Point(2, 26);
			this.listView13.Margin = new Padding(2);
			this.listView13.MultiSelect = false;
			this.listView13.Name = "listView13";
			this.listView13.Size = new Size(409, 238);
			this.listView13.TabIndex = 0;
			this.listView13.UseCompatibleStateImageBehavior = false;
			this.listView13.View = View.Details;
			this.columnHeader45.Text = "Name";
			this.columnHeader45.Width = 118;
			this.columnHeader46.Text = "Type";
			this.columnHeader46.Width = 84;
			this.columnHeader47.Text = "Parameter Map";
			this.columnHeader47.Width = 100;
			this.columnHeader48.Text = "Map Type";
			this.columnHeader48.Width = 84;
			this.listView14.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader49,
				this.columnHeader50,
				this.columnHeader51,
				this.columnHeader52
			});
			this.listView14.Dock = DockStyle.Fill;
			this.listView14.FullRowSelect = true;
			this.listView14.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView14.HideSelection = false;
			this.listView14.LabelWrap = false;
			this.listView14.Location = new Point(2, 15);
			this.listView14.Margin = new Padding(2);
			this.listView14.MultiSelect = false;
			this.listView14.Name = "listView14";
			this.listView14.Size = new Size(409, 249);
			this.listView14.TabIndex = 0;
			this.listView14.UseCompatibleStateImageBehavior = false;
			this.listView14.View = View.Details;
			this.columnHeader49.Text = "Name";
			this.columnHeader49.Width = 118;
			this.columnHeader50.Text = "Type";
			this.columnHeader50.Width = 84;
			this.columnHeader51.Text = "Parameter Map";
			this.columnHeader51.Width = 100;
			this.columnHeader52.Text = "Map Type";
			this.columnHeader52.Width = 84;
			this.columnHeader53.Text = "Name";
			this.columnHeader53.Width = 118;
			this.columnHeader54.Text = "Type";
			this.columnHeader54.Width = 84;
			this.columnHeader55.Text = "Parameter Map";
			this.columnHeader55.Width = 100;
			this.columnHeader56.Text = "Map Type";
			this.columnHeader56.Width = 84;
			this.button58.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button58.Location = new Point(302, 205);
			this.button58.Margin = new Padding(2);
			this.button58.Name = "button58";
			this.button58.Size = new Size(84, 22);
			this.button58.TabIndex = 38;
			this.button58.Text = "Edit Map";
			this.button58.UseVisualStyleBackColor = true;
			this.button61.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button61.Enabled = false;
			this.button61.Location = new Point(76, 217);
			this.button61.Margin = new Padding(2);
			this.button61.Name = "button61";
			this.button61.Size = new Size(64, 22);
			this.button61.TabIndex = 37;
			this.button61.Text = "Edit";
			this.button61.UseVisualStyleBackColor = true;
			this.button62.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button62.Location = new Point(158, 217);
			this.button62.Margin = new Padding(2);
			this.button62.Name = "button62";
			this.button62.Size = new Size(64, 22);
			this.button62.TabIndex = 36;
			this.button62.Text = "Delete";
			this.button62.UseVisualStyleBackColor = true;
			this.button63.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button63.Location = new Point(76, 193);
			this.button63.Margin = new Padding(2);
			this.button63.Name = "button63";
			this.button63.Size = new Size(146, 22);
			this.button63.TabIndex = 35;
			this.button63.Text = "New";
			this.button63.UseVisualStyleBackColor = true;
			this.groupBox29.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox29.Controls.Add(this.listView12);
			this.groupBox29.Location = new Point(5, 18);
			this.groupBox29.Margin = new Padding(2);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Padding = new Padding(2);
			this.groupBox29.Size = new Size(473, 171);
			this.groupBox29.TabIndex = 29;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "Parameter Set";
			this.listView12.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader63,
				this.columnHeader64,
				this.columnHeader65,
				this.columnHeader66
			});
			this.listView12.Dock = DockStyle.Fill;
			this.listView12.FullRowSelect = true;
			this.listView12.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView12.HideSelection = false;
			this.listView12.Items.AddRange(new ListViewItem[]
			{
				new ListViewItem("Kim")
			});
			this.listView12.LabelWrap = false;
			this.listView12.Location = new Point(2, 26);
			this.listView12.Margin = new Padding(2);
			this.listView12.MultiSelect = false;
			this.listView12.Name = "listView12";
			this.listView12.Size = new Size(469, 143);
			this.listView12.TabIndex = 0;
			this.listView12.UseCompatibleStateImageBehavior = false;
			this.listView12.View = View.Details;
			this.columnHeader63.Text = "Name";
			this.columnHeader63.Width = 118;
			this.columnHeader64.Text = "Type";
			this.columnHeader64.Width = 84;
			this.columnHeader65.Text = "Parameter Map";
			this.columnHeader65.Width = 100;
			this.columnHeader66.Text = "Map Type";
			this.columnHeader66.Width = 84;
			this.listView15.Dock = DockStyle.Fill;
			this.listView15.Location = new Point(2, 15);
			this.listView15.Name = "listView15";
			this.listView15.Size = new Size(479, 204);
			this.listView15.TabIndex = 4;
			this.listView15.UseCompatibleStateImageBehavior = false;
			this.treeView3.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.treeView3.LineColor = Color.Empty;
			this.treeView3.Location = new Point(4, 25);
			this.treeView3.Name = "treeView3";
			this.treeView3.Size = new Size(162, 165);
			this.treeView3.TabIndex = 5;
			this.button64.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button64.Location = new Point(68, 195);
			this.button64.Margin = new Padding(2);
			this.button64.Name = "button64";
			this.button64.Size = new Size(98, 21);
			this.button64.TabIndex = 3;
			this.button64.Text = "Use CC";
			this.button64.UseVisualStyleBackColor = true;
			this.printDocumentDR.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentDR_PrintPage);
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(29, 48);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(79, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "Executable";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.label24.AutoSize = true;
			this.label24.Location = new Point(18, 32);
			this.label24.Name = "label24";
			this.label24.Size = new Size(28, 13);
			this.label24.TabIndex = 57;
			this.label24.Text = "TRL";
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9"
			});
			this.comboBox2.Location = new Point(21, 48);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new Size(184, 33);
			this.comboBox2.TabIndex = 56;
			this.groupBox43.Controls.Add(this.checkBox2);
			this.groupBox43.Location = new Point(479, 392);
			this.groupBox43.Name = "groupBox43";
			this.groupBox43.Size = new Size(207, 89);
			this.groupBox43.TabIndex = 58;
			this.groupBox43.TabStop = false;
			this.groupBox43.Text = "Executable";
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new Point(29, 48);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new Size(151, 29);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "Executable";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.groupBox44.Controls.Add(this.label27);
			this.groupBox44.Controls.Add(this.comboBox3);
			this.groupBox44.Location = new Point(251, 392);
			this.groupBox44.Name = "groupBox44";
			this.groupBox44.Size = new Size(222, 89);
			this.groupBox44.TabIndex = 56;
			this.groupBox44.TabStop = false;
			this.groupBox44.Text = "Technical Readiness Level";
			this.label27.AutoSize = true;
			this.label27.Location = new Point(18, 32);
			this.label27.Name = "label27";
			this.label27.Size = new Size(52, 25);
			this.label27.TabIndex = 57;
			this.label27.Text = "TRL";
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9"
			});
			this.comboBox3.Location = new Point(21, 48);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new Size(184, 33);
			this.comboBox3.TabIndex = 56;
			this.pictureBox6.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.pictureBox6.BackgroundImage = (Image)resources.GetObject("pictureBox6.BackgroundImage");
			this.pictureBox6.BackgroundImageLayout = ImageLayout.None;
			this.pictureBox6.InitialImage = (Image)resources.GetObject("pictureBox6.InitialImage");
			this.pictureBox6.Location = new Point(974, 643);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(194, 137);
			this.pictureBox6.TabIndex = 53;
			this.pictureBox6.TabStop = false;
			this.label28.AutoSize = true;
			this.label28.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label28.Location = new Point(3, 3);
			this.label28.Name = "label28";
			this.label28.Size = new Size(107, 17);
			this.label28.TabIndex = 38;
			this.label28.Text = "Design Solution";
			this.groupBox45.Controls.Add(this.button1);
			this.groupBox45.Controls.Add(this.button2);
			this.groupBox45.Controls.Add(this.button3);
			this.groupBox45.Controls.Add(this.button4);
			this.groupBox45.Controls.Add(this.groupBox46);
			this.groupBox45.Location = new Point(251, 28);
			this.groupBox45.Name = "groupBox45";
			this.groupBox45.Size = new Size(435, 342);
			this.groupBox45.TabIndex = 19;
			this.groupBox45.TabStop = false;
			this.groupBox45.Text = "%Name Design Solution%";
			this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button1.Location = new Point(302, 291);
			this.button1.Margin = new Padding(2);
			this.button1.Name = "button1";
			this.button1.Size = new Size(84, 22);
			this.button1.TabIndex = 38;
			this.button1.Text = "Edit Map";
			this.button1.UseVisualStyleBackColor = true;
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button2.Location = new Point(76, 303);
			this.button2.Margin = new Padding(2);
			this.button2.Name = "button2";
			this.button2.Size = new Size(64, 22);
			this.button2.TabIndex = 37;
			this.button2.Text = "Edit";
			this.button2.UseVisualStyleBackColor = true;
			this.button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button3.Location = new Point(158, 303);
			this.button3.Margin = new Padding(2);
			this.button3.Name = "button3";
			this.button3.Size = new Size(64, 22);
			this.button3.TabIndex = 36;
			this.button3.Text = "Delete";
			this.button3.UseVisualStyleBackColor = true;
			this.button4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button4.Location = new Point(76, 279);
			this.button4.Margin = new Padding(2);
			this.button4.Name = "button4";
			this.button4.Size = new Size(146, 22);
			this.button4.TabIndex = 35;
			this.button4.Text = "New";
			this.button4.UseVisualStyleBackColor = true;
			this.groupBox46.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox46.Controls.Add(this.listView16);
			this.groupBox46.Location = new Point(5, 18);
			this.groupBox46.Margin = new Padding(2);
			this.groupBox46.Name = "groupBox46";
			this.groupBox46.Padding = new Padding(2);
			this.groupBox46.Size = new Size(413, 257);
			this.groupBox46.TabIndex = 29;
			this.groupBox46.TabStop = false;
			this.groupBox46.Text = "Parameter Set";
			this.listView16.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader76,
				this.columnHeader77,
				this.columnHeader78,
				this.columnHeader79
			});
			this.listView16.Dock = DockStyle.Fill;
			this.listView16.FullRowSelect = true;
			this.listView16.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView16.HideSelection = false;
			this.listView16.LabelWrap = false;
			this.listView16.Location = new Point(2, 26);
			this.listView16.Margin = new Padding(2);
			this.listView16.MultiSelect = false;
			this.listView16.Name = "listView16";
			this.listView16.Size = new Size(409, 229);
			this.listView16.TabIndex = 0;
			this.listView16.UseCompatibleStateImageBehavior = false;
			this.listView16.View = View.Details;
			this.columnHeader76.Text = "Name";
			this.columnHeader76.Width = 118;
			this.columnHeader77.Text = "Type";
			this.columnHeader77.Width = 84;
			this.columnHeader78.Text = "Parameter Map";
			this.columnHeader78.Width = 100;
			this.columnHeader79.Text = "Map Type";
			this.columnHeader79.Width = 84;
			this.groupBox47.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox47.Controls.Add(this.button5);
			this.groupBox47.Controls.Add(this.button6);
			this.groupBox47.Controls.Add(this.button7);
			this.groupBox47.Controls.Add(this.listView17);
			this.groupBox47.Location = new Point(7, 28);
			this.groupBox47.Margin = new Padding(2);
			this.groupBox47.Name = "groupBox47";
			this.groupBox47.Padding = new Padding(2);
			this.groupBox47.Size = new Size(213, 490);
			this.groupBox47.TabIndex = 16;
			this.groupBox47.TabStop = false;
			this.groupBox47.Text = "Design Solutions";
			this.button5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button5.Location = new Point(33, 433);
			this.button5.Margin = new Padding(2);
			this.button5.Name = "button5";
			this.button5.Size = new Size(143, 20);
			this.button5.TabIndex = 57;
			this.button5.Text = "New Design Solution";
			this.button6.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button6.Location = new Point(105, 457);
			this.button6.Margin = new Padding(2);
			this.button6.Name = "button6";
			this.button6.Size = new Size(71, 22);
			this.button6.TabIndex = 54;
			this.button6.Text = "Delete";
			this.button6.UseVisualStyleBackColor = true;
			this.button7.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button7.Location = new Point(33, 457);
			this.button7.Margin = new Padding(2);
			this.button7.Name = "button7";
			this.button7.Size = new Size(71, 22);
			this.button7.TabIndex = 56;
			this.button7.Text = "Edit Name";
			this.button7.UseVisualStyleBackColor = true;
			this.listView17.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader80
			});
			this.listView17.FullRowSelect = true;
			this.listView17.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView17.HideSelection = false;
			this.listView17.LabelWrap = false;
			this.listView17.Location = new Point(4, 17);
			this.listView17.Margin = new Padding(2);
			this.listView17.MultiSelect = false;
			this.listView17.Name = "listView17";
			this.listView17.Size = new Size(204, 401);
			this.listView17.TabIndex = 55;
			this.listView17.UseCompatibleStateImageBehavior = false;
			this.listView17.View = View.Details;
			this.columnHeader80.Text = "Name";
			this.columnHeader80.Width = 114;
			this.groupBox48.Controls.Add(this.checkBox3);
			this.groupBox48.Location = new Point(479, 392);
			this.groupBox48.Name = "groupBox48";
			this.groupBox48.Size = new Size(207, 89);
			this.groupBox48.TabIndex = 58;
			this.groupBox48.TabStop = false;
			this.groupBox48.Text = "Executable";
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new Point(29, 48);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new Size(151, 29);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "Executable";
			this.checkBox3.UseVisualStyleBackColor = true;
			this.groupBox49.Controls.Add(this.label29);
			this.groupBox49.Controls.Add(this.comboBox4);
			this.groupBox49.Location = new Point(251, 392);
			this.groupBox49.Name = "groupBox49";
			this.groupBox49.Size = new Size(222, 89);
			this.groupBox49.TabIndex = 56;
			this.groupBox49.TabStop = false;
			this.groupBox49.Text = "Technical Readiness Level";
			this.label29.AutoSize = true;
			this.label29.Location = new Point(18, 32);
			this.label29.Name = "label29";
			this.label29.Size = new Size(52, 25);
			this.label29.TabIndex = 57;
			this.label29.Text = "TRL";
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9"
			});
			this.comboBox4.Location = new Point(21, 48);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new Size(184, 33);
			this.comboBox4.TabIndex = 56;
			this.pictureBox20.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.pictureBox20.BackgroundImage = (Image)resources.GetObject("pictureBox20.BackgroundImage");
			this.pictureBox20.BackgroundImageLayout = ImageLayout.None;
			this.pictureBox20.InitialImage = (Image)resources.GetObject("pictureBox20.InitialImage");
			this.pictureBox20.Location = new Point(974, 643);
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new Size(194, 137);
			this.pictureBox20.TabIndex = 53;
			this.pictureBox20.TabStop = false;
			this.label30.AutoSize = true;
			this.label30.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label30.Location = new Point(3, 3);
			this.label30.Name = "label30";
			this.label30.Size = new Size(107, 17);
			this.label30.TabIndex = 38;
			this.label30.Text = "Design Solution";
			this.groupBox50.Controls.Add(this.button46);
			this.groupBox50.Controls.Add(this.button49);
			this.groupBox50.Controls.Add(this.button60);
			this.groupBox50.Controls.Add(this.button65);
			this.groupBox50.Controls.Add(this.groupBox51);
			this.groupBox50.Location = new Point(251, 28);
			this.groupBox50.Name = "groupBox50";
			this.groupBox50.Size = new Size(435, 342);
			this.groupBox50.TabIndex = 19;
			this.groupBox50.TabStop = false;
			this.groupBox50.Text = "%Name Design Solution%";
			this.button46.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button46.Location = new Point(302, 291);
			this.button46.Margin = new Padding(2);
			this.button46.Name = "button46";
			this.button46.Size = new Size(84, 22);
			this.button46.TabIndex = 38;
			this.button46.Text = "Edit Map";
			this.button46.UseVisualStyleBackColor = true;
			this.button49.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button49.Location = new Point(76, 303);
			this.button49.Margin = new Padding(2);
			this.button49.Name = "button49";
			this.button49.Size = new Size(64, 22);
			this.button49.TabIndex = 37;
			this.button49.Text = "Edit";
			this.button49.UseVisualStyleBackColor = true;
			this.button60.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button60.Location = new Point(158, 303);
			this.button60.Margin = new Padding(2);
			this.button60.Name = "button60";
			this.button60.Size = new Size(64, 22);
			this.button60.TabIndex = 36;
			this.button60.Text = "Delete";
			this.button60.UseVisualStyleBackColor = true;
			this.button65.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button65.Location = new Point(76, 279);
			this.button65.Margin = new Padding(2);
			this.button65.Name = "button65";
			this.button65.Size = new Size(146, 22);
			this.button65.TabIndex = 35;
			this.button65.Text = "New";
			this.button65.UseVisualStyleBackColor = true;
			this.groupBox51.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox51.Controls.Add(this.listView18);
			this.groupBox51.Location = new Point(5, 18);
			this.groupBox51.Margin = new Padding(2);
			this.groupBox51.Name = "groupBox51";
			this.groupBox51.Padding = new Padding(2);
			this.groupBox51.Size = new Size(413, 257);
			this.groupBox51.TabIndex = 29;
			this.groupBox51.TabStop = false;
			this.groupBox51.Text = "Parameter Set";
			this.listView18.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader81,
				this.columnHeader82,
				this.columnHeader83,
				this.columnHeader84
			});
			this.listView18.Dock = DockStyle.Fill;
			this.listView18.FullRowSelect = true;
			this.listView18.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView18.HideSelection = false;
			this.listView18.LabelWrap = false;
			this.listView18.Location = new Point(2, 26);
			this.listView18.Margin = new Padding(2);
			this.listView18.MultiSelect = false;
			this.listView18.Name = "listView18";
			this.listView18.Size = new Size(409, 229);
			this.listView18.TabIndex = 0;
			this.listView18.UseCompatibleStateImageBehavior = false;
			this.listView18.View = View.Details;
			this.columnHeader81.Text = "Name";
			this.columnHeader81.Width = 118;
			this.columnHeader82.Text = "Type";
			this.columnHeader82.Width = 84;
			this.columnHeader83.Text = "Parameter Map";
			this.columnHeader83.Width = 100;
			this.columnHeader84.Text = "Map Type";
			this.columnHeader84.Width = 84;
			this.groupBox52.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox52.Controls.Add(this.button68);
			this.groupBox52.Controls.Add(this.button70);
			this.groupBox52.Controls.Add(this.button71);
			this.groupBox52.Controls.Add(this.listView19);
			this.groupBox52.Location = new Point(7, 28);
			this.groupBox52.Margin = new Padding(2);
			this.groupBox52.Name = "groupBox52";
			this.groupBox52.Padding = new Padding(2);
			this.groupBox52.Size = new Size(213, 490);
			this.groupBox52.TabIndex = 16;
			this.groupBox52.TabStop = false;
			this.groupBox52.Text = "Design Solutions";
			this.button68.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button68.Location = new Point(33, 433);
			this.button68.Margin = new Padding(2);
			this.button68.Name = "button68";
			this.button68.Size = new Size(143, 20);
			this.button68.TabIndex = 57;
			this.button68.Text = "New Design Solution";
			this.button70.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button70.Location = new Point(105, 457);
			this.button70.Margin = new Padding(2);
			this.button70.Name = "button70";
			this.button70.Size = new Size(71, 22);
			this.button70.TabIndex = 54;
			this.button70.Text = "Delete";
			this.button70.UseVisualStyleBackColor = true;
			this.button71.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button71.Location = new Point(33, 457);
			this.button71.Margin = new Padding(2);
			this.button71.Name = "button71";
			this.button71.Size = new Size(71, 22);
			this.button71.TabIndex = 56;
			this.button71.Text = "Edit Name";
			this.button71.UseVisualStyleBackColor = true;
			this.listView19.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader85
			});
			this.listView19.FullRowSelect = true;
			this.listView19.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView19.HideSelection = false;
			this.listView19.LabelWrap = false;
			this.listView19.Location = new Point(4, 17);
			this.listView19.Margin = new Padding(2);
			this.listView19.MultiSelect = false;
			this.listView19.Name = "listView19";
			this.listView19.Size = new Size(204, 401);
			this.listView19.TabIndex = 55;
			this.listView19.UseCompatibleStateImageBehavior = false;
			this.listView19.View = View.Details;
			this.columnHeader85.Text = "Name";
			this.columnHeader85.Width = 114;
			this.button72.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button72.Location = new Point(302, 291);
		}
	}
}
