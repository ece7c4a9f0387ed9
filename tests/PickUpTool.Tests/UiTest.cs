using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComputerVisionAPI;

/// <summary>
/// Base of the tests: each starts from no settings file and no capture, and closes every
/// form it leaves open (so frmMain saves its settings and finalises the shared memory).
/// </summary>
public abstract class UiTest : IDisposable
{
    protected static readonly string strIniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PickUpTool.ini");
    protected static readonly string strWorkImage = Path.Combine(Path.GetTempPath(), GloVar.WorkImageFileName + ".png");

    protected readonly string strTempDir = Path.Combine(Path.GetTempPath(), "PickUpToolTests" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Mono 6.8 now and then starts without its X input method ("Could not set X locale modifiers"),
    /// and Esc then gives no KeyPress: open it again, while it is missing, before the first form is shown.
    /// </summary>
    static UiTest()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").TypeHandle);
        object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        for (int i = 0; i < 10 && Get<IntPtr>(keyboard, "xim") == IntPtr.Zero; i++) { Call(keyboard, "SetupXIM"); }
    }

    protected UiTest()
    {
        Directory.CreateDirectory(strTempDir);
        File.Delete(strIniFile);
        File.Delete(strWorkImage);
        GloVar.ScreenCaptureFile = "";
    }

    static readonly List<System.Windows.Forms.Timer> lstTimers = new List<System.Windows.Forms.Timer>();

    public void Dispose()
    {
        lstTimers.ForEach(tmr => tmr.Dispose());
        lstTimers.Clear();
        foreach (Form frm in new List<Form>(Application.OpenForms.Cast<Form>()))
        {
            frm.Close();
        }
        Pump(100);
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        Directory.Delete(strTempDir, true);
    }

    protected string NewImage(string strName, int intWidth, int intHeight, System.Drawing.Imaging.ImageFormat format)
    {
        string strPath = Path.Combine(strTempDir, strName);
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(intWidth, intHeight)) { bmp.Save(strPath, format); }
        return strPath;
    }

    /// <summary>frmMain created and shown as Program does; the OCR program is started only when asked.</summary>
    protected static frmMain StartMain(bool bolStartOcr = false)
    {
        frmMain frm = new frmMain();
        frm.Show();
        if (!bolStartOcr) { Set(frm, "intOceExeCnt", -1); }
        Pump(100);
        return frm;
    }

    /// <summary>A second view of the shared memory, as the OCR program has it.</summary>
    protected static PickUpToolMmf OcrSide()
    {
        PickUpToolMmf Mmf = new PickUpToolMmf();
        Mmf.Initialize();
        return Mmf;
    }

    protected static void Pump(int ms)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
    }

    protected static bool WaitFor(Func<bool> condition, int ms = 5000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!condition()) { if (sw.ElapsedMilliseconds > ms) { return false; } Pump(20); }
        return true;
    }

    /// <summary>Once a form with this title is shown (a modal dialog or message box), acts on it from a timer.</summary>
    protected static void OnDialog(string strTitle, Action<Form> act)
    {
        System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
        tmr.Interval = 100;
        lstTimers.Add(tmr);
        tmr.Tick += (s, e) =>
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Text == strTitle && frm.Visible)
                {
                    tmr.Dispose();
                    act(frm);
                    return;
                }
            }
        };
        tmr.Start();
    }

    /// <summary>A real key press through X to the dialog; true when the key closed it (else it is closed here).</summary>
    protected static bool KeyCloses(Form frm, string strKey)
    {
        Process.Start("xdotool", "windowfocus --sync " + frm.Handle.ToInt64() + " key " + strKey).WaitForExit();
        bool bolClosed = WaitFor(() => !frm.Visible, 3000);
        frm.Close();
        return bolClosed;
    }

    protected static T Get<T>(object obj, string strName)
    {
        return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
    }

    protected static void Set(object obj, string strName, object value)
    {
        obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(obj, value);
    }

    protected static object Call(object obj, string strName, params object[] args)
    {
        return obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
    }
}
