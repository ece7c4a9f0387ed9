/*
 * Checks the main form's state at start, the values it writes to shared memory for the OCR
 * program, and the settings file it reads at start and writes at exit. OcrSide gives the test a
 * PickUpToolMmf on the same memory, so the test can read what the form writes and act as the OCR
 * program.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComputerVisionAPI;
using Xunit;

public class MainFormTests : UiTest
{
    [Fact]
    public void StartShowsTitleLanguagesAndDisabledButtonsAndStartsTheOcrProgram()
    {
        frmMain frm = StartMain(true);
        PickUpToolMmf Ocr = OcrSide();

        Assert.StartsWith("画像文字取込ツール     Ver.", frm.Text);
        ComboBox cboxLanguage = Get<ComboBox>(frm, "cboxLanguage");
        Assert.Equal(new object[] { "日本語", "英語", "中国語" }, System.Linq.Enumerable.Cast<object>(cboxLanguage.Items));
        Assert.False(Get<Button>(frm, "btmCopyImage").Enabled);
        Assert.False(Get<Button>(frm, "btmSaveImage").Enabled);
        Assert.False(Get<Button>(frm, "btnEditPicture").Enabled);
        Assert.False(Get<Button>(frm, "btnRecognition").Enabled);
        // 1 is the normal window state in MainProgramSta.
        Assert.Equal(1, Ocr.MainProgramSta);

        // PickupToolOcr.exe is started beside the program and reports itself idle.
        Assert.True(WaitFor(() => Ocr.SubProgramSta == 1));
        // The title with the version is shown only at first, and within 3000 ms it must change to
        // the bare application title.
        Assert.True(WaitFor(() => frm.Text == GloVar.AppTitle, 3000));
    }

    [Fact]
    public void PlaceSizeAndLanguageAreSavedAtExitAndRestoredAtStart()
    {
        frmMain frm = StartMain();
        // This 1 must survive the restart, so it is saved along with the window's place, size and
        // language.
        GloVar.CautionDisplay = 1;
        frm.Location = new Point(120, 90);
        frm.Size = new Size(700, 300);
        Get<ComboBox>(frm, "cboxLanguage").SelectedIndex = 2;
        Pump(100);
        frm.Close();

        frm = StartMain();
        Assert.Equal(new Point(120, 90), frm.Location);
        Assert.Equal(new Size(700, 300), frm.Size);
        Assert.Equal(2, Get<ComboBox>(frm, "cboxLanguage").SelectedIndex);
        Assert.Equal(1, GloVar.CautionDisplay);
    }

    [Fact]
    public void SettingsFileGivesDefaultsForMissingOrGarbledValuesAndKeepsOtherLines()
    {
        // A comment line, a garbled Top and a second section with the same key check that only
        // [Main] is read and that other lines survive writes.
        File.WriteAllLines(strIniFile, new[] { "; コメント", "[Main]", "Top=abc", "Left=12", "[Other]", "Top=5" });
        InifileUtils Inifile = new InifileUtils();

        Assert.Equal(30, Inifile.getValueInt("Main", "Top", 30));
        Assert.Equal(60, Inifile.getValueInt("Main", "Width", 60));
        Assert.Equal(12, Inifile.getValueInt("Main", "Left", 0));
        Assert.Equal("x", Inifile.getValueString("None", "Left", "x"));

        Inifile.setValue("Main", "Top", 40);
        Inifile.setValue("Main", "SaveFolder", "/tmp/");
        Inifile.setValue("New", "Key", "v");

        // Top is replaced in place, SaveFolder is inserted at the end of [Main] before [Other],
        // and [New] is appended with its key.
        Assert.Equal(new[] { "; コメント", "[Main]", "Top=40", "Left=12", "SaveFolder=/tmp/", "[Other]", "Top=5", "[New]", "Key=v" },
            File.ReadAllLines(strIniFile));
    }

    [Fact]
    public void WindowStateAndActivationAreWrittenForTheOcrProgram()
    {
        frmMain frm = StartMain();
        PickUpToolMmf Ocr = OcrSide();
        // Cleared first, so a later 1 can only come from activating the form.
        Ocr.ActivateRequest = 0;

        frm.WindowState = FormWindowState.Minimized;
        // 2 means minimized in MainProgramSta.
        Assert.True(WaitFor(() => Ocr.MainProgramSta == 2));
        frm.Activate();
        Assert.True(WaitFor(() => Ocr.ActivateRequest == 1));
    }

    [Fact]
    public void ExitSavesSettingsEndsTheSharedMemoryAndDeletesTheCapture()
    {
        frmMain frm = StartMain();
        PickUpToolMmf Ocr = OcrSide();
        // An empty file at the work image path, recorded as the capture, has to be deleted at
        // exit.
        File.WriteAllText(strWorkImage, "");
        GloVar.ScreenCaptureFile = strWorkImage;

        frm.Close();

        // 0 is the main-program-ended value that Finalize writes.
        Assert.Equal(0, Ocr.MainProgramSta);
        Assert.False(File.Exists(strWorkImage));
        // The default CautionDisplay of 0 is written to the settings file at exit.
        Assert.Contains("CautionDisplay=0", File.ReadAllLines(strIniFile));
    }
}
