/*
 * Update check. The latest release is described by update.xml, a data file shipped beside the
 * program:
 *   <Update><Version>1.0.0</Version><File>setup.exe</File><MD5>...</MD5></Update>
 * NeedUpdate compares Version with the program's own version and takes the installer's file name
 * and MD5 from it. The updater (DRM.Update.exe) downloads the installer into tempUpdatePath; the
 * callers run it from there once its MD5 matches UpdateMD5.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PublicUntility
{
    /// <summary>
    /// 系统升级
    /// </summary>
    public class SysUp
    {
        /// <summary>
        /// Folder the updater downloads the installer into.
        /// </summary>
        public static string tempUpdatePath = Path.Combine(Path.GetTempPath(), "VideoEditorUpdate");

        /// <summary>
        /// File name of the latest installer, from update.xml.
        /// </summary>
        public static string UpdateFile = "";

        /// <summary>
        /// MD5 of the latest installer, from update.xml, in the form ParamLists.GetMD5 gives.
        /// </summary>
        public static string UpdateMD5 = "";

        /// <summary>
        /// True when update.xml names a version newer than the program's. Without update.xml, or
        /// without a readable version in it, there is nothing newer to know of.
        /// </summary>
        public static bool NeedUpdate()
        {
            string file = Path.Combine(Application.StartupPath, "update.xml");
            if (!File.Exists(file))
                return false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            UpdateFile = GetText(doc, "Update/File");
            UpdateMD5 = GetText(doc, "Update/MD5");
            Version latest, current;
            // ProductVersion may carry a "+build" or "-tag" suffix after the numbers.
            if (!Version.TryParse(GetText(doc, "Update/Version"), out latest)
                || !Version.TryParse(Application.ProductVersion.Split('+', '-')[0], out current))
                return false;
            return latest > current;
        }

        private static string GetText(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText.Trim();
        }
    }
}
