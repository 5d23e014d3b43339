/*
 * Reads and writes per-device button mappings in an INI file. Single values and the list of
 * sections are read through the kernel32 profile APIs, and single values are written through
 * WritePrivateProfileString. readFile accepts only a common section whose version is "1.00". It
 * turns every other section, named by a device GUID, into a DeviceInfo. writeFile does not use the
 * API: it rebuilds the whole file with a StreamWriter, writing the common section first and then
 * one section per device.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace AsignDInput
{
    /// <summary>Iniファイル処理クラス</summary>
    class InifileUtils
    {

        /// <summary>iniファイルから文字列を取得/WinAPI</summary>
        /// <param name="lpAppName">セクション名</param>
        /// <param name="lpKeyName">キー名</param>
        /// <param name="lpDefault">規定の文字列</param>
        /// <param name="lpReturnedString">値</param>
        /// <param name="nSize">最大文字数</param>
        /// <param name="lpFileName">filepath</param>
        /// <returns>取得文字数</returns>
        [DllImport("kernel32.dll")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        /// <summary>iniファイルから整数値を取得/WinAPI</summary>
        /// <param name="lpAppName">セクション名</param>
        /// <param name="lpKeyName">キー名/</param>
        /// <param name="nDefault">規定の整数</param>
        /// <param name="lpFileName">filepath</param>
        /// <returns>取得値</returns>
        [DllImport("kernel32.dll")]
        public static extern uint GetPrivateProfileInt(
            string lpAppName,
            string lpKeyName,
            int nDefault,
            string lpFileName);


        /// <summary>書き込む/WinAPI/util</summary>
        /// <param name="lpApplicationName">セクション名</param>
        /// <param name="lpKeyName">キー名</param>
        /// <param name="lpstring">値</param>
        /// <param name="lpFileName">filepath</param>
        /// <returns>成功可否</returns>
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName);

        /// <summary>すべてのセクションを取得/WinAPI</summary>
        /// <param name="lpszReturnBuffer">返却用領域</param>
        /// <param name="nSize">要求サイズ</param>
        /// <param name="lpFileName">filepath</param>
        /// <returns>格納サイズ</returns>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileSectionNames(
            byte[] lpszReturnBuffer,
            int nSize,
            string lpFileName);

        /// <summary>ファイルパス</summary>
        string filePath { get; set; }

        /// <summary>コンストラクタ/デフォルトパス使用</summary>
        public InifileUtils()
        {
            // With no path given, the file sits in the application's base directory.
            filePath = AppDomain.CurrentDomain.BaseDirectory + Define.iniFilename;
        }

        /// <summary>コンストラクタ/指定パス使用</summary>
        /// <param name="filePath"></param>
        public InifileUtils(string filePath)
        {
            this.filePath = filePath;
        }
        /// <summary>ファイルから文字列を取得</summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <returns>値</returns>
        public string getValueString(string section, string key)
        {

            // The buffer holds 1024 characters, so longer values come back cut to 1023. The ""
            // default makes a missing key or section return an empty string.
            StringBuilder sb = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "",
                 sb, Convert.ToUInt32(sb.Capacity), filePath);
            return sb.ToString();
        }

        /// <summary>ファイルから整数値を取得</summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <returns>値</returns>
        public int getValueInt(string section, string key)
        {
            // A missing key yields the default of 0. The unsigned result is cast to int.
            return (int)GetPrivateProfileInt(section, key, 0, filePath);
        }

        /// <summary>整数値を書き込み</summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="val">値</param>
        public void setValue(string section, string key, int val)
        {
            // The integer is stored as its decimal text, so it reads back the same way through
            // getValueInt or getValueString.
            setValue(section, key, val.ToString());

        }

        /// <summary>値を書き込み</summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="val">値</param>
        public void setValue(string section, string key, string val)
        {
            // The API's success result is not checked. The file and section are created if needed.
            WritePrivateProfileString(section, key, val, filePath);
        }

        /// <summary>セクション名の列を取得</summary>
        /// <returns>セクション名一覧</returns>
        public List<string> getSectionNames()
        {

            // セクション名を格納するための配列を準備する
            Byte[] bufSN = new Byte[2048];

            // iniファイル内のセクション名を取得する
            GetPrivateProfileSectionNames(bufSN, bufSN.Length, filePath);

            // 取得済みのセクション名をASCII文字へ変換し、さらに "\0" で分割して配列に格納する
            string getStrSections = Encoding.ASCII.GetString(bufSN);
            // The API returns names separated by NUL and ends the list with an extra NUL, leaving
            // the rest of the buffer zero. For example, "a\0b\0\0\0..." trims to "a\0b" and splits
            // into "a" and "b". Names beyond the 2048 bytes are cut off. The bytes are read as
            // ASCII, so non-ASCII characters become '?'.
            string[] aTmp = getStrSections.Trim(new char[] { '\0' }).Split(new char[] { '\0' });

            // リストの初期化
            List<string> aSectionList = new List<string>();
            foreach (string value in aTmp)
            {
                // Surrounding whitespace is trimmed, so the comparison with
                // Define.KeyCommonSection and Guid.Parse see bare names.
                aSectionList.Add(value.Trim());
            }
            return aSectionList;
        }

        /// <summary>ファイルから読み込む</summary>
        /// <returns>デバイス情報リスト</returns>
        public List<DeviceInfo> readFile()
        {
            List<DeviceInfo> result = new List<DeviceInfo>();

            string version = getValueString(Define.KeyCommonSection, Define.KeyVersion);
            // A missing version key yields "" from getValueString. That case, and any version
            // other than "1.00", falls to the default branch, and readFile returns an empty list.
            switch (version)
            {
                case "1.00":
                    foreach (string sectionGuid in getSectionNames())
                    {
                        // Every section other than the common one is taken as a device. A section
                        // name that does not parse as a GUID makes Guid.Parse throw, and the
                        // exception leaves readFile.
                        if (sectionGuid == Define.KeyCommonSection){
                            continue;
                        }
                        // Each key is a separate API call. A key absent from the section becomes
                        // "".
                        DeviceInfo info = new DeviceInfo()
                        {
                            Guid = Guid.Parse(sectionGuid),
                            KeyDevice = getValueString(sectionGuid, Define.KeyDevice),
                            KeyA = getValueString(sectionGuid, Define.KeyA),
                            KeyB = getValueString(sectionGuid, Define.KeyB),
                            KeyX = getValueString(sectionGuid, Define.KeyX),
                            KeyY = getValueString(sectionGuid, Define.KeyY),
                            KeyLB = getValueString(sectionGuid, Define.KeyLB),
                            KeyRB = getValueString(sectionGuid, Define.KeyRB),
                            KeyLT = getValueString(sectionGuid, Define.KeyLT),
                            KeyRT = getValueString(sectionGuid, Define.KeyRT),
                            KeyBack = getValueString(sectionGuid, Define.KeyBack),
                            KeyStart = getValueString(sectionGuid, Define.KeyStart),
                        };
                        result.Add(info);
                    }
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>ファイルへ書き込む</summary>
        /// <param name="info">デバイス情報リスト</param>
        /// <returns>成功可否</returns>
        public bool writeFile(List<DeviceInfo> info)
        {

            // The false argument means UTF-8 without a byte-order mark.
            UTF8Encoding utf8n = new UTF8Encoding(false);

            // FileMode.Create replaces any existing file. Sections for devices missing from the
            // list are therefore dropped.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, utf8n))
                {
                    try
                    {
                        sw.WriteLine("[" + Define.KeyCommonSection + "]");
                        // Entries are written as "key = value". GetPrivateProfileString strips the
                        // spaces around the value when it is read back.
                        sw.WriteLine(Define.KeyVersion + " = " + Define.iniVersion);
                        sw.WriteLine(string.Empty);

                        foreach (var i in info)
                        {
                            // A Guid's default ToString form is accepted by Guid.Parse in
                            // readFile, so these section names round-trip.
                            sw.WriteLine("[" + i.Guid + "]");
                            sw.WriteLine(Define.KeyDevice + " = " + i.KeyDevice);
                            sw.WriteLine(Define.KeyA + " = " + i.KeyA);
                            sw.WriteLine(Define.KeyB + " = " + i.KeyB);
                            sw.WriteLine(Define.KeyX + " = " + i.KeyX);
                            sw.WriteLine(Define.KeyY + " = " + i.KeyY);
                            sw.WriteLine(Define.KeyLB + " = " + i.KeyLB);
                            sw.WriteLine(Define.KeyRB + " = " + i.KeyRB);
                            sw.WriteLine(Define.KeyLT + " = " + i.KeyLT);
                            sw.WriteLine(Define.KeyRT + " = " + i.KeyRT);
                            sw.WriteLine(Define.KeyBack + " = " + i.KeyBack);
                            sw.WriteLine(Define.KeyStart + " = " + i.KeyStart);
                            sw.WriteLine(string.Empty);
                        }
                    }
                    catch (Exception)
                    {
                        // Only exceptions thrown while lines are written are turned into false.
                        // The FileStream is opened before this try.
                        return false;
                    }
                }
            }
            // true is returned once both writers have been disposed, which flushes the text to the
            // file.
            return true;
        }
    }
}
