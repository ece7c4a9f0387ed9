namespace ComputerVisionAPI
{
    public partial class frmCaution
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
            this.lblCaution = new System.Windows.Forms.Label();
            this.picCaution = new System.Windows.Forms.PictureBox();
            this.lblCaution2 = new System.Windows.Forms.Label();
            this.chkDoNotDisplayThis = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCaution)).BeginInit();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(472, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // lblCaution
            //
            this.lblCaution.AutoSize = true;
            this.lblCaution.Location = new System.Drawing.Point(12, 84);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.Size = new System.Drawing.Size(530, 36);
            this.lblCaution.TabIndex = 11;
            this.lblCaution.Text = "この後、ファイルアップロードのファイル選択ウィンドウが一瞬表示されますが、\r\nこれが表示されている間は、マウス操作とキー操作を行わないで下さい。";
            //
            // picCaution
            //
            this.picCaution.BackgroundImage = global::PickUpTool.Properties.Resources.操作禁止2;
            this.picCaution.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picCaution.Location = new System.Drawing.Point(70, 4);
            this.picCaution.Name = "picCaution";
            this.picCaution.Size = new System.Drawing.Size(78, 70);
            this.picCaution.TabIndex = 13;
            this.picCaution.TabStop = false;
            //
            // lblCaution2
            //
            this.lblCaution2.AutoSize = true;
            this.lblCaution2.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaution2.Location = new System.Drawing.Point(185, 24);
            this.lblCaution2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCaution2.Name = "lblCaution2";
            this.lblCaution2.Size = new System.Drawing.Size(284, 33);
            this.lblCaution2.TabIndex = 10;
            this.lblCaution2.Text = "マウス・キー操作禁止";
            //
            // chkDoNotDisplayThis
            //
            this.chkDoNotDisplayThis.AutoSize = true;
            this.chkDoNotDisplayThis.Location = new System.Drawing.Point(165, 140);
            this.chkDoNotDisplayThis.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chkDoNotDisplayThis.Name = "chkDoNotDisplayThis";
            this.chkDoNotDisplayThis.Size = new System.Drawing.Size(210, 22);
            this.chkDoNotDisplayThis.TabIndex = 12;
            this.chkDoNotDisplayThis.Text = "今後この表示を行わない";
            this.chkDoNotDisplayThis.UseVisualStyleBackColor = true;
            //
            // frmCaution
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 198);
            this.Controls.Add(this.chkDoNotDisplayThis);
            this.Controls.Add(this.lblCaution2);
            this.Controls.Add(this.picCaution);
            this.Controls.Add(this.lblCaution);
            this.Controls.Add(this.btnOK);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(625, 254);
            this.Name = "frmCaution";
            this.ShowInTaskbar = false;
            this.Text = "文字認識する際の注意";
            this.Load += new System.EventHandler(this.frmCaution_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCaution_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picCaution)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblCaution;
        private System.Windows.Forms.PictureBox picCaution;
        private System.Windows.Forms.Label lblCaution2;
        private System.Windows.Forms.CheckBox chkDoNotDisplayThis;
    }
}
