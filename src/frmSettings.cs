/*
 * Settings dialog: on load it shows three 0/1 options from GloVar as check boxes, and it copies
 * them back only when OK is clicked, so closing by Esc writes nothing.
 */
using System;
using System.Windows.Forms;

namespace ComputerVisionAPI
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            chkSimpleMenuDisplay.Checked = (GloVar.SimpleMenuDisplay == 1);
            chkCaptureImagesAtStart.Checked = (GloVar.CaptureImagesAtStart == 1);
            // CautionDisplay 0 で注意を表示する
            chkCautionDisplay.Checked = (GloVar.CautionDisplay == 0);
        }

        private void frmSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Esc character; KeyPreview lets the form receive it before the focused
            // control does.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GloVar.SimpleMenuDisplay = chkSimpleMenuDisplay.Checked ? 1 : 0;
            GloVar.CaptureImagesAtStart = chkCaptureImagesAtStart.Checked ? 1 : 0;
            GloVar.CautionDisplay = chkCautionDisplay.Checked ? 0 : 1;
            Close();
        }
    }
}
