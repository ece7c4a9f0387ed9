namespace ComputerVisionAPI
{
    public partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.chkSimpleMenuDisplay = new System.Windows.Forms.CheckBox();
            this.chkCaptureImagesAtStart = new System.Windows.Forms.CheckBox();
            this.chkCautionDisplay = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(300, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // chkSimpleMenuDisplay
            //
            this.chkSimpleMenuDisplay.AutoSize = true;
            this.chkSimpleMenuDisplay.Location = new System.Drawing.Point(24, 20);
            this.chkSimpleMenuDisplay.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chkSimpleMenuDisplay.Name = "chkSimpleMenuDisplay";
            this.chkSimpleMenuDisplay.Size = new System.Drawing.Size(230, 22);
            this.chkSimpleMenuDisplay.TabIndex = 0;
            this.chkSimpleMenuDisplay.Text = "シンプルメニューで表示する";
            this.chkSimpleMenuDisplay.UseVisualStyleBackColor = true;
            //
            // chkCaptureImagesAtStart
            //
            this.chkCaptureImagesAtStart.AutoSize = true;
            this.chkCaptureImagesAtStart.Location = new System.Drawing.Point(24, 56);
            this.chkCaptureImagesAtStart.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chkCaptureImagesAtStart.Name = "chkCaptureImagesAtStart";
            this.chkCaptureImagesAtStart.Size = new System.Drawing.Size(230, 22);
            this.chkCaptureImagesAtStart.TabIndex = 1;
            this.chkCaptureImagesAtStart.Text = "起動時に画面取込を行う";
            this.chkCaptureImagesAtStart.UseVisualStyleBackColor = true;
            //
            // chkCautionDisplay
            //
            this.chkCautionDisplay.AutoSize = true;
            this.chkCautionDisplay.Location = new System.Drawing.Point(24, 92);
            this.chkCautionDisplay.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chkCautionDisplay.Name = "chkCautionDisplay";
            this.chkCautionDisplay.Size = new System.Drawing.Size(290, 22);
            this.chkCautionDisplay.TabIndex = 2;
            this.chkCautionDisplay.Text = "文字認識する際の注意を表示する";
            this.chkCautionDisplay.UseVisualStyleBackColor = true;
            //
            // frmSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 176);
            this.Controls.Add(this.chkCautionDisplay);
            this.Controls.Add(this.chkCaptureImagesAtStart);
            this.Controls.Add(this.chkSimpleMenuDisplay);
            this.Controls.Add(this.btnOK);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSettings_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkSimpleMenuDisplay;
        private System.Windows.Forms.CheckBox chkCaptureImagesAtStart;
        private System.Windows.Forms.CheckBox chkCautionDisplay;
    }
}
