/*
 * Checks how the main form passes a recognition request to the OCR program through shared memory.
 * The constructor opens an image and marks the test's side as idle. Each test then watches
 * OcrRequest, OcrLanguage, ImgFileName and the recognition button.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using ComputerVisionAPI;
using Xunit;

public class RecognitionTests : UiTest
{
    readonly frmMain frm;
    readonly PickUpToolMmf Ocr;
    readonly string strImage;

    /// <summary>An image opened, the test playing the idle OCR program.</summary>
    public RecognitionTests()
    {
        frm = StartMain();
        Ocr = OcrSide();
        Ocr.SubProgramSta = 1;
        strImage = NewImage("text.png", 80, 40, ImageFormat.Png);
        Call(frm, "OpenImageFile", strImage, true);
    }

    Button btnRecognition { get { return Get<Button>(frm, "btnRecognition"); } }

    [Fact]
    public void RequestIsWrittenAndTheButtonWaitsForTheOcrProgram()
    {
        // 1 turns off the caution dialog, so the request goes straight through.
        GloVar.CautionDisplay = 1;
        Assert.True(WaitFor(() => btnRecognition.Enabled));

        // Changing only the language sends a new request in that language for the open image.
        Get<ComboBox>(frm, "cboxLanguage").SelectedIndex = 1;

        Assert.Equal(1, Ocr.OcrRequest);
        Assert.Equal(1, Ocr.OcrLanguage);
        Assert.Equal(strImage, Ocr.ImgFileName);
        Pump(300);
        // The button stays disabled while OcrRequest is 1, until the OCR side writes 0 back.
        Assert.False(btnRecognition.Enabled);

        Ocr.OcrRequest = 0;
        Assert.True(WaitFor(() => btnRecognition.Enabled));
        btnRecognition.PerformClick();
        Assert.Equal(1, Ocr.OcrRequest);
        Assert.Equal(1, Ocr.OcrLanguage);
    }

    [Fact]
    public void RequestStillOpenShowsAWarningAndWritesNothing()
    {
        GloVar.CautionDisplay = 1;
        // A request that is still pending blocks a new one: a warning appears, and the path and
        // language keep their old values.
        Ocr.OcrRequest = 1;
        Ocr.ImgFileName = "/other.png";
        bool bolWarned = false;
        OnDialog("エラー", box => { bolWarned = true; box.Close(); });

        Get<ComboBox>(frm, "cboxLanguage").SelectedIndex = 2;

        Assert.True(bolWarned);
        Assert.Equal("/other.png", Ocr.ImgFileName);
        Assert.Equal(0, Ocr.OcrLanguage);
    }

    [Fact]
    public void CautionClosesWithEscAndItsBoxTurnsItOff()
    {
        Assert.True(WaitFor(() => btnRecognition.Enabled));
        bool bolEsc = false;
        // Esc has to close the caution dialog, and the request is still sent while the option
        // stays at 0.
        OnDialog("文字認識する際の注意", dlg => { bolEsc = KeyCloses(dlg, "Escape"); });

        btnRecognition.PerformClick();

        Assert.True(bolEsc);
        Assert.Equal(0, GloVar.CautionDisplay);
        Assert.Equal(1, Ocr.OcrRequest);

        Ocr.OcrRequest = 0;
        Assert.True(WaitFor(() => btnRecognition.Enabled));
        OnDialog("文字認識する際の注意", dlg =>
        {
            // Ticking this box turns the caution off, which is stored as 1.
            Get<CheckBox>(dlg, "chkDoNotDisplayThis").Checked = true;
            Get<Button>(dlg, "btnOK").PerformClick();
        });
        btnRecognition.PerformClick();
        Assert.Equal(1, GloVar.CautionDisplay);
    }
}
