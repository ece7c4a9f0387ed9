/*
 * Gives the main program and the OCR program a common block of five 32-bit values and a file path,
 * by mapping one file in the temp folder read-write from both processes. Each side calls
 * Initialize before using any property. Every property then reads or writes its fixed offset
 * directly in the view, with no locking, so the two sides coordinate only through the values they
 * poll. Finalize writes 0 to the main status and then releases the view, map and stream in that
 * order before deleting the file.
 */
using System.IO;
using System.IO.MemoryMappedFiles;

namespace ComputerVisionAPI
{
    /// <summary>
    /// 共有メモリ（画像文字取込ツール ⇔ 文字認識プログラム PickupToolOcr.exe）
    /// Mono は名前付きの共有メモリをプロセス間で共有しないので、一時フォルダの 1 ファイルを両方でマップする
    /// </summary>
    public class PickUpToolMmf
    {
        #region 定数の定義（各値の位置）
        const int nActivateRequest = 0;     // 1:メイン画面がアクティブになった
        const int nOcrRequest = 4;          // 1:文字認識要求あり  0:要求なし
        const int nSubProgramSta = 8;       // 1:OCRプログラム アイドル
        const int nMainProgramSta = 12;     // 1:通常  2:最小化  3:最大化  0:メイン終了
        const int nOcrLanguage = 16;        // 0:日本語  1:英語  2:中国語
        const int nImgFileName = 20;        // 画像ファイルのパス（UTF-16、NUL 終端）
        const int nMaxPath = 260;
        /// <summary>
        /// Offsets are in bytes: 20 bytes of ints plus 260 UTF-16 chars of 2 bytes each gives 540.
        /// </summary>
        const int nSize = nImgFileName + nMaxPath * 2;
        #endregion

        private string strFilePath = Path.Combine(Path.GetTempPath(), "PickUpToolMmf");
        private FileStream fsFile;
        private MemoryMappedFile mmfFile;
        private MemoryMappedViewAccessor mmvAccessor;

        /// <summary>
        /// 共有メモリを開く（無ければ作る）
        /// </summary>
        public void Initialize()
        {
            // FileShare.ReadWrite lets the other process open the same file while this one holds
            // it. FileShare.Delete allows the file to be deleted while the other side still has it
            // open.
            fsFile = new FileStream(strFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            // The file is only grown, never shrunk, so the view covers all 540 bytes, and the
            // added bytes start as zero.
            if (fsFile.Length < nSize) { fsFile.SetLength(nSize); }
            // The last argument leaves fsFile open, which is why Finalize disposes it separately.
            mmfFile = MemoryMappedFile.CreateFromFile(fsFile, null, nSize, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, true);
            mmvAccessor = mmfFile.CreateViewAccessor();
        }

        /// <summary>
        /// メイン終了を書いて共有メモリを閉じ、ファイルを削除する（次の起動は 0 から始まる）
        /// </summary>
        public void Finalize()
        {
            MainProgramSta = 0;
            mmvAccessor.Dispose();
            mmfFile.Dispose();
            fsFile.Dispose();
            File.Delete(strFilePath);
        }

        public int ActivateRequest
        {
            get { return mmvAccessor.ReadInt32(nActivateRequest); }
            set { mmvAccessor.Write(nActivateRequest, value); }
        }

        public int OcrRequest
        {
            get { return mmvAccessor.ReadInt32(nOcrRequest); }
            set { mmvAccessor.Write(nOcrRequest, value); }
        }

        public int SubProgramSta
        {
            get { return mmvAccessor.ReadInt32(nSubProgramSta); }
            set { mmvAccessor.Write(nSubProgramSta, value); }
        }

        public int MainProgramSta
        {
            get { return mmvAccessor.ReadInt32(nMainProgramSta); }
            set { mmvAccessor.Write(nMainProgramSta, value); }
        }

        public int OcrLanguage
        {
            get { return mmvAccessor.ReadInt32(nOcrLanguage); }
            set { mmvAccessor.Write(nOcrLanguage, value); }
        }

        public string ImgFileName
        {
            get
            {
                char[] chrName = new char[nMaxPath];
                mmvAccessor.ReadArray(nImgFileName, chrName, 0, nMaxPath);
                // All 260 chars are read and cut at the first NUL, which drops the padding after a
                // shorter name.
                return new string(chrName).Split('\0')[0];
            }
            set
            {
                char[] chrName = new char[nMaxPath];
                // At most 259 chars go into a zeroed array, so the last char is always NUL and a
                // longer path is cut off. The whole 260-char slot is written, so no tail of an
                // earlier, longer name remains.
                value.CopyTo(0, chrName, 0, System.Math.Min(value.Length, nMaxPath - 1));
                mmvAccessor.WriteArray(nImgFileName, chrName, 0, nMaxPath);
            }
        }
    }
}
