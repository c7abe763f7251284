/*
 * Handlers the designer wires to the OK button and type list; both are empty, so OK ends a modal
 * dialog through its DialogResult alone.
 */
using System;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class NewVP : Form
    {
        private void bnOK_Click(object sender, EventArgs e)
        {
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
