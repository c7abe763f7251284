using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class Rule : Form
    {
        private Label label1;
        public ListBox lbParameters;
        public Button bnAdd;
        public Button bnRemove;
        private Label label2;
        public ListBox lbSelected;
        private Label label3;
        public TextBox tbFormula;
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
            this.lbParameters = new ListBox();
            this.bnAdd = new Button();
            this.bnRemove = new Button();
            this.label2 = new Label();
            this.lbSelected = new ListBox();
            this.label3 = new Label();
            this.tbFormula = new TextBox();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(108, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Available parameters:";

            // lbParameters
            this.lbParameters.FormattingEnabled = true;
            this.lbParameters.HorizontalScrollbar = true;
            this.lbParameters.IntegralHeight = false;
            this.lbParameters.Location = new Point(8, 46);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.SelectionMode = SelectionMode.One;
            this.lbParameters.Size = new Size(220, 200);
            this.lbParameters.TabIndex = 0;
            this.lbParameters.DoubleClick += new EventHandler(this.lbParameters_DoubleClick);

            // bnAdd
            this.bnAdd.Location = new Point(236, 90);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new Size(80, 23);
            this.bnAdd.TabIndex = 1;
            this.bnAdd.Text = "Add >";
            this.bnAdd.UseVisualStyleBackColor = true;
            this.bnAdd.Click += new EventHandler(this.bnAdd_Click);

            // bnRemove
            this.bnRemove.Location = new Point(236, 119);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new Size(80, 23);
            this.bnRemove.TabIndex = 2;
            this.bnRemove.Text = "< Remove";
            this.bnRemove.UseVisualStyleBackColor = true;
            this.bnRemove.Click += new EventHandler(this.bnRemove_Click);

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(324, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Used in the formula as B1..Bn:";

            // lbSelected
            this.lbSelected.FormattingEnabled = true;
            this.lbSelected.HorizontalScrollbar = true;
            this.lbSelected.IntegralHeight = false;
            this.lbSelected.Location = new Point(324, 46);
            this.lbSelected.Name = "lbSelected";
            this.lbSelected.Size = new Size(220, 200);
            this.lbSelected.TabIndex = 5;

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 256);
            this.label3.Name = "label3";
            this.label3.Size = new Size(200, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Formula (Excel syntax, e.g. =B1*2+B2):";

            // tbFormula
            this.tbFormula.Location = new Point(8, 272);
            this.tbFormula.Name = "tbFormula";
            this.tbFormula.Size = new Size(536, 20);
            this.tbFormula.TabIndex = 6;

            // bnOK
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(380, 304);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(80, 23);
            this.bnOK.TabIndex = 7;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;

            // bnCancel
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(464, 304);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(80, 23);
            this.bnCancel.TabIndex = 8;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;

            // Rule
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(552, 335);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.tbFormula);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbSelected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnRemove);
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.lbParameters);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
