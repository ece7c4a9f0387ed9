/*
 * Holds static state shared across the forms: the window title, the work image name, the last
 * screen capture file and its top-left screen position, the start folders for file dialogs, and
 * three 0/1 options.
 */
namespace ComputerVisionAPI
{
    /// <summary>
    /// グローバル変数
    /// </summary>
    public static class GloVar
    {
        public static string AppTitle = "画像文字取込ツール";
        // 一時フォルダに置く作業画像のファイル名（拡張子なし）
        public static string WorkImageFileName = "PickUpToolWorkImage";

        // 画面取込：保存ファイル（無しは ""）と取込位置（左上の画面座標）
        public static string ScreenCaptureFile = "";
        public static int ScreenCaptureX;
        public static int ScreenCaptureY;

        // ファイル ダイアログの初期フォルダ
        public static string OpenFolder = "";
        public static string SaveFolder = "";

        // 設定値（0/1）
        public static int SimpleMenuDisplay;
        public static int CaptureImagesAtStart;
        public static int CautionDisplay;
    }
}
