/*
 * Shared static helpers for the forms. Texts come from Language.xml, which is loaded once into
 * LangDoc and looked up by form and control name; the current text is kept when no entry exists.
 * Settings are read and written as section and key lines of Config.ini, and the whole file is
 * reread on every call, so none of it is cached. The rest converts addresses and byte strings and
 * sets up detail-style list views.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MS_03ProductionTool.Public
{
    /// <summary>
    /// Helpers shared by the forms: language texts, the settings file, conversions and list views.
    /// </summary>
    public class CPubic
    {
        // 程序所在目录下的语言文件和配置文件
        static string LangFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml");
        static string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");

        /// <summary>
        /// Stays null until the first lookup that finds the file; while the file is missing nothing
        /// is cached, so each call checks the disk again.
        /// </summary>
        static XmlDocument LangDoc;     // 语言文件只读一次

        #region 语言
        public static string GetTextByXML(string formName, string key, string defaultText)
        {
            if (LangDoc == null)
            {
                if (!File.Exists(LangFile))
                {
                    return defaultText;
                }

                LangDoc = new XmlDocument();
                LangDoc.Load(LangFile);
            }

            // The entry is the child named key, under the child named formName, under the root
            // element.
            XmlNode node = LangDoc.DocumentElement.SelectSingleNode(formName + "/" + key);
            return node == null ? defaultText : node.InnerText;
        }

        public static void LoadLangToFrom(Form form)
        {
            LoadLangToControls(form.Name, form.Controls);
        }

        static void LoadLangToControls(string formName, Control.ControlCollection controls)
        {
            // Recurses into child controls, so nested controls are translated too; a control with
            // no entry keeps its own text.
            foreach (Control control in controls)
            {
                control.Text = GetTextByXML(formName, control.Name, control.Text);
                LoadLangToControls(formName, control.Controls);
            }
        }
        #endregion

        #region 配置文件
        public static string GetConfigValue(string section, string key, string defaultValue)
        {
            string sSection = "";
            foreach (string line in ReadConfigLines())
            {
                string sLine = line.Trim();
                // A trimmed [Name] line switches the current section; key lines before any header
                // belong to the empty section name.
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    sSection = sLine.Substring(1, sLine.Length - 2);
                }
                else if (sSection == section && sLine.StartsWith(key + "="))
                {
                    // Returns what follows the first matching 'key=' in the section, so
                    // 'Mac=96:7A:58:E5:6C:0F' gives '96:7A:58:E5:6C:0F'.
                    return sLine.Substring(key.Length + 1);
                }
            }

            return defaultValue;
        }

        static string[] ReadConfigLines()
        {
            return File.Exists(ConfigFile) ? File.ReadAllLines(ConfigFile) : new string[0];
        }

        public static void WriteConfigValue(string section, string key, string value)
        {
            List<string> lines = new List<string>(ReadConfigLines());
            int iSection = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (iSection < 0)
            {
                lines.Add("[" + section + "]");
                iSection = lines.Count - 1;
            }

            // 在本节内查找键，找到则替换，否则加在节末尾
            int i = iSection + 1;
            while (i < lines.Count && !lines[i].Trim().StartsWith("["))
            {
                if (lines[i].Trim().StartsWith(key + "="))
                {
                    // Removing the old line and inserting at the same index keeps its place. In
                    // '[Other] Mac=keep [System] Mac=old Lang=en', only the Mac under [System]
                    // changes, and Lang stays after it.
                    lines.RemoveAt(i);
                    break;
                }
                i++;
            }
            // When no key was found, i stops at the next header or at the file end, so the new
            // line goes to the end of its section.
            lines.Insert(i, key + "=" + value);

            File.WriteAllLines(ConfigFile, lines);
        }
        #endregion

        #region 转换
        // 按内存顺序取地址的字节，低字节在前
        public static string NumberToIP2(uint dwIP)
        {
            // GetBytes follows machine byte order; on a little-endian machine 0x1500007F yields
            // 127.0.0.21.
            byte[] b = BitConverter.GetBytes(dwIP);
            return b[0] + "." + b[1] + "." + b[2] + "." + b[3];
        }

        public static string ReverseByteToHexStr(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            // Last byte first, as uppercase pairs: {0x01, 0xAB} gives 'AB01'.
            for (int i = bytes.Length - 1; i >= 0; i--)
            {
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static byte[] strToToHexByte(string hexString)
        {
            // An odd final character is ignored ('0A1' gives {0x0A}); a pair that isn't hex makes
            // Convert.ToByte throw FormatException.
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public static void StringToCharArray(string s, ref char[] chars)
        {
            for (int i = 0; i < chars.Length; i++)
            {
                // Fills the whole array: a longer string is cut to its length and a shorter one is
                // padded with NULs.
                chars[i] = i < s.Length ? s[i] : '\0';
            }
        }
        #endregion

        #region 列表
        public static void InitGridListView(ListView lv)
        {
            lv.View = View.Details;
            lv.GridLines = true;
            lv.FullRowSelect = true;
        }

        public static void ListViewAutoResizeColumn(ListView lv)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                // Keeps the larger of the header width and the content width, so neither the title
                // nor the values are clipped.
                lv.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
                int iHeaderWidth = lv.Columns[i].Width;
                lv.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                lv.Columns[i].Width = Math.Max(iHeaderWidth, lv.Columns[i].Width);
            }
        }
        #endregion
    }
}
