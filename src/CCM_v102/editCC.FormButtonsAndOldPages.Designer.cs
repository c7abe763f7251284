using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class editCC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the constraint-set and tab page controls; images load from editCC's resources.
        /// </summary>
        private void InitializeFormButtonsAndOldPages()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editCC));

            this.columnHeader99.Text = "Map Type";
            this.columnHeader99.Width = 84;
            // 
            // groupBox59
            // 
            this.groupBox59.Controls.Add(this.bnNewConst);
            this.groupBox59.Controls.Add(this.bnDeleteConst);
            this.groupBox59.Controls.Add(this.bnEditConst);
            this.groupBox59.Controls.Add(this.lvC);
            this.groupBox59.Location = new System.Drawing.Point(6, 56);
            this.groupBox59.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox59.Name = "groupBox59";
            this.groupBox59.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox59.Size = new System.Drawing.Size(426, 888);
            this.groupBox59.TabIndex = 54;
            this.groupBox59.TabStop = false;
            this.groupBox59.Text = "Constraint Set";
            // 
            // bnNewConst
            // 
            this.bnNewConst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnNewConst.Location = new System.Drawing.Point(66, 779);
            this.bnNewConst.Margin = new System.Windows.Forms.Padding(4);
            this.bnNewConst.Name = "bnNewConst";
            this.bnNewConst.Size = new System.Drawing.Size(286, 38);
            this.bnNewConst.TabIndex = 57;
            this.bnNewConst.Text = "New";
            this.bnNewConst.Click += new System.EventHandler(this.bnNewConst_Click);
            // 
            // bnDeleteConst
            // 
            this.bnDeleteConst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteConst.Location = new System.Drawing.Point(210, 823);
            this.bnDeleteConst.Margin = new System.Windows.Forms.Padding(4);
            this.bnDeleteConst.Name = "bnDeleteConst";
            this.bnDeleteConst.Size = new System.Drawing.Size(142, 42);
            this.bnDeleteConst.TabIndex = 54;
            this.bnDeleteConst.Text = "Delete";
            this.bnDeleteConst.UseVisualStyleBackColor = true;
            this.bnDeleteConst.Click += new System.EventHandler(this.bnDeleteConst_Click);
            // 
            // bnEditConst
            // 
            this.bnEditConst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEditConst.Location = new System.Drawing.Point(66, 823);
            this.bnEditConst.Margin = new System.Windows.Forms.Padding(4);
            this.bnEditConst.Name = "bnEditConst";
            this.bnEditConst.Size = new System.Drawing.Size(142, 42);
            this.bnEditConst.TabIndex = 56;
            this.bnEditConst.Text = "Edit Name";
            this.bnEditConst.UseVisualStyleBackColor = true;
            this.bnEditConst.Click += new System.EventHandler(this.bnEditConst_Click);
            // 
            // lvC
            // 
            this.lvC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader100 });
            this.lvC.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvC.FullRowSelect = true;
            this.lvC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvC.HideSelection = false;
            this.lvC.LabelWrap = false;
            this.lvC.Location = new System.Drawing.Point(4, 28);
            this.lvC.Margin = new System.Windows.Forms.Padding(4);
            this.lvC.MultiSelect = false;
            this.lvC.Name = "lvC";
            this.lvC.Size = new System.Drawing.Size(418, 727);
            this.lvC.TabIndex = 55;
            this.lvC.UseCompatibleStateImageBehavior = false;
            this.lvC.View = System.Windows.Forms.View.Details;
            this.lvC.SelectedIndexChanged += new System.EventHandler(this.lvC_SelectedIndexChanged);
            // 
            // columnHeader100
            // 
            this.columnHeader100.Text = "Name";
            this.columnHeader100.Width = 114;
            // 
            // bnDone
            // 
            this.bnDone.Dock = System.Windows.Forms.DockStyle.Left;
            this.bnDone.Location = new System.Drawing.Point(0, 0);
            this.bnDone.Margin = new System.Windows.Forms.Padding(6);
            this.bnDone.Name = "bnDone";
            this.bnDone.Size = new System.Drawing.Size(206, 24);
            this.bnDone.TabIndex = 12;
            this.bnDone.Text = "Done";
            this.bnDone.UseVisualStyleBackColor = false;
            this.bnDone.Click += new System.EventHandler(this.bnDone_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bnCancel.Location = new System.Drawing.Point(1486, -69);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(206, 44);
            this.bnCancel.TabIndex = 9;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Visible = false;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bnOK.Location = new System.Drawing.Point(1268, -69);
            this.bnOK.Margin = new System.Windows.Forms.Padding(6);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(206, 44);
            this.bnOK.TabIndex = 8;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Visible = false;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.BackgroundImage")));
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox8.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.InitialImage")));
            this.pictureBox8.Location = new System.Drawing.Point(496, 382);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(198, 150);
            this.pictureBox8.TabIndex = 37;
            this.pictureBox8.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button8);
            this.groupBox6.Controls.Add(this.button9);
            this.groupBox6.Controls.Add(this.button10);
            this.groupBox6.Controls.Add(this.button11);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Location = new System.Drawing.Point(250, 21);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(435, 351);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "%Name Design Solution%";
            // 
            // button8
            // 
            this.button8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button8.Location = new System.Drawing.Point(302, 300);
            this.button8.Margin = new System.Windows.Forms.Padding(2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(84, 22);
            this.button8.TabIndex = 38;
            this.button8.Text = "Edit Map";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button9.Enabled = false;
            this.button9.Location = new System.Drawing.Point(76, 312);
            this.button9.Margin = new System.Windows.Forms.Padding(2);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(64, 22);
            this.button9.TabIndex = 37;
            this.button9.Text = "Edit";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button10.Location = new System.Drawing.Point(158, 312);
            this.button10.Margin = new System.Windows.Forms.Padding(2);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(64, 22);
            this.button10.TabIndex = 36;
            this.button10.Text = "Delete";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button11.Location = new System.Drawing.Point(76, 288);
            this.button11.Margin = new System.Windows.Forms.Padding(2);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(146, 22);
            this.button11.TabIndex = 35;
            this.button11.Text = "New";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox9.Controls.Add(this.listView1);
            this.groupBox9.Location = new System.Drawing.Point(5, 18);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox9.Size = new System.Drawing.Size(413, 266);
            this.groupBox9.TabIndex = 29;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Parameter Set";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.LabelWrap = false;
            this.listView1.Location = new System.Drawing.Point(2, 26);
            this.listView1.Margin = new System.Windows.Forms.Padding(2);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(409, 238);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Name";
            this.columnHeader14.Width = 118;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Type";
            this.columnHeader15.Width = 84;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Parameter Map";
            this.columnHeader16.Width = 100;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Map Type";
            this.columnHeader17.Width = 84;
            // 
            // button12
            // 
            this.button12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button12.Location = new System.Drawing.Point(40, 484);
            this.button12.Margin = new System.Windows.Forms.Padding(2);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(146, 22);
            this.button12.TabIndex = 17;
            this.button12.Text = "New";
            this.button12.UseVisualStyleBackColor = true;
            // 
            // button13
            // 
            this.button13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button13.Location = new System.Drawing.Point(40, 508);
            this.button13.Margin = new System.Windows.Forms.Padding(2);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(146, 22);
            this.button13.TabIndex = 18;
            this.button13.Text = "Delete";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox10.Controls.Add(this.listView2);
            this.groupBox10.Location = new System.Drawing.Point(7, 21);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox10.Size = new System.Drawing.Size(208, 461);
            this.groupBox10.TabIndex = 16;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Design Solutions";
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView2.HideSelection = false;
            this.listView2.LabelWrap = false;
            this.listView2.Location = new System.Drawing.Point(2, 26);
            this.listView2.Margin = new System.Windows.Forms.Padding(2);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(204, 433);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Name";
            this.columnHeader18.Width = 114;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox9);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(693, 531);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox9.BackgroundImage")));
            this.pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox9.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox9.InitialImage")));
            this.pictureBox9.Location = new System.Drawing.Point(496, 382);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(198, 150);
            this.pictureBox9.TabIndex = 35;
            this.pictureBox9.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 37);
            this.label9.TabIndex = 20;
            this.label9.Text = "General";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "",
            "Single",
            "Group",
            "Support"});
            this.comboBox1.Location = new System.Drawing.Point(55, 56);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 33);
            this.comboBox1.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 25);
            this.label10.TabIndex = 2;
            this.label10.Text = "Type:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(56, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 31);
            this.textBox1.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 25);
            this.label11.TabIndex = 0;
            this.label11.Text = "Name:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pictureBox10);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.button14);
            this.tabPage2.Controls.Add(this.button15);
            this.tabPage2.Controls.Add(this.button16);
            this.tabPage2.Controls.Add(this.button17);
            this.tabPage2.Controls.Add(this.button18);
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(693, 531);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "VPI";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox10.BackgroundImage")));
            this.pictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox10.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox10.InitialImage")));
            this.pictureBox10.Location = new System.Drawing.Point(496, 382);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(198, 150);
            this.pictureBox10.TabIndex = 36;
            this.pictureBox10.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(410, 37);
            this.label12.TabIndex = 19;
            this.label12.Text = "Variant Parameter Interface";
            // 
            // button14
            // 
            this.button14.Enabled = false;
            this.button14.Location = new System.Drawing.Point(385, 185);
            this.button14.Margin = new System.Windows.Forms.Padding(2);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(146, 20);
            this.button14.TabIndex = 16;
            this.button14.Text = "Delete Parameter Value";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // button15
            // 
            this.button15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button15.Enabled = false;
            this.button15.Location = new System.Drawing.Point(95, 322);
            this.button15.Margin = new System.Windows.Forms.Padding(2);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(64, 20);
            this.button15.TabIndex = 15;
            this.button15.Text = "Edit";
            this.button15.UseVisualStyleBackColor = true;
            // 
            // button16
            // 
            this.button16.Enabled = false;
            this.button16.Location = new System.Drawing.Point(385, 161);
            this.button16.Margin = new System.Windows.Forms.Padding(2);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(146, 20);
            this.button16.TabIndex = 13;
            this.button16.Text = "New Parameter Value";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // button17
            // 
            this.button17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button17.Enabled = false;
            this.button17.Location = new System.Drawing.Point(177, 322);
            this.button17.Margin = new System.Windows.Forms.Padding(2);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(64, 20);
            this.button17.TabIndex = 14;
            this.button17.Text = "Delete";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // button18
            // 
            this.button18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button18.Location = new System.Drawing.Point(95, 298);
            this.button18.Margin = new System.Windows.Forms.Padding(2);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(146, 20);
            this.button18.TabIndex = 12;
            this.button18.Text = "New Variant Parameter";
            this.button18.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.listBox1);
            this.groupBox11.Location = new System.Drawing.Point(356, 30);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox11.Size = new System.Drawing.Size(198, 127);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Parameter Values";
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 25;
            this.listBox1.Location = new System.Drawing.Point(2, 26);
            this.listBox1.Margin = new System.Windows.Forms.Padding(2);
            this.listBox1.MultiColumn = true;
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(194, 99);
            this.listBox1.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox12.Controls.Add(this.listView3);
            this.groupBox12.Location = new System.Drawing.Point(5, 30);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox12.Size = new System.Drawing.Size(338, 261);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Variant Parameters";
            // 
            // listView3
            // 
            this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader20});
            this.listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView3.FullRowSelect = true;
            this.listView3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView3.HideSelection = false;
            this.listView3.LabelWrap = false;
            this.listView3.Location = new System.Drawing.Point(2, 26);
            this.listView3.Margin = new System.Windows.Forms.Padding(2);
            this.listView3.MultiSelect = false;
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(334, 233);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Name";
            this.columnHeader19.Width = 198;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Type";
            this.columnHeader20.Width = 124;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(693, 531);
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Text = "CI";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pictureBox11);
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.button23);
            this.tabPage4.Controls.Add(this.button24);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(693, 531);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "DS";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox11.BackgroundImage")));
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox11.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox11.InitialImage")));
            this.pictureBox11.Location = new System.Drawing.Point(496, 382);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(198, 150);
            this.pictureBox11.TabIndex = 37;
            this.pictureBox11.TabStop = false;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.button19);
            this.groupBox13.Controls.Add(this.button20);
            this.groupBox13.Controls.Add(this.button21);
            this.groupBox13.Controls.Add(this.button22);
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Location = new System.Drawing.Point(250, 21);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(435, 351);
            this.groupBox13.TabIndex = 19;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "%Name Design Solution%";
            // 
            // button19
            // 
            this.button19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button19.Location = new System.Drawing.Point(302, 300);
            this.button19.Margin = new System.Windows.Forms.Padding(2);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(84, 22);
            this.button19.TabIndex = 38;
            this.button19.Text = "Edit Map";
            this.button19.UseVisualStyleBackColor = true;
            // 
            // button20
            // 
            this.button20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button20.Enabled = false;
            this.button20.Location = new System.Drawing.Point(76, 312);
            this.button20.Margin = new System.Windows.Forms.Padding(2);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(64, 22);
            this.button20.TabIndex = 37;
            this.button20.Text = "Edit";
            this.button20.UseVisualStyleBackColor = true;
            // 
            // button21
            // 
            this.button21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button21.Location = new System.Drawing.Point(158, 312);
            this.button21.Margin = new System.Windows.Forms.Padding(2);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(64, 22);
            this.button21.TabIndex = 36;
            this.button21.Text = "Delete";
            this.button21.UseVisualStyleBackColor = true;
            // 
            // button22
            // 
            this.button22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button22.Location = new System.Drawing.Point(76, 288);
            this.button22.Margin = new System.Windows.Forms.Padding(2);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(146, 22);
            this.button22.TabIndex = 35;
            this.button22.Text = "New";
            this.button22.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox14.Controls.Add(this.listView4);
            this.groupBox14.Location = new System.Drawing.Point(5, 18);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox14.Size = new System.Drawing.Size(413, 266);
            this.groupBox14.TabIndex = 29;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Parameter Set";
            // 
            // listView4
            // 
            this.listView4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24});
            this.listView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView4.FullRowSelect = true;
            this.listView4.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView4.HideSelection = false;
            this.listView4.LabelWrap = false;
            this.listView4.Location = new System.Drawing.Point(2, 26);
            this.listView4.Margin = new System.Windows.Forms.Padding(2);
            this.listView4.MultiSelect = false;
            this.listView4.Name = "listView4";
            this.listView4.Size = new System.Drawing.Size(409, 238);
            this.listView4.TabIndex = 0;
            this.listView4.UseCompatibleStateImageBehavior = false;
            this.listView4.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Name";
            this.columnHeader21.Width = 118;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Type";
            this.columnHeader22.Width = 84;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Parameter Map";
            this.columnHeader23.Width = 100;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Map Type";
            this.columnHeader24.Width = 84;
            // 
            // button23
            // 
            this.button23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button23.Location = new System.Drawing.Point(40, 508);
            this.button23.Margin = new System.Windows.Forms.Padding(2);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(146, 22);
            this.button23.TabIndex = 18;
            this.button23.Text = "Delete";
            this.button23.UseVisualStyleBackColor = true;
            // 
            // button24
            // 
            this.button24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button24.Location = new System.Drawing.Point(40, 484);
            this.button24.Margin = new System.Windows.Forms.Padding(2);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(146, 22);
            this.button24.TabIndex = 17;
            this.button24.Text = "New";
            this.button24.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox15.Controls.Add(this.listView5);
            this.groupBox15.Location = new System.Drawing.Point(7, 21);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox15.Size = new System.Drawing.Size(208, 461);
            this.groupBox15.TabIndex = 16;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Design Solutions";
            // 
            // listView5
            // 
            this.listView5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25});
            this.listView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView5.FullRowSelect = true;
            this.listView5.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView5.HideSelection = false;
            this.listView5.LabelWrap = false;
            this.listView5.Location = new System.Drawing.Point(2, 26);
            this.listView5.Margin = new System.Windows.Forms.Padding(2);
            this.listView5.MultiSelect = false;
            this.listView5.Name = "listView5";
            this.listView5.Size = new System.Drawing.Size(204, 433);
            this.listView5.TabIndex = 0;
            this.listView5.UseCompatibleStateImageBehavior = false;
            this.listView5.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Name";
            this.columnHeader25.Width = 114;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox16);
            this.tabPage5.Controls.Add(this.pictureBox12);
            this.tabPage5.Controls.Add(this.button29);
            this.tabPage5.Controls.Add(this.button30);
            this.tabPage5.Controls.Add(this.button31);
            this.tabPage5.Controls.Add(this.groupBox18);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.groupBox19);
            this.tabPage5.Controls.Add(this.groupBox20);
            this.tabPage5.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage5.Size = new System.Drawing.Size(693, 531);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "CS";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.button25);
            this.groupBox16.Controls.Add(this.button26);
            this.groupBox16.Controls.Add(this.button27);
            this.groupBox16.Controls.Add(this.button28);
            this.groupBox16.Controls.Add(this.groupBox17);
            this.groupBox16.Location = new System.Drawing.Point(12, 260);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(483, 256);
            this.groupBox16.TabIndex = 37;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "%Name Design Solution%";
            // 
            // button25
            // 
            this.button25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button25.Location = new System.Drawing.Point(302, 205);
            this.button25.Margin = new System.Windows.Forms.Padding(2);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(84, 22);
            this.button25.TabIndex = 38;
            this.button25.Text = "Edit Map";
            this.button25.UseVisualStyleBackColor = true;
            // 
            // button26
            // 
            this.button26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button26.Enabled = false;
            this.button26.Location = new System.Drawing.Point(76, 217);
            this.button26.Margin = new System.Windows.Forms.Padding(2);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(64, 22);
            this.button26.TabIndex = 37;
            this.button26.Text = "Edit";
            this.button26.UseVisualStyleBackColor = true;
            // 
            // button27
            // 
            this.button27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button27.Location = new System.Drawing.Point(158, 217);
            this.button27.Margin = new System.Windows.Forms.Padding(2);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(64, 22);
            this.button27.TabIndex = 36;
            this.button27.Text = "Delete";
            this.button27.UseVisualStyleBackColor = true;
            // 
            // button28
            // 
            this.button28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button28.Location = new System.Drawing.Point(76, 193);
            this.button28.Margin = new System.Windows.Forms.Padding(2);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(146, 22);
            this.button28.TabIndex = 35;
            this.button28.Text = "New";
            this.button28.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox17.Controls.Add(this.listView6);
            this.groupBox17.Location = new System.Drawing.Point(5, 18);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox17.Size = new System.Drawing.Size(473, 171);
            this.groupBox17.TabIndex = 29;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Parameter Set";
            // 
            // listView6
            // 
            this.listView6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29});
            this.listView6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView6.FullRowSelect = true;
            this.listView6.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView6.HideSelection = false;
            this.listView6.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Alex")});
            this.listView6.LabelWrap = false;
            this.listView6.Location = new System.Drawing.Point(2, 26);
            this.listView6.Margin = new System.Windows.Forms.Padding(2);
            this.listView6.MultiSelect = false;
            this.listView6.Name = "listView6";
            this.listView6.Size = new System.Drawing.Size(469, 143);
            this.listView6.TabIndex = 0;
            this.listView6.UseCompatibleStateImageBehavior = false;
            this.listView6.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Name";
            this.columnHeader26.Width = 118;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Type";
            this.columnHeader27.Width = 84;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Parameter Map";
            this.columnHeader28.Width = 100;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Map Type";
            this.columnHeader29.Width = 84;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox12.BackgroundImage")));
            this.pictureBox12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox12.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox12.InitialImage")));
            this.pictureBox12.Location = new System.Drawing.Point(496, 382);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(198, 150);
            this.pictureBox12.TabIndex = 36;
            this.pictureBox12.TabStop = false;
            // 
            // button29
            // 
            this.button29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button29.Enabled = false;
            this.button29.Location = new System.Drawing.Point(261, 496);
            this.button29.Margin = new System.Windows.Forms.Padding(2);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(64, 20);
            this.button29.TabIndex = 28;
            this.button29.Text = "Edit";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Visible = false;
            // 
            // button30
            // 
            this.button30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button30.Enabled = false;
            this.button30.Location = new System.Drawing.Point(343, 496);
            this.button30.Margin = new System.Windows.Forms.Padding(2);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(64, 20);
            this.button30.TabIndex = 27;
            this.button30.Text = "Delete";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Visible = false;
            // 
            // button31
            // 
            this.button31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button31.Location = new System.Drawing.Point(261, 472);
            this.button31.Margin = new System.Windows.Forms.Padding(2);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(146, 20);
            this.button31.TabIndex = 26;
            this.button31.Text = "New Composition Element";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Visible = false;
            // 
            // groupBox18
            // 
            this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox18.Controls.Add(this.listView7);
            this.groupBox18.Location = new System.Drawing.Point(222, 365);
            this.groupBox18.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox18.Size = new System.Drawing.Size(212, 103);
            this.groupBox18.TabIndex = 25;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Composition Elements";
            this.groupBox18.Visible = false;
            // 
            // listView7
            // 
            this.listView7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader30,
            this.columnHeader31});
            this.listView7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView7.FullRowSelect = true;
            this.listView7.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView7.HideSelection = false;
            this.listView7.LabelWrap = false;
            this.listView7.Location = new System.Drawing.Point(2, 26);
            this.listView7.Margin = new System.Windows.Forms.Padding(2);
            this.listView7.MultiSelect = false;
            this.listView7.Name = "listView7";
            this.listView7.Size = new System.Drawing.Size(208, 75);
            this.listView7.TabIndex = 0;
            this.listView7.UseCompatibleStateImageBehavior = false;
            this.listView7.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Name";
            this.columnHeader30.Width = 118;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Type";
            this.columnHeader31.Width = 84;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(8, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(252, 37);
            this.label13.TabIndex = 23;
            this.label13.Text = "Composition Set";
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox19.Controls.Add(this.listView8);
            this.groupBox19.Location = new System.Drawing.Point(12, 34);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox19.Size = new System.Drawing.Size(483, 221);
            this.groupBox19.TabIndex = 13;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Is Composed Using";
            // 
            // listView8
            // 
            this.listView8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView8.Location = new System.Drawing.Point(2, 26);
            this.listView8.Name = "listView8";
            this.listView8.Size = new System.Drawing.Size(479, 193);
            this.listView8.TabIndex = 4;
            this.listView8.UseCompatibleStateImageBehavior = false;
            // 
            // groupBox20
            // 
            this.groupBox20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox20.Controls.Add(this.treeView1);
            this.groupBox20.Controls.Add(this.button32);
            this.groupBox20.Location = new System.Drawing.Point(516, 34);
            this.groupBox20.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox20.Size = new System.Drawing.Size(170, 221);
            this.groupBox20.TabIndex = 12;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Available Configurable Components";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.LineColor = System.Drawing.Color.Empty;
            this.treeView1.Location = new System.Drawing.Point(4, 25);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(162, 165);
            this.treeView1.TabIndex = 5;
            // 
            // button32
            // 
            this.button32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button32.Location = new System.Drawing.Point(68, 195);
            this.button32.Margin = new System.Windows.Forms.Padding(2);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(98, 21);
            this.button32.TabIndex = 3;
            this.button32.Text = "Use CC";
            this.button32.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.pictureBox13);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.groupBox21);
            this.tabPage6.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage6.Size = new System.Drawing.Size(693, 531);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "CRS";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox13.BackgroundImage")));
            this.pictureBox13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox13.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox13.InitialImage")));
            this.pictureBox13.Location = new System.Drawing.Point(496, 382);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(198, 150);
            this.pictureBox13.TabIndex = 36;
            this.pictureBox13.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(338, 37);
            this.label14.TabIndex = 27;
            this.label14.Text = "Configuration Rule Set";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.listView9);
            this.groupBox21.Controls.Add(this.button33);
            this.groupBox21.Controls.Add(this.button34);
            this.groupBox21.Location = new System.Drawing.Point(12, 29);
            this.groupBox21.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox21.Size = new System.Drawing.Size(346, 281);
            this.groupBox21.TabIndex = 14;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Rules";
            // 
            // listView9
            // 
            this.listView9.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader32,
            this.columnHeader33});
            this.listView9.Location = new System.Drawing.Point(4, 14);
            this.listView9.Margin = new System.Windows.Forms.Padding(2);
            this.listView9.Name = "listView9";
            this.listView9.Size = new System.Drawing.Size(331, 233);
            this.listView9.TabIndex = 4;
            this.listView9.UseCompatibleStateImageBehavior = false;
            this.listView9.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Name";
            this.columnHeader32.Width = 195;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Type";
            this.columnHeader33.Width = 131;
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(174, 251);
            this.button33.Margin = new System.Windows.Forms.Padding(2);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(63, 21);
            this.button33.TabIndex = 3;
            this.button33.Text = "Edit";
            this.button33.UseVisualStyleBackColor = true;
            // 
            // button34
            // 
            this.button34.Location = new System.Drawing.Point(110, 251);
            this.button34.Margin = new System.Windows.Forms.Padding(2);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(58, 21);
            this.button34.TabIndex = 2;
            this.button34.Text = "New Rule";
            this.button34.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage7.Controls.Add(this.pictureBox14);
            this.tabPage7.Controls.Add(this.label15);
            this.tabPage7.Controls.Add(this.button35);
            this.tabPage7.Controls.Add(this.button36);
            this.tabPage7.Controls.Add(this.button37);
            this.tabPage7.Controls.Add(this.button38);
            this.tabPage7.Controls.Add(this.button39);
            this.tabPage7.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage7.Size = new System.Drawing.Size(693, 531);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "RP";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox14.BackgroundImage")));
            this.pictureBox14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox14.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox14.InitialImage")));
            this.pictureBox14.Location = new System.Drawing.Point(496, 382);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(198, 150);
            this.pictureBox14.TabIndex = 36;
            this.pictureBox14.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(298, 37);
            this.label15.TabIndex = 31;
            this.label15.Text = "Realization Process";
            // 
            // button35
            // 
            this.button35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button35.Enabled = false;
            this.button35.Location = new System.Drawing.Point(279, 197);
            this.button35.Margin = new System.Windows.Forms.Padding(2);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(162, 23);
            this.button35.TabIndex = 5;
            this.button35.Text = "New Design Parameter";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Visible = false;
            // 
            // button36
            // 
            this.button36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button36.Location = new System.Drawing.Point(279, 224);
            this.button36.Margin = new System.Windows.Forms.Padding(2);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(162, 23);
            this.button36.TabIndex = 4;
            this.button36.Text = "Delete Selected";
            this.button36.UseVisualStyleBackColor = true;
            // 
            // button37
            // 
            this.button37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button37.Location = new System.Drawing.Point(279, 306);
            this.button37.Margin = new System.Windows.Forms.Padding(2);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(162, 23);
            this.button37.TabIndex = 3;
            this.button37.Text = "New Constraint";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Visible = false;
            // 
            // button38
            // 
            this.button38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button38.Enabled = false;
            this.button38.Location = new System.Drawing.Point(279, 251);
            this.button38.Margin = new System.Windows.Forms.Padding(2);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(162, 23);
            this.button38.TabIndex = 2;
            this.button38.Text = "New Sub Process Step";
            this.button38.UseVisualStyleBackColor = true;
        }
    }
}
