/*
 * Checks the settings dialog opened from the main form. It covers that Esc leaves every option at
 * its default, that OK applies them and switches to the simple layout without a restart, and that
 * the start-up capture option opens the capture overlay just once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComputerVisionAPI;
using Xunit;

public class SettingsTests : UiTest
{
    /// <summary>設定 clicked; every option changed, then OK or Esc (false when Esc did not close the dialog).</summary>
    static bool Settings(frmMain frm, bool bolOk)
    {
        // Stays true for OK, and for Esc it takes whether the key closed the dialog.
        bool bolClosed = true;
        OnDialog("設定", dlg =>
        {
            Get<CheckBox>(dlg, "chkSimpleMenuDisplay").Checked = true;
            Get<CheckBox>(dlg, "chkCaptureImagesAtStart").Checked = true;
            // Unticking the caution box stores CautionDisplay as 1, the inverse of the box.
            Get<CheckBox>(dlg, "chkCautionDisplay").Checked = false;
            if (bolOk) { Get<Button>(dlg, "btnOK").PerformClick(); } else { bolClosed = KeyCloses(dlg, "Escape"); }
        });
        Get<Button>(frm, "btnSettings").PerformClick();
        return bolClosed;
    }

    [Fact]
    public void EscLeavesTheOptionsAndOkAppliesThemWithTheSimpleLayoutAtOnce()
    {
        frmMain frm = StartMain();

        Assert.True(Settings(frm, false));
        Assert.Equal(0, GloVar.SimpleMenuDisplay);
        Assert.Equal(0, GloVar.CaptureImagesAtStart);
        // After Esc all three options keep their start value of 0.
        Assert.Equal(0, GloVar.CautionDisplay);
        Assert.True(Get<Button>(frm, "btnFileReference").Visible);

        Settings(frm, true);
        Assert.Equal(1, GloVar.SimpleMenuDisplay);
        Assert.Equal(1, GloVar.CaptureImagesAtStart);
        Assert.Equal(1, GloVar.CautionDisplay);
        // The simple layout hides the file button at once.
        Assert.False(Get<Button>(frm, "btnFileReference").Visible);
        Assert.Equal("画面取込", Get<Button>(frm, "btnCapture").Text);
    }

    [Fact]
    public void CaptureRunsOnceAtStartWhenSet()
    {
        File.WriteAllLines(strIniFile, new[] { "[Main]", "CaptureImagesAtStart=1" });
        int intCaptures = 0;
        // Closes each capture; a third one (a start that repeats itself) ends the repeats.
        Action<Form> close = null;
        close = frmCap =>
        {
            if (++intCaptures == 3) { GloVar.CaptureImagesAtStart = 0; } else { OnDialog("frmCapture", close); }
            frmCap.Close();
        };
        OnDialog("frmCapture", close);

        StartMain();
        Pump(500);

        // Exactly one capture is expected; a count of 2 or 3 would mean the start-up capture
        // repeated.
        Assert.Equal(1, intCaptures);
    }
}
