/*
 * Reads and writes key=value lines in a settings file beside the executable, re-reading the whole
 * file on every call. Reads and writes both go through FindKey, which matches section headers and
 * keys without regard to case. A read returns the trimmed text after the first '='. A write
 * replaces the key's line in place, inserts the key at the end of its section, or appends a new
 * section at the end, then writes every line back. Lines it does not match, such as comments, are
 * kept as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ComputerVisionAPI
{
    /// <summary>
    /// 設定ファイル（プログラムのフォルダの PickUpTool.ini）の読み書き
    /// </summary>
    public class InifileUtils
    {
        private string strFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PickUpTool.ini");

        /// <summary>
        /// 整数値の読み込み（無い・数値でない場合は既定値）
        /// </summary>
        public int getValueInt(string section, string key, int defaultValue)
        {
            int intValue;
            // A missing key or text that int.TryParse rejects, such as Top=abc, gives the default.
            if (int.TryParse(getValueString(section, key, ""), out intValue)) { return intValue; }
            return defaultValue;
        }

        /// <summary>
        /// 文字列の読み込み（無い場合は既定値）
        /// </summary>
        public string getValueString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int intSectionEnd;
            int i = FindKey(lines, section, key, out intSectionEnd);
            if (i < 0) { return defaultValue; }
            // Only the text after the first '=' is kept, so a value may itself contain '='; spaces
            // around it are trimmed.
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 整数値の書き込み
        /// </summary>
        public void setValue(string section, string key, int value)
        {
            setValue(section, key, value.ToString());
        }

        /// <summary>
        /// 文字列の書き込み（ファイル・セクション・キーが無ければ作る。他の行はそのまま）
        /// </summary>
        public void setValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int intSectionEnd;
            int i = FindKey(lines, section, key, out intSectionEnd);
            if (i >= 0)
            {
                lines[i] = key + "=" + value;
            }
            else if (intSectionEnd >= 0)
            {
                // intSectionEnd points just past the section's last line, so a new key goes before
                // the next header. For example, adding SaveFolder to [Main] lands after Left=12
                // and before [Other].
                lines.Insert(intSectionEnd, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            // The file is created here when it did not exist, because ReadLines then returned an
            // empty list.
            File.WriteAllLines(strFilePath, lines);
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(strFilePath)) { return new List<string>(); }
            return new List<string>(File.ReadAllLines(strFilePath));
        }

        /// <summary>
        /// キーの行番号（無い場合は -1）。intSectionEnd はセクション最終行の次（セクションが無い場合は -1）
        /// </summary>
        private int FindKey(List<string> lines, string section, string key, out int intSectionEnd)
        {
            bool bolInSection = false;
            intSectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string strLine = lines[i].Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    // A header for another section turns bolInSection off, so keys under that
                    // section are never matched. A repeated header with the same name turns it
                    // back on.
                    bolInSection = string.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (bolInSection) { intSectionEnd = i + 1; }
                }
                else if (bolInSection)
                {
                    // Every line inside the section moves the end mark, including blank and
                    // comment lines, so an insert goes after them.
                    intSectionEnd = i + 1;
                    int intEqual = strLine.IndexOf('=');
                    // intEqual > 0 skips lines with no '=' and lines that start with '='.
                    if (intEqual > 0 && string.Equals(strLine.Substring(0, intEqual).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
