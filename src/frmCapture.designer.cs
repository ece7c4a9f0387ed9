namespace ComputerVisionAPI
{
    public partial class frmCapture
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
            this.components = new System.ComponentModel.Container();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.tmrTimer50ms = new System.Windows.Forms.Timer(this.components);
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.picBackgroundTop = new System.Windows.Forms.PictureBox();
            this.picBackgroundLeft = new System.Windows.Forms.PictureBox();
            this.lblHorizontalLine = new System.Windows.Forms.Label();
            this.lblVerticalLine = new System.Windows.Forms.Label();
            this.lblHowToCancel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundLeft)).BeginInit();
            this.SuspendLayout();
            //
            // picBackground
            //
            this.picBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picBackground.InitialImage = null;
            this.picBackground.Location = new System.Drawing.Point(23, 21);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(600, 387);
            this.picBackground.TabIndex = 0;
            this.picBackground.TabStop = false;
            this.picBackground.Click += new System.EventHandler(this.picBackground_Click);
            this.picBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBackground_MouseDown);
            //
            // tmrTimer50ms
            //
            this.tmrTimer50ms.Interval = 50;
            this.tmrTimer50ms.Tick += new System.EventHandler(this.tmrTimer50ms_Tick);
            //
            // picSelected
            //
            this.picSelected.BackColor = System.Drawing.SystemColors.Control;
            this.picSelected.Location = new System.Drawing.Point(118, 94);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(785, 522);
            this.picSelected.TabIndex = 1;
            this.picSelected.TabStop = false;
            this.picSelected.Visible = false;
            this.picSelected.Click += new System.EventHandler(this.picSelected_Click);
            //
            // picBackgroundTop
            //
            this.picBackgroundTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picBackgroundTop.InitialImage = null;
            this.picBackgroundTop.Location = new System.Drawing.Point(273, 21);
            this.picBackgroundTop.Name = "picBackgroundTop";
            this.picBackgroundTop.Size = new System.Drawing.Size(917, 218);
            this.picBackgroundTop.TabIndex = 2;
            this.picBackgroundTop.TabStop = false;
            this.picBackgroundTop.Visible = false;
            //
            // picBackgroundLeft
            //
            this.picBackgroundLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.picBackgroundLeft.InitialImage = null;
            this.picBackgroundLeft.Location = new System.Drawing.Point(23, 237);
            this.picBackgroundLeft.Name = "picBackgroundLeft";
            this.picBackgroundLeft.Size = new System.Drawing.Size(250, 537);
            this.picBackgroundLeft.TabIndex = 3;
            this.picBackgroundLeft.TabStop = false;
            this.picBackgroundLeft.Visible = false;
            //
            // lblHorizontalLine
            //
            this.lblHorizontalLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHorizontalLine.Location = new System.Drawing.Point(353, 662);
            this.lblHorizontalLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHorizontalLine.Name = "lblHorizontalLine";
            this.lblHorizontalLine.Size = new System.Drawing.Size(460, 0);
            this.lblHorizontalLine.TabIndex = 4;
            this.lblHorizontalLine.Click += new System.EventHandler(this.lblHorizontalLine_Click);
            //
            // lblVerticalLine
            //
            this.lblVerticalLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVerticalLine.Location = new System.Drawing.Point(543, 588);
            this.lblVerticalLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblVerticalLine.Name = "lblVerticalLine";
            this.lblVerticalLine.Size = new System.Drawing.Size(0, 149);
            this.lblVerticalLine.TabIndex = 5;
            this.lblVerticalLine.Click += new System.EventHandler(this.lblVerticalLine_Click);
            //
            // lblHowToCancel
            //
            this.lblHowToCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHowToCancel.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHowToCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblHowToCancel.Location = new System.Drawing.Point(46, 636);
            this.lblHowToCancel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHowToCancel.Name = "lblHowToCancel";
            this.lblHowToCancel.Size = new System.Drawing.Size(1144, 130);
            this.lblHowToCancel.TabIndex = 6;
            this.lblHowToCancel.Text = "[Esc]キーで通常画面に戻ります";
            this.lblHowToCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // frmCapture
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 814);
            this.Controls.Add(this.lblHowToCancel);
            this.Controls.Add(this.lblVerticalLine);
            this.Controls.Add(this.lblHorizontalLine);
            this.Controls.Add(this.picBackgroundLeft);
            this.Controls.Add(this.picBackgroundTop);
            this.Controls.Add(this.picSelected);
            this.Controls.Add(this.picBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCapture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmCapture";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCapture_FormClosed);
            this.Load += new System.EventHandler(this.frmCapture_Load);
            this.Shown += new System.EventHandler(this.frmCapture_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCapture_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundLeft)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picBackground;
        private System.Windows.Forms.Timer tmrTimer50ms;
        private System.Windows.Forms.PictureBox picSelected;
        private System.Windows.Forms.PictureBox picBackgroundTop;
        private System.Windows.Forms.PictureBox picBackgroundLeft;
        private System.Windows.Forms.Label lblHorizontalLine;
        private System.Windows.Forms.Label lblVerticalLine;
        private System.Windows.Forms.Label lblHowToCancel;
    }
}
