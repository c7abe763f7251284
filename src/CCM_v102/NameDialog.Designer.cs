using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class NameDialog : Form
    {
        private Label label1;
        public TextBox tbName;
        private Label label2;
        public ComboBox cbDS;
        public CheckBox cbOutputParameter;
        public CheckBox cbGlobalParameter;
        public CheckBox cbReset;
        public Button bnOK;
        public Button bnCancel;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbName = new TextBox();
            this.label2 = new Label();
            this.cbDS = new ComboBox();
            this.cbOutputParameter = new CheckBox();
            this.cbGlobalParameter = new CheckBox();
            this.cbReset = new CheckBox();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Name:";

            // tbName
            this.tbName.Location = new Point(48, 3);
            this.tbName.Margin = new Padding(2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(190, 20);
            this.tbName.TabIndex = 0;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 31);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "DS:";

            // cbDS
            this.cbDS.BackColor = SystemColors.Window;
            this.cbDS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDS.FlatStyle = FlatStyle.System;
            this.cbDS.FormattingEnabled = true;
            this.cbDS.Location = new Point(48, 28);
            this.cbDS.Margin = new Padding(2);
            this.cbDS.Name = "cbDS";
            this.cbDS.Size = new Size(190, 21);
            this.cbDS.TabIndex = 1;

            // cbOutputParameter
            this.cbOutputParameter.AutoSize = true;
            this.cbOutputParameter.Enabled = false;
            this.cbOutputParameter.Location = new Point(48, 54);
            this.cbOutputParameter.Margin = new Padding(2);
            this.cbOutputParameter.Name = "cbOutputParameter";
            this.cbOutputParameter.Size = new Size(139, 17);
            this.cbOutputParameter.TabIndex = 2;
            this.cbOutputParameter.Text = "Set as output parameter";
            this.cbOutputParameter.UseVisualStyleBackColor = true;

            // cbGlobalParameter
            this.cbGlobalParameter.AutoSize = true;
            this.cbGlobalParameter.Enabled = false;
            this.cbGlobalParameter.Location = new Point(48, 72);
            this.cbGlobalParameter.Margin = new Padding(2);
            this.cbGlobalParameter.Name = "cbGlobalParameter";
            this.cbGlobalParameter.Size = new Size(107, 17);
            this.cbGlobalParameter.TabIndex = 3;
            this.cbGlobalParameter.Text = "Global Parameter";
            this.cbGlobalParameter.UseVisualStyleBackColor = true;

            // cbReset
            this.cbReset.AutoSize = true;
            this.cbReset.Enabled = false;
            this.cbReset.Location = new Point(48, 90);
            this.cbReset.Margin = new Padding(2);
            this.cbReset.Name = "cbReset";
            this.cbReset.Size = new Size(148, 17);
            this.cbReset.TabIndex = 4;
            this.cbReset.Text = "Reset value on each loop";
            this.cbReset.UseVisualStyleBackColor = true;

            // bnOK
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(76, 113);
            this.bnOK.Margin = new Padding(2);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(80, 21);
            this.bnOK.TabIndex = 5;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);

            // bnCancel
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(160, 113);
            this.bnCancel.Margin = new Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(80, 21);
            this.bnCancel.TabIndex = 6;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;

            // NameDialog
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(243, 138);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.cbReset);
            this.Controls.Add(this.cbGlobalParameter);
            this.Controls.Add(this.cbOutputParameter);
            this.Controls.Add(this.cbDS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
