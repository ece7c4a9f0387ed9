/*
 * Drives the main form through capturing, opening, dropping, copying, editing and saving images,
 * and checks the files, GloVar fields and button states each step leaves behind. Capture and Save
 * register their dialog handler with OnDialog before the click that opens the dialog. The tests
 * read and write the form's private fields and controls by name through Get, Set and Call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComputerVisionAPI;
using Xunit;

public class ImageTests : UiTest
{
    /// <summary>
    /// Top-left corner of the capture overlay, recorded by Capture so a test can check that the
    /// overlay starts at the screen origin.
    /// </summary>
    static Point pntOverlay;

    /// <summary>画面 clicked; the overlay gets a selection from (x1,y1) to (x2,y2), or Esc (true when it closed the overlay) when x1 is -1.</summary>
    static bool Capture(frmMain frm, int x1, int y1, int x2, int y2)
    {
        bool bolEsc = false;
        OnDialog("frmCapture", frmCap =>
        {
            pntOverlay = frmCap.Location;
            // An x1 below 0 means pressing Esc instead of selecting, and bolEsc keeps what
            // KeyCloses returns.
            if (x1 < 0) { bolEsc = KeyCloses(frmCap, "Escape"); return; }
            // The overlay's private selection fields are written directly, as if the mouse had
            // dragged from (x1,y1) to (x2,y2), before Close ends the overlay.
            Set(frmCap, "intSelStaPosX", x1);
            Set(frmCap, "intSelStaPosY", y1);
            Set(frmCap, "intSelEndPosX", x2);
            Set(frmCap, "intSelEndPosY", y2);
            frmCap.Close();
        });
        Get<Button>(frm, "btnCapture").PerformClick();
        return bolEsc;
    }

    [Fact]
    public void CaptureShowsTheCropOverTheSpotItWasTakenFrom()
    {
        // The X server itself paints the root window, so the spot is there when the overlay hides:
        // red from (100,450) to (300,500), black elsewhere (an XBM tile of 512 x 512).
        Rectangle rctSpot = new Rectangle(100, 450, 200, 50);
        // Builds XBM text in which each byte holds 8 pixels of a row, lowest bit leftmost. For row
        // 450, the byte for x=96 has bits 4 to 7 set (x 100 to 103), giving 0xf0.
        StringBuilder sb = new StringBuilder("#define spot_width 512\n#define spot_height 512\nstatic unsigned char spot_bits[] = {\n");
        for (int y = 0; y < 512; y++)
        {
            for (int x = 0; x < 512; x += 8)
            {
                int intBits = 0;
                for (int i = 0; i < 8; i++) { if (rctSpot.Contains(x + i, y)) { intBits |= 1 << i; } }
                sb.Append("0x" + intBits.ToString("x2") + ",");
            }
        }
        string strXbm = Path.Combine(strTempDir, "spot.xbm");
        File.WriteAllText(strXbm, sb.Append("};").ToString());
        System.Diagnostics.Process.Start("xsetroot", "-bitmap " + strXbm + " -fg red -bg black").WaitForExit();
        frmMain frm = StartMain();

        // The drag runs from bottom-right to top-left, so the crop at (100,450) sized 200 by 50
        // shows the corners are put in order before cropping.
        Capture(frm, 300, 500, 100, 450);

        // The overlay lies over the whole screen, so its crosshair stands at the cursor.
        Assert.Equal(Point.Empty, pntOverlay);
        Assert.Equal(strWorkImage, GloVar.ScreenCaptureFile);
        Assert.Equal(new Point(100, 450), new Point(GloVar.ScreenCaptureX, GloVar.ScreenCaptureY));
        using (Bitmap bmp = new Bitmap(strWorkImage))
        {
            Assert.Equal(new Size(200, 50), bmp.Size);
            // Red at both corner pixels shows the crop covers exactly the spot, with no black
            // edge.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(199, 49).ToArgb());
        }
        Assert.Equal(new Size(200, 50), Get<PictureBox>(frm, "picPicture").Image.Size);
        Assert.True(frm.Visible);
        // The window manager moves the window a moment later.
        Point pntPicture = Point.Empty;
        // The picture's screen origin may be up to 10 pixels from the capture corner, and the
        // failure message reports where it last was.
        Assert.True(WaitFor(() =>
        {
            pntPicture = Get<PictureBox>(frm, "picPicture").PointToScreen(Point.Empty);
            return Math.Abs(pntPicture.X - 100) <= 10 && Math.Abs(pntPicture.Y - 450) <= 10;
        }, 2000), "picture at " + pntPicture);
        // After a capture, copying, saving and editing are all enabled.
        Assert.True(Get<Button>(frm, "btmCopyImage").Enabled);
        Assert.True(Get<Button>(frm, "btmSaveImage").Enabled);
        Assert.True(Get<Button>(frm, "btnEditPicture").Enabled);
    }

    [Fact]
    public void CaptureWithoutMovementOrWithEscSavesNothing()
    {
        frmMain frm = StartMain();

        // A drag of zero width (x from 50 to 50) counts as no movement, so no capture file is
        // recorded.
        Capture(frm, 50, 60, 50, 90);
        Assert.Equal("", GloVar.ScreenCaptureFile);
        // Esc has to close the overlay, and again nothing is recorded.
        Assert.True(Capture(frm, -1, 0, 0, 0));
        Assert.Equal("", GloVar.ScreenCaptureFile);

        Assert.False(File.Exists(strWorkImage));
        Assert.Null(Get<PictureBox>(frm, "picPicture").Image);
        Assert.False(Get<Button>(frm, "btmSaveImage").Enabled);
    }

    [Fact]
    public void EditStartsPaintWithTheCaptureFile()
    {
        string strRecord = Path.Combine(strTempDir, "record.txt");
        // A shell script named mspaint.exe is placed in the folder that becomes the current
        // directory, and it writes its first argument to record.txt. This shows which file the
        // edit button passes.
        File.WriteAllText(Path.Combine(strTempDir, "mspaint.exe"), "#!/bin/sh\necho \"$1\" > \"" + strRecord + "\"\n");
        System.Diagnostics.Process.Start("chmod", "+x \"" + strTempDir + "/mspaint.exe\"").WaitForExit();
        Environment.CurrentDirectory = strTempDir;
        frmMain frm = StartMain();
        Capture(frm, 10, 10, 60, 40);

        Get<Button>(frm, "btnEditPicture").PerformClick();

        Assert.True(WaitFor(() => File.Exists(strRecord)));
        // Trim drops the newline that echo adds.
        Assert.True(WaitFor(() => File.ReadAllText(strRecord).Trim() == strWorkImage));
    }

    [Fact]
    public void OpenShowsPngBmpGoesToTempAsPngAndOtherFilesAreIgnored()
    {
        frmMain frm = StartMain();
        string strPng = NewImage("a.png", 400, 120, ImageFormat.Png);

        Call(frm, "OpenImageFile", strPng, true);

        Assert.Equal(new Size(400, 120), Get<PictureBox>(frm, "picPicture").Image.Size);
        Assert.True(frm.Height >= 120 + Get<PictureBox>(frm, "picPicture").Top);
        // Opening a file stores its folder, with a trailing separator, as the start folder for the
        // open dialog.
        Assert.Equal(strTempDir + Path.DirectorySeparatorChar, GloVar.OpenFolder);
        Assert.Equal(strPng, Get<string>(frm, "strImageFilePath"));
        Assert.True(Get<Button>(frm, "btmCopyImage").Enabled);
        // A PNG opened from disk leaves saving disabled, unlike a capture.
        Assert.False(Get<Button>(frm, "btmSaveImage").Enabled);

        string strBmp = NewImage("b.bmp", 30, 20, ImageFormat.Bmp);
        Call(frm, "OpenImageFile", strBmp, true);
        // A BMP is converted to PNG at the work image path, and that path, not the BMP's, becomes
        // the shown file.
        Assert.Equal(strWorkImage, Get<string>(frm, "strImageFilePath"));
        using (Image img = Image.FromFile(strWorkImage))
        {
            Assert.Equal(ImageFormat.Png, img.RawFormat);
            Assert.Equal(new Size(30, 20), img.Size);
        }

        string strTxt = Path.Combine(strTempDir, "c.txt");
        File.WriteAllText(strTxt, "text");
        // A text file is ignored, so the earlier BMP image and its path stay.
        Call(frm, "OpenImageFile", strTxt, true);
        Assert.Equal(strWorkImage, Get<string>(frm, "strImageFilePath"));
        Assert.Equal(new Size(30, 20), Get<PictureBox>(frm, "picPicture").Image.Size);
    }

    [Fact]
    public void DropOpensTheFirstFileAndKeepsTheFolder()
    {
        frmMain frm = StartMain();
        string strFirst = NewImage("first.png", 50, 40, ImageFormat.Png);
        string strSecond = NewImage("second.png", 60, 70, ImageFormat.Png);
        // A drop must leave the open folder alone, so it is set to a known value first.
        GloVar.OpenFolder = "/kept/";
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { strFirst, strSecond });

        // Calls the drop handler directly with two files, and only the first one is expected to
        // open.
        Call(frm, "picPicture_DragDrop", frm, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

        Assert.Equal(new Size(50, 40), Get<PictureBox>(frm, "picPicture").Image.Size);
        Assert.Equal(strFirst, Get<string>(frm, "strImageFilePath"));
        Assert.Equal("/kept/", GloVar.OpenFolder);
    }

    [Fact]
    public void CopyPutsTheShownImageOnTheClipboard()
    {
        frmMain frm = StartMain();
        Call(frm, "OpenImageFile", NewImage("a.png", 70, 30, ImageFormat.Png), true);
        Clipboard.Clear();
        Assert.False(Clipboard.ContainsImage());

        Get<Button>(frm, "btmCopyImage").PerformClick();

        // Mono hands no image back from its clipboard, only whether one is there.
        Assert.True(Clipboard.ContainsImage());
    }

    /// <summary>画像保存 clicked; the save dialog gets this file name and Save.</summary>
    static void Save(frmMain frm, string strFileName)
    {
        OnDialog("名前を付けて保存", dlg =>
        {
            foreach (Control ctl in dlg.Controls)
            {
                ComboBox cbo = ctl as ComboBox;
                // The file name is typed into the dialog's editable combo box, the one with
                // DropDown style, before the accept button is clicked.
                if (cbo != null && cbo.DropDownStyle == ComboBoxStyle.DropDown) { cbo.Text = strFileName; }
            }
            ((Button)dlg.AcceptButton).PerformClick();
        });
        Get<Button>(frm, "btmSaveImage").PerformClick();
    }

    [Fact]
    public void SaveCopiesTheCaptureAddsPngAndKeepsTheFolder()
    {
        frmMain frm = StartMain();
        Capture(frm, 10, 10, 60, 40);

        Save(frm, Path.Combine(strTempDir, "a.jpg"));

        // The saved file is a byte copy of the capture, and a name without .png, such as a.jpg,
        // gets .png appended.
        Assert.Equal(File.ReadAllBytes(strWorkImage), File.ReadAllBytes(Path.Combine(strTempDir, "a.jpg.png")));
        // A successful save stores its folder as the start folder for the next save dialog.
        Assert.Equal(strTempDir + Path.DirectorySeparatorChar, GloVar.SaveFolder);
    }

    [Fact]
    public void SaveThatCannotCopyShowsAnErrorAndWritesNothing()
    {
        frmMain frm = StartMain();
        Capture(frm, 10, 10, 60, 40);
        int intErrors = 0;
        Action<Form> actCloseError = box => { intErrors++; box.Close(); };
        // Each error box is counted and closed, and the handler is registered again before the
        // second save.
        OnDialog("エラー", actCloseError);

        // A folder that may not be written to, even by root.
        Save(frm, "/sys/c.png");
        Assert.Equal(1, intErrors);

        // With the work image deleted there is nothing to copy, so the second save must also fail
        // and leave no b.png.
        File.Delete(strWorkImage);
        OnDialog("エラー", actCloseError);
        Save(frm, Path.Combine(strTempDir, "b.png"));

        Assert.Equal(2, intErrors);
        Assert.False(File.Exists(Path.Combine(strTempDir, "b.png")));
    }
}
