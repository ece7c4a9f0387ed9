/*
 * Warning dialog that closes on OK or Esc; OK with the checkbox ticked sets GloVar.CautionDisplay
 * to 1, while Esc leaves it unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ComputerVisionAPI
{
    public partial class frmCaution : Form
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        public frmCaution()
        {
            InitializeComponent();
            // Marks the process DPI aware through user32, so the system does not scale its windows
            // and coordinates.
            SetProcessDPIAware();
        }

        private void frmCaution_Load(object sender, EventArgs e)
        {
        }

        private void frmCaution_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkDoNotDisplayThis.Checked)
            {
                GloVar.CautionDisplay = 1;
            }
            Close();
        }
    }
}
