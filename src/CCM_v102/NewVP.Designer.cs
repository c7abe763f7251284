using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class NewVP : Form
    {
        private Button bnCancel;
        private Label label2;
        private Button bnOK;
        public TextBox tbName;
        private Label label1;
        public ComboBox cbType;
        public ComboBox cbDS;
        private Label label3;
        public CheckBox cbGlobalParameter;
        public CheckBox cbOutputParameter;
        private System.ComponentModel.Container components;

        public NewVP(DesignSolution[] arrayDS)
        {
            InitializeComponent();
            
            foreach (DesignSolution ds in arrayDS)
            {
                cbDS.Items.Add(ds.Name);
            }
            
            cbDS.Enabled = true;
            tbName.Enabled = false;
        }

        public NewVP(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public string[] OutData
        {
            get
            {
                if (cbDS.Enabled)
                {
                    return new string[] { cbDS.Text };
                }
                else
                {
                    return new string[] { tbName.Text, cbType.Text };
                }
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewVP));
            this.bnCancel = new Button();
            this.label2 = new Label();
            this.bnOK = new Button();
            this.tbName = new TextBox();
            this.label1 = new Label();
            this.cbType = new ComboBox();
            this.cbDS = new ComboBox();
            this.label3 = new Label();
            this.cbGlobalParameter = new CheckBox();
            this.cbOutputParameter = new CheckBox();
            this.SuspendLayout();

            // bnCancel
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(130, 128);
            this.bnCancel.Margin = new Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(80, 21);
            this.bnCancel.TabIndex = 4;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 28);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Type:";

            // bnOK
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(46, 128);
            this.bnOK.Margin = new Padding(2);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(80, 21);
            this.bnOK.TabIndex = 1;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);

            // tbName
            this.tbName.Location = new Point(48, 3);
            this.tbName.Margin = new Padding(2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(190, 20);
            this.tbName.TabIndex = 1;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 3);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Name:";

            // cbType
            this.cbType.BackColor = SystemColors.Window;
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = FlatStyle.System;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Integer",
            "String",
            "CAD-file",
            "P-frame",
            "Global P-frame",
            "Local P-frame",
            "CC",
            "Boolean",
            "Path",
            "PLC-code",
            "Control code"});
            this.cbType.Location = new Point(48, 25);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(116, 21);
            this.cbType.TabIndex = 2;
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);

            // cbDS
            this.cbDS.BackColor = SystemColors.Window;
            this.cbDS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDS.Enabled = false;
            this.cbDS.FlatStyle = FlatStyle.System;
            this.cbDS.FormattingEnabled = true;
            this.cbDS.Location = new Point(48, 52);
            this.cbDS.Name = "cbDS";
            this.cbDS.Size = new Size(183, 21);
            this.cbDS.TabIndex = 14;

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 55);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(25, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "DS:";

            // cbGlobalParameter
            this.cbGlobalParameter.AutoSize = true;
            this.cbGlobalParameter.Location = new Point(46, 78);
            this.cbGlobalParameter.Margin = new Padding(2);
            this.cbGlobalParameter.Name = "cbGlobalParameter";
            this.cbGlobalParameter.Size = new Size(107, 17);
            this.cbGlobalParameter.TabIndex = 46;
            this.cbGlobalParameter.Text = "Global Parameter";
            this.cbGlobalParameter.UseVisualStyleBackColor = true;

            // cbOutputParameter
            this.cbOutputParameter.AutoSize = true;
            this.cbOutputParameter.Enabled = false;
            this.cbOutputParameter.Location = new Point(46, 95);
            this.cbOutputParameter.Margin = new Padding(2);
            this.cbOutputParameter.Name = "cbOutputParameter";
            this.cbOutputParameter.Size = new Size(139, 17);
            this.cbOutputParameter.TabIndex = 47;
            this.cbOutputParameter.Text = "Set as output parameter";
            this.cbOutputParameter.UseVisualStyleBackColor = true;

            // NewVP
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(243, 151);
            this.Controls.Add(this.cbOutputParameter);
            this.Controls.Add(this.cbGlobalParameter);
            this.Controls.Add(this.cbDS);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "NewVP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
