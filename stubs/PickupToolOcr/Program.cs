// Stand-in for PickupToolOcr.exe, the separate OCR program that PickUpTool starts and talks
// to through the shared memory of PickUpToolMmf. It recognises the requested image with
// Debian's tesseract and prints the text on its standard output.
using System;
using System.Diagnostics;
using System.Threading;

namespace ComputerVisionAPI
{
    static class Program
    {
        static readonly string[] strTesseractLanguage = { "jpn", "eng", "chi_sim" };

        static void Main()
        {
            PickUpToolMmf Mmf = new PickUpToolMmf();
            Mmf.Initialize();
            Mmf.SubProgramSta = 1;

            // メインプログラムが終了する（MainProgramSta 0）まで 100ms 毎に要求を見る
            while (Mmf.MainProgramSta != 0)
            {
                if (Mmf.ActivateRequest == 1) { Mmf.ActivateRequest = 0; }

                if (Mmf.OcrRequest == 1)
                {
                    Mmf.SubProgramSta = 2;
                    try
                    {
                        Console.Write(Recognize(Mmf.ImgFileName, strTesseractLanguage[Mmf.OcrLanguage]));
                    }
                    finally
                    {
                        Mmf.OcrRequest = 0;
                        Mmf.SubProgramSta = 1;
                    }
                }
                Thread.Sleep(100);
            }
        }

        static string Recognize(string strImgFileName, string strLanguage)
        {
            ProcessStartInfo psi = new ProcessStartInfo("tesseract",
                "\"" + strImgFileName + "\" stdout -l " + strLanguage);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string strText = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return strText;
            }
        }
    }
}
