/*
 * Keeps application settings in static fields: window position and size, the XML and output
 * folders, the output language and the two display modes. Each field starts with a default: -1 for
 * the window values and the executable's folder for both folders. Load overwrites from
 * MySettings.setting next to the executable only the fields whose element is present, and Save
 * writes every field back. Enum values are stored as their integer numbers, so Load casts them
 * back from integers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Models
{
    public class AppSettings
    {
        /// <summary> Form1サイズ 左座標</summary>
        public static int MainLeft = -1;
        /// <summary> Form1サイズ 上座標</summary>
        public static int MainTop = -1;
        /// <summary> Form1サイズ 幅</summary>
        public static int MainWidth = -1;
        /// <summary> Form1サイズ 高さ</summary>
        public static int MainHeight = -1;
        /// <summary> xmlファイルがあるフォルダ</summary>
        public static string ReadXmlFolder = System.Windows.Forms.Application.StartupPath;
        /// <summary> ソース出力フォルダ</summary>
        public static string SourceOutputFolder = System.Windows.Forms.Application.StartupPath;
        /// <summary> プログラム言語</summary>
        public static SettingEnums.OutputLanguage ProgramLanguage = SettingEnums.OutputLanguage.CSharp;
        /// <summary> C＃簡単表示</summary>
        public static SettingEnums.CSharpDisplayMode EasyDisplayCSharp = SettingEnums.CSharpDisplayMode.Normal;
        /// <summary> VB簡単表示</summary>
        public static SettingEnums.VbNetDisplayMode EasyDisplayVbNet = SettingEnums.VbNetDisplayMode.Normal;


        /// <summary>
        /// 設定情報読み込み
        /// </summary>
        public void Load()
        {
            // The settings file sits in the executable's startup folder, the same place Save
            // writes it.
            string path = System.Windows.Forms.Application.StartupPath + "\\MySettings.setting";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the document does not fetch external resources, such as a DTD,
            // while loading.
            xmlDoc.XmlResolver = null;
            // When no settings file exists, every field keeps its current value.
            if (!File.Exists(path))
            {
                return;
            }
            xmlDoc.Load(path);

            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Index 1 skips the XML declaration that Save writes as child 0 and reaches the
            // Setting element. The root's name is not checked.
            XmlNode setting = xmlDoc.ChildNodes[1];
            foreach (XmlNode node in setting)
            {
                // A duplicate element name makes Dictionary.Add throw an ArgumentException.
                dict.Add(node.Name, node.InnerText);
            }

            // Each key is optional, so a missing element leaves that field unchanged.
            // Convert.ToInt32 throws a FormatException if the text is not a number.
            if (dict.ContainsKey("MainLeft"))
            {
                MainLeft = Convert.ToInt32(dict["MainLeft"]);
            }
            if (dict.ContainsKey("MainTop"))
            {
                MainTop = Convert.ToInt32(dict["MainTop"]);
            }
            if (dict.ContainsKey("MainWidth"))
            {
                MainWidth = Convert.ToInt32(dict["MainWidth"]);
            }
            if (dict.ContainsKey("MainHeight"))
            {
                MainHeight = Convert.ToInt32(dict["MainHeight"]);
            }
            if (dict.ContainsKey("ProgramLanguage"))
            {
                // Any integer is accepted by this cast, even one that names no enum member.
                ProgramLanguage = (SettingEnums.OutputLanguage)Convert.ToInt32(dict["ProgramLanguage"]);
            }
            if (dict.ContainsKey("ReadXmlFolder"))
            {
                ReadXmlFolder = dict["ReadXmlFolder"];
            }
            if (dict.ContainsKey("SourceOutputFolder"))
            {
                SourceOutputFolder = dict["SourceOutputFolder"];
            }
            if (dict.ContainsKey("EasyDisplayCSharp"))
            {
                EasyDisplayCSharp = (SettingEnums.CSharpDisplayMode)Convert.ToInt32(dict["EasyDisplayCSharp"]);
            }
            if (dict.ContainsKey("EasyDisplayVbNet"))
            {
                EasyDisplayVbNet = (SettingEnums.VbNetDisplayMode)Convert.ToInt32(dict["EasyDisplayVbNet"]);
            }
        }

        /// <summary>
        /// 変更された設定情報をファイルに書き込む
        /// </summary>
        public void Save()
        {
            //ファイルパス
            string path = System.Windows.Forms.Application.StartupPath + "\\MySettings.setting";
            // XmlTextWriter creates the file, or overwrites an existing one.
            XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Setting");
            //親要素
            writer.WriteElementString("MainLeft", MainLeft.ToString());
            writer.WriteElementString("MainTop", MainTop.ToString());
            writer.WriteElementString("MainWidth", MainWidth.ToString());
            writer.WriteElementString("MainHeight", MainHeight.ToString());
            // Enums are written as numbers. For example, CSharp is stored as 2, which Load casts
            // back.
            writer.WriteElementString("ProgramLanguage", ((Int32)ProgramLanguage).ToString());
            writer.WriteElementString("ReadXmlFolder", ReadXmlFolder);
            writer.WriteElementString("SourceOutputFolder", SourceOutputFolder);
            writer.WriteElementString("EasyDisplayCSharp", ((Int32)EasyDisplayCSharp).ToString());
            writer.WriteElementString("EasyDisplayVbNet", ((Int32)EasyDisplayVbNet).ToString());
            //終了
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing flushes and releases the file, so the settings are on disk only after this
            // line.
            writer.Close();
        }
    }

    public class SettingEnums
    {
        /// <summary>
        /// プログラム言語の種類
        /// </summary>
        public enum OutputLanguage
        {
            // Numbered in the order of the settings dialog's language list: C, C++, C#, VB.NET,
            // VB6, Java.
            /// <summary>プログラム言語:C#</summary>
            C = 0,
            /// <summary>プログラム言語:VB.NET</summary>
            Cpp = 1,
            /// <summary>プログラム言語:Java</summary>
            CSharp = 2,
            /// <summary>プログラム言語:C++</summary>
            VbNet = 3,
            /// <summary>プログラム言語:Python</summary>
            Vb6 = 4,
            /// <summary>プログラム言語:Delphi</summary>
            Java = 5
        }

        /// <summary>
        /// C#簡単表示の種類
        /// </summary>
        public enum CSharpDisplayMode
        {
            /// <summary>
            /// These numbers are what Save writes and Load reads back, so renumbering them changes
            /// what existing settings files mean.
            /// </summary>
            Normal = 0,
            Joined = 1,
            AutoProperty = 2,
            AutoPropertyWithInitializer = 3
        }

        /// <summary>
        /// VB簡単表示の種類
        /// </summary>
        public enum VbNetDisplayMode
        {
            /// <summary>
            /// Stored by number in the settings file, in the same way as the C# mode.
            /// </summary>
            Normal = 0,
            Joined = 1,
            AutoProperty = 2,
            AutoPropertyWithInitializer = 3
        }
    }
}
