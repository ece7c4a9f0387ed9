/*
 * Runs the main window of an image capture and text recognition tool. An image arrives by screen
 * capture, file dialog or drag and drop; ScreenCapture and OpenImageFile both copy it into a new
 * bitmap for the picture box, resize the form to fit, and set bolImgGot and strImageFilePath. The
 * 100 ms timer enables the recognition button and language box only while an image is loaded,
 * Mmf.OcrRequest is 0 and Mmf.SubProgramSta is 1. Recognition then writes the language and path
 * into Mmf and sets OcrRequest to 1. Window geometry, language and menu options are read from the
 * ini file on load and written back on close.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ComputerVisionAPI
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class frmMain : Form
    {
        #region 定数の定義
        /// <summary>
        /// Default window width and height used by LoadSettings when the ini file has no stored
        /// value.
        /// </summary>
        const int nIniWith = 770;
        const int nIniWith2 = 465;
        const int nIniHeight = 200;
        #endregion

        #region フォーム変数
        /// <summary>
        /// Path handed to the recognition request: the captured file, the opened file, or a
        /// temporary PNG for opened .bmp files; empty until an image is loaded.
        /// </summary>
        private string strImageFilePath = "";
        /// <summary>
        /// Countdown in timer ticks before PickupToolOcr.exe is started; -1 means no launch is
        /// pending, and it returns to -1 after the launch.
        /// </summary>
        private int intOceExeCnt = -1;
        #endregion

        #region モジュール変数
        private InifileUtils Inifile = new InifileUtils();
        private PickUpToolMmf Mmf = new PickUpToolMmf();

        /// <summary>
        /// Milliseconds of timer running, summed one Interval per tick; used to replace the
        /// versioned title after 2 seconds.
        /// </summary>
        private int intTimerOperatingTime;
        /// <summary>
        /// Ini section name used for every value this form reads and writes.
        /// </summary>
        private string StMain = "Main";

        /// <summary>
        /// Language index from the ini file; it matches the order of the three combo box items
        /// added in frmMain_Load.
        /// </summary>
        private int intOceLanguage;
        #endregion

        #region ウインドウ操作状態記録
        /// <summary>
        /// Set in frmMain_Shown; until then SetWindowState does nothing and language changes do not
        /// start recognition.
        /// </summary>
        private bool bolWinShown;
        /// <summary>
        /// Becomes true once any image has been loaded; the timer requires it before enabling
        /// recognition.
        /// </summary>
        private bool bolImgGot;
        /// <summary>
        /// Which button was last used, so Recognition can return focus to it: 1 capture, 2 file, 3
        /// copy, 4 save, 5 edit, 7 language, 8 settings.
        /// </summary>
        private int intSelectButton;
        /// <summary>
        /// Last normal-state window geometry, saved to the ini file on close.
        /// </summary>
        private int intIniWinTop;
        private int intIniWinLeft;
        private int intIniWinHeight;
        private int intIniWinWidth;
        /// <summary>
        /// When false, Move and Resize do not record geometry; ScreenCapture clears it while the
        /// form is hidden.
        /// </summary>
        private bool bolWinStaRecordEnb;
        /// <summary>
        /// Last state written to Mmf.MainProgramSta (1 normal, 2 minimised, 3 maximised, 0 other),
        /// so the value is written only when it changes.
        /// </summary>
        private int intWindowState;
        #endregion

        #region DLLの関数読込
        /// <summary>
        /// Marks the process DPI aware, so Windows does not bitmap-stretch the window on high-DPI
        /// screens.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        /// <summary>
        /// Returns true when the machine reports an internet connection; Recognition ignores the
        /// returned flags.
        /// </summary>
        [DllImport("wininet.dll")]
        static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
        #endregion

        #region フォーム関係の処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            SetProcessDPIAware();
        }
        /// <summary>
        /// メインフォームがロードされる時
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            //各種設定値の読み込みと反映
            LoadSettings();
            // Mmf is initialised after LoadSettings and before the timer is enabled at the end of
            // this handler, because every tick reads Mmf.
            Mmf.Initialize();

            //フォームのタイトルバーにバージョンを表示
            System.Diagnostics.FileVersionInfo ver =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(
                System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Title shows the file version as major.minor; the timer swaps it for the plain title
            // after about 2 seconds.
            this.Text =
                GloVar.AppTitle
                + "     Ver." + ver.FileMajorPart.ToString() + "."
                + ver.FileMinorPart.ToString();

            //フォームの初期化など

            cboxLanguage.Items.Add("日本語");
            cboxLanguage.Items.Add("英語");
            cboxLanguage.Items.Add("中国語");
            cboxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            // Setting SelectedIndex raises SelectedIndexChanged, but bolWinShown is still false
            // here, so no recognition starts.
            cboxLanguage.SelectedIndex = intOceLanguage;

            //ボタン配置設定
            SetMenuButton();

            // Image-dependent buttons stay disabled until an image is loaded; the timer takes over
            // the recognition controls.
            btmCopyImage.Enabled = false;
            btmSaveImage.Enabled = false;
            btnEditPicture.Enabled = false;

            btnRecognition.Enabled = false;
            cboxLanguage.Enabled = false;

            //ピクチャボックスのドロップイベント許可
            picPicture.AllowDrop = true;

            //ピクチャボックス右クリックメニュー設定
            picPicture.ContextMenuStrip = cmsContextMenuStrip;
            // Item index 1 is the "copy" entry, the second item added in the designer; it stays
            // off until there is an image to copy.
            picPicture.ContextMenuStrip.Items[1].Enabled = false;

            //タイマ起動
            tmrTimer100ms.Enabled = true;
        }
        /// <summary>
        /// メインフォームが表示された後
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Mono は Visible が true になる度（ScreenCapture の Show）に Shown を発生させるので、
            // .NET と同じく一度だけ実行する
            this.Shown -= frmMain_Shown;
            // A nonzero ini option makes the form open the capture screen as soon as it is first
            // shown.
            if (GloVar.CaptureImagesAtStart != 0)
            {
                ScreenCapture();
            }

            // Geometry recording and state reporting begin only here, so the size and position set
            // during loading are not reported as user changes.
            bolWinStaRecordEnb = true;
            bolWinShown = true;
            SetWindowState();

            // Sets the launch countdown; with the default 100 ms Interval it is 200 / 100 = 2, so
            // the helper starts on the third tick, about 300 ms after showing.
            intOceExeCnt = 200 / tmrTimer100ms.Interval;
        }
        /// <summary>
        /// メインフォームがアクティブになった時
        /// </summary>
        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            // Writes an activation request to Mmf on every activation of this window.
            Mmf.ActivateRequest = 1;
        }
        /// <summary>
        /// メインフォームの場所を変更した時
        /// </summary>
        private void frmMain_Move(object sender, System.EventArgs e)
        {
            // Position is recorded only while enabled and in the normal state. ScreenCapture turns
            // it off while the form is hidden and moved, so those positions are not saved, nor are
            // those of the minimised or maximised window.
            if (bolWinStaRecordEnb == true && this.WindowState == FormWindowState.Normal) { intIniWinTop = this.Top; intIniWinLeft = this.Left; }
        }
        /// <summary>
        /// メインフォームのサイズを変更した時
        /// </summary>
        private void frmMain_Resize(object sender, System.EventArgs e)
        {
            // SetWindowState is called on every resize because minimise and maximise arrive as
            // resizes; only the normal state's size is recorded.
            if (bolWinStaRecordEnb == true && this.WindowState == FormWindowState.Normal) { intIniWinHeight = this.Height; intIniWinWidth = this.Width; }
            // Minimise and maximise arrive as resizes, so the state report to Mmf is refreshed
            // here.
            SetWindowState();
        }
        /// <summary>
        /// メインフォームが閉じた後の処理
        /// </summary>
        private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //タイマストップ
            tmrTimer100ms.Enabled = false;

            // 各種設定値の保存
            SaveSettings();
            //共有メモリ
            Mmf.Finalize();

            // The capture file is removed on close; an empty name means no capture was taken.
            if (GloVar.ScreenCaptureFile != "")
            {
                FileInfo info = new FileInfo(GloVar.ScreenCaptureFile);
                if (info.Exists)
                {
                    // A read-only file cannot be deleted, so the attribute is cleared first.
                    if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        info.Attributes = FileAttributes.Normal;
                    }
                    // Deletion errors such as a file still held open are ignored so closing always
                    // completes.
                    try
                    {
                        info.Delete();
                    }
                    catch (IOException) { }
                }
            }
        }
        #endregion

        #region タイマ処理
        /// <summary>
        /// タイマ動作の処理
        /// </summary>
        private void tmrTimer100ms_Tick(object sender, EventArgs e)
        {
            // タイトルバーにバージョンを表示　( 2秒後に表示 )
            if (intTimerOperatingTime < (Int32.MaxValue - 65535))
            {
                // Guard keeps the running total well below Int32.MaxValue, so the sum cannot
                // overflow however long the program runs.
                intTimerOperatingTime = intTimerOperatingTime + tmrTimer100ms.Interval;
                if (intTimerOperatingTime >= 2000)
                {
                    // After 20 ticks of 100 ms the version is dropped from the title; the
                    // comparison avoids rewriting the same text every tick.
                    if (this.Text != GloVar.AppTitle) { this.Text = GloVar.AppTitle; }
                }
            }

            // Counting down: 2 becomes 1, 1 becomes 0, 0 launches the program and becomes -1,
            // after which this block is skipped.
            if (intOceExeCnt >= 0)
            {
                if (intOceExeCnt == 0)
                {
                    System.Diagnostics.Process.Start("PickupToolOcr.exe");
                }
                intOceExeCnt = intOceExeCnt - 1;
            }

            // 文字認識処理　開始・完了の制御
            if ((bolImgGot == true) && (Mmf.OcrRequest == 0))   // メイン：画像取込済 かつ OCRプログラム停止中 の場合
            {
                // A value of 1 is the only sub-status that enables recognition; any other value
                // keeps the controls disabled.
                if (Mmf.SubProgramSta == 1)                 //  サブ：アイドル状態 の場合
                {
                    btnRecognition.Enabled = true;
                    cboxLanguage.Enabled = true;
                }
                else
                {
                    btnRecognition.Enabled = false;
                    cboxLanguage.Enabled = false;
                }
            } else
            {
                btnRecognition.Enabled = false;
                cboxLanguage.Enabled = false;
            }
        }
        #endregion

        #region コマンドボタン処理
        /// <summary>
        /// 【１】「画面」ボタン
        /// </summary>
        private void btnCapture_Click(object sender, System.EventArgs e)
        {
            intSelectButton = 1;
            ScreenCapture();
        }

        /// <summary>
        /// 【１】「ファイル」ボタン
        /// </summary>
        private void btnFileReference_Click(object sender, System.EventArgs e)
        {
            intSelectButton = 2;
            FileReference();
        }

        /// <summary>
        /// 【２】「コピー」ボタン
        /// </summary>
        private void btmCopyImage_Click(object sender, EventArgs e)
        {
            intSelectButton = 3;
            // Copies the displayed bitmap rather than the file, so it also works for opened files
            // whose save and edit buttons are off.
            Clipboard.SetImage(picPicture.Image);
        }

        /// <summary>
        /// 【２】「画像保存」ボタン
        /// </summary>
        private void btmSaveImage_Click(object sender, System.EventArgs e)
        {
            // Saving copies GloVar.ScreenCaptureFile, so it saves the last screen capture;
            // OpenImageFile disables this button for opened files.
            intSelectButton = 4;

            System.Windows.Forms.SaveFileDialog frm = new System.Windows.Forms.SaveFileDialog();
            frm.FileName = "キャプチャ.png";

            //ファイル ダイアログの初期ディレクトリを設定
            if (System.IO.Directory.Exists(GloVar.SaveFolder))
            {
                frm.InitialDirectory = GloVar.SaveFolder;
            }
            else { frm.InitialDirectory = "C:\\"; }

            // Filter index 1 is PNG; the chosen name still gets ".png" added when it ends in
            // anything else.
            frm.Filter = "PNGファイル(*.png)|*.png|すべてのファイル(*.*)|*.*";
            frm.Title = "名前を付けて保存";

            //ダイアログが閉じる前に現在のディレクトリを復元
            frm.RestoreDirectory = true;
            frm.OverwritePrompt = true;
            frm.CheckPathExists = true;

            //ファイル ダイアログを表示
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //選択されたファイル名を表示
                string fileName = frm.FileName;

                //拡張子を得る
                string ext = System.IO.Path.GetExtension(fileName).ToUpper();

                //PNG以外の場合、拡張子を付ける
                if (ext != ".PNG")
                {
                    // For example "memo.jpg" becomes "memo.jpg.png", because only the extension is
                    // tested and nothing is replaced.
                    fileName = fileName + ".png";
                }
                try
                {
                    // Copy overwrites an existing target, since the dialog has already asked the
                    // user to confirm overwriting.
                    System.IO.File.Copy(GloVar.ScreenCaptureFile, fileName, true);
                }
                catch (System.IO.FileNotFoundException)
                {
                    MessageBox.Show(
                        "保存出来ませんでした。\r\n（保存元データが存在しません）",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    MessageBox.Show(
                        "保存出来ませんでした。\r\n（保存先のフォルダ存在しません）",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(
                        "保存出来ませんでした。\r\n（保存先に既にファイルが存在しています）",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (System.UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        "保存出来ませんでした。\r\n（保存先のフォルダに書き込めません）",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                // The save folder is updated from the chosen name whether or not the copy
                // succeeded, so the next dialog opens there.
                GloVar.SaveFolder = System.IO.Path.GetDirectoryName(fileName) + System.IO.Path.DirectorySeparatorChar;

            }
        }
        /// <summary>
        /// 【２】「画像編集」ボタン
        /// </summary>
        private void btnEditPicture_Click(object sender, System.EventArgs e)
        {
            intSelectButton = 5;

            // Paint is launched only when a capture file exists; the path is quoted so names with
            // spaces pass as one argument.
            if (GloVar.ScreenCaptureFile != "" && System.IO.File.Exists(GloVar.ScreenCaptureFile))
            {
                System.Diagnostics.Process app = new System.Diagnostics.Process();
                app.StartInfo.FileName = "mspaint.exe";
                app.StartInfo.Arguments = "\"" + GloVar.ScreenCaptureFile + "\"";
                app.Start();
                // Disposing the Process object only releases its handle; Paint keeps running
                // independently.
                app.Dispose();
            }
        }

        /// <summary>
        /// 【３】「文字認識」ボタン
        /// </summary>
        private void btnRecognition_Click(object sender, System.EventArgs e)
        {
            // This handler leaves intSelectButton as it was, so focus returns to whichever button
            // was used last.
            Recognition();
        }

        /// <summary>
        /// 文字認識言語の変更
        /// </summary>
        private void cboxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard stops the SelectedIndex assignment during load from starting a
            // recognition; after showing, changing the language starts one immediately.
            if (bolWinShown == true)
            {
                intSelectButton = 7;
                intOceLanguage = cboxLanguage.SelectedIndex;
                Recognition();
            }
        }

        /// <summary>
        /// 【４】「設定」ボタン
        /// </summary>
        private void btnSettings_Click(object sender, System.EventArgs e)
        {
            intSelectButton = 8;

            frmSettings frmStgs = new frmSettings();
            frmStgs.ShowDialog(this);
            frmStgs.Dispose();
            // Layout is reapplied after the dialog closes, reflecting the current
            // GloVar.SimpleMenuDisplay.
            SetMenuButton();
        }

        private void rdbDisplayImage_CheckedChanged(object sender, EventArgs e)
        {
            picPicture.Visible = true;
        }

        private void rdbDisplayText_CheckedChanged(object sender, EventArgs e)
        {
            picPicture.Visible = false;
        }

        #endregion

        #region 右クリックメニュー処理
        /// <summary>
        /// ドロップする時
        /// </summary>
        private void picPicture_DragEnter(object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            // Only file drops are accepted; anything else shows the no-drop cursor and never
            // reaches DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            { e.Effect = DragDropEffects.Copy; }
            else { e.Effect = DragDropEffects.None; }
        }

        /// <summary>
        /// ドロップ完了した直後
        /// </summary>
        private void picPicture_DragDrop(object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] files =
                (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only the first dropped file is used; passing false keeps GloVar.OpenFolder unchanged
            // for drops.
            OpenImageFile(files[0], false);
        }

        /// <summary>
        /// 右クリック「ファイルを開く」ボタン
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileReference();
        }

        /// <summary>
        /// 右クリック「コピー」ボタン
        /// </summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(picPicture.Image);
        }
        #endregion

        #region 設定値
        /// <summary>
        /// 設定値の読み込み（メインプログラム：画像文字取込ツール）
        /// </summary>
        private void LoadSettings()
        {

            // These locals shadow the fields of the same name; the fields receive the corrected
            // values further down.
            int intIniWinLeft = Inifile.getValueInt(StMain, "Left", 60);
            int intIniWinTop = Inifile.getValueInt(StMain, "Top", 30);
            int intIniWinWidth = Inifile.getValueInt(StMain, "Width", nIniWith);
            int intIniWinHeight = Inifile.getValueInt(StMain, "Height", nIniHeight);

            int intScreenHeight;
            int intScreenWidth;
            intScreenHeight = Screen.GetBounds(this).Height;
            intScreenWidth = Screen.GetBounds(this).Width;

            // Clamping example: on a 1080-pixel-high screen a stored Top of 2000 becomes 1030, so
            // the title bar stays reachable.
            if (intScreenHeight < intIniWinTop) { intIniWinTop = intScreenHeight - 50; }
            if (intScreenWidth < intIniWinLeft) { intIniWinLeft = intScreenWidth - 50; }

            if (intIniWinTop < 0) { intIniWinTop = 0; }
            // The window may hang at most half its width off the left edge; with width 770 a
            // stored Left of -500 becomes -385.
            if (intIniWinLeft < -(intIniWinWidth / 2)) { intIniWinLeft = -(intIniWinWidth / 2); }

            // A stored size below MinimumSize (319 by 88) is discarded and the designer size is
            // kept.
            if ((intIniWinWidth < this.MinimumSize.Width)
                || (intIniWinHeight < this.MinimumSize.Height))
            {
                intIniWinWidth = this.Width;
                intIniWinHeight = this.Height;
            }

            // Manual start position is required, or Windows would ignore the Location set below.
            StartPosition = FormStartPosition.Manual;

            this.intIniWinTop = intIniWinTop;
            this.intIniWinLeft = intIniWinLeft;
            this.intIniWinHeight = intIniWinHeight;
            this.intIniWinWidth = intIniWinWidth;

            this.Location = new Point(intIniWinLeft, intIniWinTop);
            this.Width = intIniWinWidth;
            this.Height = intIniWinHeight;

            // OcrLanguage defaults to 0, the first combo box item.
            intOceLanguage = Inifile.getValueInt(StMain, "OcrLanguage", 0);

            GloVar.SimpleMenuDisplay = Inifile.getValueInt(StMain, "SimpleMenuDisplay", 0);
            GloVar.CaptureImagesAtStart = Inifile.getValueInt(StMain, "CaptureImagesAtStart", 0);
            GloVar.CautionDisplay = Inifile.getValueInt(StMain, "CautionDisplay", 0);

            GloVar.OpenFolder = Inifile.getValueString(StMain, "OpenFolder",
                System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            GloVar.SaveFolder = Inifile.getValueString(StMain, "SaveFolder",
                System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        /// <summary>
        /// 設定値の保存（メインプログラム：画像文字取込ツール）
        /// </summary>
        private void SaveSettings()
        {
            Inifile.setValue(StMain, "Left", intIniWinLeft);
            Inifile.setValue(StMain, "Top", intIniWinTop);
            Inifile.setValue(StMain, "Width", intIniWinWidth);
            Inifile.setValue(StMain, "Height", intIniWinHeight);

            // The saved language is the combo box's current selection, not intOceLanguage.
            Inifile.setValue(StMain, "OcrLanguage", cboxLanguage.SelectedIndex);

            Inifile.setValue(StMain, "SimpleMenuDisplay", GloVar.SimpleMenuDisplay);
            Inifile.setValue(StMain, "CaptureImagesAtStart", GloVar.CaptureImagesAtStart);
            Inifile.setValue(StMain, "CautionDisplay", GloVar.CautionDisplay);

            Inifile.setValue(StMain, "OpenFolder", GloVar.OpenFolder);
            Inifile.setValue(StMain, "SaveFolder", GloVar.SaveFolder);
        }
        #endregion

        #region ボタン配置制御処理
        /// <summary>
        /// ・ボタンの配置の切り替え
        /// </summary>
        private void SetMenuButton()
        {
            // Both layouts place buttons on this row; the combo box sits 2 pixels lower.
            int intButtonTop = 3;

            if (GloVar.SimpleMenuDisplay == 0)  // 通常型メニューの場合
            {
                //コントロールテキスト変更
                lblImport.Visible = true;
                btnCapture.Location = new Point(66, intButtonTop);
                btnCapture.Width = 60;
                btnCapture.Text = "画面";
                btnFileReference.Visible = true;
                lblVerticalLine1.Visible = true;
                btmCopyImage.Visible = true;

                btmSaveImage.Location = new Point(274, intButtonTop);
                btnEditPicture.Location = new Point(346, intButtonTop);
                btnRecognition.Location = new Point(418, intButtonTop);
                // The combo box overlaps the right 62 pixels of the recognition button: 418 + 117
                // - 62 = 473, so settings lands at 473 + 134 + 15 = 622.
                cboxLanguage.Location = new Point(btnRecognition.Location.X + btnRecognition.Width - 62, intButtonTop + 2);
                lblVerticalLine2.Visible = true;
                btnSettings.Location = new Point(cboxLanguage.Location.X + cboxLanguage.Width + 15, intButtonTop);
            }
            else                            // シンプルメニューの場合
            {
                //コントロールテキスト変更
                lblImport.Visible = false;
                btnCapture.Location = new Point(3, intButtonTop);
                btnCapture.Width = 70;
                btnCapture.Text = "画面取込";
                btnFileReference.Visible = false;
                lblVerticalLine1.Visible = false;
                btmCopyImage.Visible = false;

                // Simple layout packs buttons 1 pixel apart from the 70-pixel capture button: save
                // at 74, edit at 192, recognition at 310, combo at 365, settings at 502.
                btmSaveImage.Location = new Point
                    (btnCapture.Location.X + btnCapture.Width + 1, intButtonTop);
                btnEditPicture.Location = new Point
                    (btmSaveImage.Location.X + btmSaveImage.Width + 1, intButtonTop);
                btnRecognition.Location = new Point
                    (btnEditPicture.Location.X + btnEditPicture.Width + 1, intButtonTop);
                cboxLanguage.Location = new Point(btnRecognition.Location.X + btnRecognition.Width - 62, intButtonTop + 2);
                lblVerticalLine2.Visible = false;
                btnSettings.Location = new Point
                    (cboxLanguage.Location.X + cboxLanguage.Width + 3, intButtonTop);
            }
        }

        private void SetWindowState()
        {
            // No report is made before the form is first shown; each case writes Mmf only when the
            // state differs from intWindowState.
            if (bolWinShown == true)
            {
                switch (this.WindowState)
                {
                    case FormWindowState.Normal:
                        if (intWindowState != 1)
                        {
                            Mmf.MainProgramSta = 1;
                            intWindowState = 1;
                        }
                        break;

                    case FormWindowState.Minimized:
                        if (intWindowState != 2)
                        {
                            Mmf.MainProgramSta = 2;
                            intWindowState = 2;
                        }
                        break;

                    case FormWindowState.Maximized:
                        if (intWindowState != 3)
                        {
                            Mmf.MainProgramSta = 3;
                            intWindowState = 3;
                        }
                        break;

                    default:
                        // Resetting to 0 makes the next known state be written again.
                        intWindowState = 0;
                        break;
                }
            }
        }
        #endregion

        #region 個別処理
        /// <summary>
        /// ファイル取込ダイアログの表示と読込処理
        /// </summary>
        private void FileReference()
        {
            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "文字認識するファイルの選択";

            //ファイル ダイアログの初期ディレクトリを設定
            if (System.IO.Directory.Exists(GloVar.OpenFolder))
            {
                ofd.InitialDirectory = GloVar.OpenFolder;
            }
            else { ofd.InitialDirectory = "C:\\"; }

            //ファイルの種類を設定
            ofd.Filter =
                "画像ファイル(png,gif,bmp,jpg)|*.png;*.gif;*.bmp;*.jpg;*.jpeg" +
                "|すべてのファイル|*.*";

            //ダイアログが閉じる前にカレント ディレクトリを復元
            ofd.RestoreDirectory = true;

            //ダイアログを表示
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイルを読み込む
                OpenImageFile(ofd.FileName, true);
            }
            // The dialog is disposed whether or not a file was chosen.
            ofd.Dispose();
        }

        /// <summary>
        /// 指定したファイルを読み込んで、各種処理実行し
        /// 表示を反映する
        /// </summary>
        private int OpenImageFile(string FileName, bool SaveIni)
        {
            // Unsupported extensions are rejected silently before any file access; the method
            // returns 0 on every path.
            string ext = System.IO.Path.GetExtension(FileName).ToLower();
            if (ext != ".png" && ext != ".gif" && ext != ".bmp" && ext != ".jpg" && ext != ".jpeg")
            {
                return 0;
            }

            Image img;
            try
            {
                img = Image.FromFile(FileName);
            }
            catch (OutOfMemoryException)
            {
                // 画像として読めないファイル
                MessageBox.Show("開けませんでした。\r\n（画像ファイルではありません）", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            // The file is loaded a second time and drawn into a new bitmap, so the picture box
            // holds no image tied to the file; Image.FromFile keeps a file locked until its image
            // is disposed.
            using (img)
            {
                //フォームサイズを変える前に画像サイズを得る
                ChangeFoamSize(img);
                
                //着色用ビットマップ作成
                Bitmap bmp = new Bitmap(img.Width, img.Height);
                
                //着色用ビットマップ作成
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                //着色用Image作成
                System.Drawing.Image img2 = System.Drawing.Image.FromFile(FileName);
                //着色用Image作成
                g.DrawImage(img2, 0, 0, img2.Width, img2.Height);
                //リソースを解放する
                img2.Dispose();
                // The old picture is disposed only after the box shows the new one, so the control
                // never paints a disposed image.
                g.Dispose();

                //ピクチャボックスに表示（前の画像は解放する）
                Image imgOld = picPicture.Image;
                picPicture.Image = bmp;
                if (imgOld != null) { imgOld.Dispose(); }
                //着色したデータをクリップボードへコピー
                Clipboard.SetDataObject(bmp);

                // Recognition uses this path; a .bmp is replaced below by a PNG copy in the temp
                // folder.
                strImageFilePath = FileName;

                if (ext == ".bmp")
                {
                    string path = System.IO.Path.GetTempPath() + GloVar.WorkImageFileName + ".png";
                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);

                    strImageFilePath = path;
                }

                // Only the dialog path remembers the folder; drag and drop passes false.
                if (SaveIni == true)
                {
                    GloVar.OpenFolder =　System.IO.Path.GetDirectoryName(FileName) + System.IO.Path.DirectorySeparatorChar;
                }

                btmCopyImage.Enabled = true;
                // Save and edit act on the capture file, so they are disabled when the image came
                // from a file.
                btmSaveImage.Enabled = false;
                btnEditPicture.Enabled = false;

                bolImgGot = true;
                picPicture.ContextMenuStrip.Items[1].Enabled = true;
            }

            return 0;
        }

        /// <summary>
        /// フォームの自動サイズ変更
        /// </summary>
        private void ChangeFoamSize(Image image)
        {
            // Height = image height + caption + remaining border + picture top + picture left + 8;
            // with a 300-pixel image, caption 23, border 16 and offsets 54 and 8 that is 409.
            int intHight = image.Height
                   + SystemInformation.CaptionHeight
                   + (this.Height - SystemInformation.CaptionHeight - this.ClientSize.Height)
                   + picPicture.Top;
            intHight = intHight + picPicture.Left + 8;
            // The height is capped at 95% of the primary screen and kept at least 100 pixels.
            intHight = Math.Min(intHight, Screen.PrimaryScreen.Bounds.Height * 95 / 100);
            intHight = Math.Max(intHight, 100);
            this.Height = intHight;

            // Width adds half the frame width and the picture's left margin twice plus 16, then is
            // capped at 95% of the screen width.
            int intWidth = image.Width
                    + (this.Width - this.ClientSize.Width) / 2
                    + picPicture.Left;
            intWidth = intWidth + picPicture.Left + 16;
            intWidth = Math.Min(intWidth, Screen.PrimaryScreen.Bounds.Width * 95 / 100);
            // The lower bound keeps the recognition button's right edge plus the frame inside the
            // window.
            intWidth = Math.Max(
                intWidth,
                (btnRecognition.Location.X + btnRecognition.Width)
                + (this.Width - this.ClientSize.Width) + 2);
            this.Width = intWidth;
        }



        /// <summary>
        /// 画面取込フォームを表示し、取り込んだ画像を
        /// 取込位置に合わせて表示する
        /// </summary>
        private void ScreenCapture()
        {
            //タイマを停止
            tmrTimer100ms.Enabled = false;
            // Recording stops so the moves of the hidden form are not saved as user positions, and
            // the timer stops so it does not act while capturing.
            bolWinStaRecordEnb = false;

            //自フォームを非表示にして取込操作説明のフォームを呼び出す
            this.Hide();
            // The main form waits 300 ms after hiding before the capture form opens.
            System.Threading.Thread.Sleep(300);
            frmCapture frmCaptureIns = new frmCapture();
            frmCaptureIns.ShowDialog(this);
            frmCaptureIns.Dispose();
            this.Show();

            // A cancelled capture leaves the file missing or the name empty, and the current image
            // is kept.
            if (GloVar.ScreenCaptureFile != "" && System.IO.File.Exists(GloVar.ScreenCaptureFile))
            {
                using (Image img = Image.FromFile(GloVar.ScreenCaptureFile))
                {
                    //フォームサイズを変える前に画像サイズを得る
                    ChangeFoamSize(img);

                    // Offset from the window's top to the picture box: caption + half the
                    // remaining border + picture top; subtracting it puts the shown image where it
                    // was captured.
                    int intTopOffset = SystemInformation.CaptionHeight
                        + (this.Height - SystemInformation.CaptionHeight - this.ClientSize.Height) / 2
                        + picPicture.Top;

                    int intTop = GloVar.ScreenCaptureY - intTopOffset;
                    // The window is pushed up to keep its bottom on the primary screen, then kept
                    // from going above 0.
                    if (intTop + this.Height >= Screen.PrimaryScreen.Bounds.Height)
                    {
                        intTop = Screen.PrimaryScreen.Bounds.Height - this.Height;
                    }

                    intTop = Math.Max(intTop, 0);
                    this.Top = intTop;

                    // Same alignment horizontally, clamped so the right edge stays on screen and
                    // the left edge is at least 0.
                    int intLeft = (this.Width - this.ClientSize.Width) / 2 + picPicture.Left;
                    intLeft = GloVar.ScreenCaptureX - intLeft;
                    if (intLeft + this.Width >= Screen.PrimaryScreen.Bounds.Width)
                    {
                        intLeft = Screen.PrimaryScreen.Bounds.Width - this.Width;
                    }
                    intLeft = Math.Max(intLeft, 0);
                    this.Left = intLeft;

                    //着色用ビットマップ作成

                    Bitmap bmp = new Bitmap(img.Width, img.Height);

                    //着色用ビットマップ作成
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                    //着色用Image作成
                    System.Drawing.Image img2 = System.Drawing.Image.FromFile(GloVar.ScreenCaptureFile);
                    //着色用Image作成
                    g.DrawImage(img2, 0, 0, img2.Width, img2.Height);
                    //リソースを解放する
                    img2.Dispose();
                    g.Dispose();

                    //ピクチャボックスに表示（前の画像は解放する）
                    Image imgOld = picPicture.Image;
                    picPicture.Image = bmp;
                    if (imgOld != null) { imgOld.Dispose(); }
                    //着色したデータをクリップボードへコピー
                    Clipboard.SetDataObject(bmp);

                    // Unlike opened files, a capture enables save and edit because the capture
                    // file is what those buttons use.
                    strImageFilePath = GloVar.ScreenCaptureFile;

                    btmCopyImage.Enabled = true;
                    btmSaveImage.Enabled = true;
                    btnEditPicture.Enabled = true;

                    bolImgGot = true;
                    picPicture.ContextMenuStrip.Items[1].Enabled = true;
                }
            }


            //タイマを再開
            bolWinStaRecordEnb = true;
            // Recording resumes only after the repositioning above, so only later user moves are
            // saved.
            tmrTimer100ms.Enabled = true;
        }

        private void Recognition()
        {
            // The caution dialog is shown before every recognition while CautionDisplay is 0.
            if (GloVar.CautionDisplay == 0)
            {
                frmCaution frmCautionIns = new frmCaution();
                frmCautionIns.ShowDialog(this);
                frmCautionIns.Dispose();
            }

            int flags;
            //インターネットに接続されているかを調べる
            if (InternetGetConnectedState(out flags, 0))
            {
                // With no image or a missing file nothing happens and no message is shown.
                if (strImageFilePath != "" && System.IO.File.Exists(strImageFilePath))
                {
                    // A nonzero OcrRequest means an earlier request has not been cleared, so the
                    // user is warned instead.
                    if (Mmf.OcrRequest == 0)
                    {
                        //文字認識要求
                        Mmf.OcrLanguage = intOceLanguage;
                        Mmf.ImgFileName = strImageFilePath;
                        // The request flag is written after the language and file name it refers
                        // to, and the controls are disabled at once rather than waiting for the
                        // next tick.
                        Mmf.OcrRequest = 1;
                        btnRecognition.Enabled = false;
                        cboxLanguage.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("文字認識結果のウィンドウを閉じてから実行して下さい。", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("ネットワーク接続されていないので文字認識できません。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            //選択ボタンに入力フォーカスを移動
            switch (intSelectButton)
            {
                // Focus goes back to the button last used; values 0 and 1 fall to the default
                // capture button.
                case 2: //「ファイル」ボタン
                    this.btnFileReference.Select();
                    break;
                case 3: //「コピー」ボタン
                    this.btmCopyImage.Select();
                    break;
                case 4: //「画像保存」ボタン
                    this.btmSaveImage.Select();
                    break;
                case 5: //「画像編集」ボタン
                    this.btnEditPicture.Select();
                    break;
                // A language change returns focus to the recognition button.
                case 7:
                    this.btnRecognition.Select();
                    break;
                case 8: //「設定」ボタン
                    this.btnSettings.Select();
                    break;
                default://「画面」ボタンに入力フォーカスを移動
                    this.btnCapture.Select();
                    break;
            }
        }


        #endregion
    }
}
#pragma warning restore 1591
