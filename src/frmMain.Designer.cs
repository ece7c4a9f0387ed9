#pragma warning disable 1591

namespace ComputerVisionAPI
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRecognition = new System.Windows.Forms.Button();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.cmsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrTimer100ms = new System.Windows.Forms.Timer(this.components);
            this.btnSettings = new System.Windows.Forms.Button();
            this.lblImport = new System.Windows.Forms.Label();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnFileReference = new System.Windows.Forms.Button();
            this.lblVerticalLine1 = new System.Windows.Forms.Label();
            this.btmSaveImage = new System.Windows.Forms.Button();
            this.btnEditPicture = new System.Windows.Forms.Button();
            this.lblVerticalLine2 = new System.Windows.Forms.Label();
            this.lblHorizontalLine = new System.Windows.Forms.Label();
            this.btmCopyImage = new System.Windows.Forms.Button();
            this.cboxLanguage = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
            this.cmsContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRecognition
            // 
            this.btnRecognition.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRecognition.Location = new System.Drawing.Point(697, 3);
            this.btnRecognition.Name = "btnRecognition";
            this.btnRecognition.Size = new System.Drawing.Size(117, 36);
            this.btnRecognition.TabIndex = 23;
            this.btnRecognition.Text = "文字認識";
            this.btnRecognition.UseVisualStyleBackColor = true;
            this.btnRecognition.Click += new System.EventHandler(this.btnRecognition_Click);
            // 
            // picPicture
            // 
            this.picPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picPicture.ContextMenuStrip = this.cmsContextMenuStrip;
            this.picPicture.Location = new System.Drawing.Point(8, 54);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new System.Drawing.Size(1507, 183);
            this.picPicture.TabIndex = 12;
            this.picPicture.TabStop = false;
            this.picPicture.DragDrop += new System.Windows.Forms.DragEventHandler(this.picPicture_DragDrop);
            this.picPicture.DragEnter += new System.Windows.Forms.DragEventHandler(this.picPicture_DragEnter);
            // 
            // cmsContextMenuStrip
            // 
            this.cmsContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.CopyToolStripMenuItem});
            this.cmsContextMenuStrip.Name = "cmsContextMenuStrip";
            this.cmsContextMenuStrip.Size = new System.Drawing.Size(198, 64);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(197, 30);
            this.OpenToolStripMenuItem.Text = "ファイルを開く(&F)";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(197, 30);
            this.CopyToolStripMenuItem.Text = "コピー(&C)";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // tmrTimer100ms
            // 
            this.tmrTimer100ms.Tick += new System.EventHandler(this.tmrTimer100ms_Tick);
            // 
            // btnSettings
            // 
            this.btnSettings.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSettings.Location = new System.Drawing.Point(875, 3);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(83, 36);
            this.btnSettings.TabIndex = 30;
            this.btnSettings.Text = "設定";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // lblImport
            // 
            this.lblImport.AutoSize = true;
            this.lblImport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblImport.Location = new System.Drawing.Point(12, 15);
            this.lblImport.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(89, 20);
            this.lblImport.TabIndex = 10;
            this.lblImport.Text = "画像取込";
            // 
            // btnCapture
            // 
            this.btnCapture.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCapture.Location = new System.Drawing.Point(110, 3);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(100, 36);
            this.btnCapture.TabIndex = 11;
            this.btnCapture.Text = "画面";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnFileReference
            // 
            this.btnFileReference.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFileReference.Location = new System.Drawing.Point(213, 3);
            this.btnFileReference.Name = "btnFileReference";
            this.btnFileReference.Size = new System.Drawing.Size(100, 36);
            this.btnFileReference.TabIndex = 12;
            this.btnFileReference.Text = "ファイル";
            this.btnFileReference.UseVisualStyleBackColor = true;
            this.btnFileReference.Click += new System.EventHandler(this.btnFileReference_Click);
            // 
            // lblVerticalLine1
            // 
            this.lblVerticalLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVerticalLine1.Location = new System.Drawing.Point(325, 0);
            this.lblVerticalLine1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblVerticalLine1.Name = "lblVerticalLine1";
            this.lblVerticalLine1.Size = new System.Drawing.Size(0, 44);
            this.lblVerticalLine1.TabIndex = 13;
            // 
            // btmSaveImage
            // 
            this.btmSaveImage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btmSaveImage.Location = new System.Drawing.Point(457, 3);
            this.btmSaveImage.Name = "btmSaveImage";
            this.btmSaveImage.Size = new System.Drawing.Size(117, 36);
            this.btmSaveImage.TabIndex = 21;
            this.btmSaveImage.Text = "画像保存";
            this.btmSaveImage.UseVisualStyleBackColor = true;
            this.btmSaveImage.Click += new System.EventHandler(this.btmSaveImage_Click);
            // 
            // btnEditPicture
            // 
            this.btnEditPicture.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEditPicture.Location = new System.Drawing.Point(577, 3);
            this.btnEditPicture.Name = "btnEditPicture";
            this.btnEditPicture.Size = new System.Drawing.Size(117, 36);
            this.btnEditPicture.TabIndex = 22;
            this.btnEditPicture.Text = "画像編集";
            this.btnEditPicture.UseVisualStyleBackColor = true;
            this.btnEditPicture.Click += new System.EventHandler(this.btnEditPicture_Click);
            // 
            // lblVerticalLine2
            // 
            this.lblVerticalLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVerticalLine2.Location = new System.Drawing.Point(858, 0);
            this.lblVerticalLine2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblVerticalLine2.Name = "lblVerticalLine2";
            this.lblVerticalLine2.Size = new System.Drawing.Size(0, 44);
            this.lblVerticalLine2.TabIndex = 26;
            // 
            // lblHorizontalLine
            // 
            this.lblHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHorizontalLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHorizontalLine.Location = new System.Drawing.Point(0, 45);
            this.lblHorizontalLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHorizontalLine.Name = "lblHorizontalLine";
            this.lblHorizontalLine.Size = new System.Drawing.Size(1585, 0);
            this.lblHorizontalLine.TabIndex = 30;
            // 
            // btmCopyImage
            // 
            this.btmCopyImage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btmCopyImage.Location = new System.Drawing.Point(337, 3);
            this.btmCopyImage.Name = "btmCopyImage";
            this.btmCopyImage.Size = new System.Drawing.Size(117, 36);
            this.btmCopyImage.TabIndex = 20;
            this.btmCopyImage.Text = "コピー";
            this.btmCopyImage.UseVisualStyleBackColor = true;
            this.btmCopyImage.Click += new System.EventHandler(this.btmCopyImage_Click);
            // 
            // cboxLanguage
            // 
            this.cboxLanguage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.cboxLanguage.FormattingEnabled = true;
            this.cboxLanguage.Location = new System.Drawing.Point(703, 4);
            this.cboxLanguage.Name = "cboxLanguage";
            this.cboxLanguage.Size = new System.Drawing.Size(134, 28);
            this.cboxLanguage.TabIndex = 24;
            this.cboxLanguage.SelectedIndexChanged += new System.EventHandler(this.cboxLanguage_SelectedIndexChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1480, 243);
            this.Controls.Add(this.btnRecognition);
            this.Controls.Add(this.cboxLanguage);
            this.Controls.Add(this.btmCopyImage);
            this.Controls.Add(this.lblHorizontalLine);
            this.Controls.Add(this.lblVerticalLine2);
            this.Controls.Add(this.btnEditPicture);
            this.Controls.Add(this.btmSaveImage);
            this.Controls.Add(this.lblImport);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.btnFileReference);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.picPicture);
            this.Controls.Add(this.lblVerticalLine1);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(319, 88);
            this.Name = "frmMain";
            this.Text = "(アプリケーション名)";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Move += new System.EventHandler(this.frmMain_Move);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
            this.cmsContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnRecognition;
        private System.Windows.Forms.PictureBox picPicture;
        private System.Windows.Forms.Timer tmrTimer100ms;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblImport;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnFileReference;
        private System.Windows.Forms.Label lblVerticalLine1;
        private System.Windows.Forms.Button btmSaveImage;
        private System.Windows.Forms.Button btnEditPicture;
        private System.Windows.Forms.Label lblVerticalLine2;
        private System.Windows.Forms.Label lblHorizontalLine;
        private System.Windows.Forms.Button btmCopyImage;
        private System.Windows.Forms.ContextMenuStrip cmsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ComboBox cboxLanguage;
    }
}

#pragma warning restore 1591
