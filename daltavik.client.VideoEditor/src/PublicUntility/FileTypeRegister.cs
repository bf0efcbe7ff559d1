using Microsoft.Win32;

namespace PublicUntility
{
    /// <summary>
    /// 文件类型注册信息
    /// </summary>
    public class FileTypeRegistInfo
    {
        public FileTypeRegistInfo(string extendName)
        {
            FileExtentName = extendName;
        }

        /// <summary>
        /// Extension with its dot, e.g. ".dvep".
        /// </summary>
        public string FileExtentName { get; set; }
        public string Description { get; set; }
        public string IcoPath { get; set; }
        public string ExePath { get; set; }
    }

    /// <summary>
    /// 文件类型注册: ties an extension to the program in the user's classes
    /// (HKEY_CURRENT_USER\Software\Classes, part of HKEY_CLASSES_ROOT; writable without
    /// administrator rights): extension -> "&lt;ext&gt;file" with its description, icon and open command.
    /// </summary>
    public class FileTypeRegister
    {
        private const string Classes = "Software\\Classes\\";

        public static bool FileTypeRegistered(string extendName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Classes + extendName))
            {
                return key != null;
            }
        }

        public static void RegisterFileType(FileTypeRegistInfo regInfo)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Classes + regInfo.FileExtentName))
            {
                key.SetValue("", RelationName(regInfo));
            }
        }

        /// <summary>
        /// Writes the description, icon and open command of the type.
        /// </summary>
        public static void UpdateFileTypeRegInfo(FileTypeRegistInfo regInfo)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Classes + RelationName(regInfo)))
            {
                key.SetValue("", regInfo.Description);
                using (RegistryKey icon = key.CreateSubKey("DefaultIcon"))
                    icon.SetValue("", regInfo.IcoPath + ",0");
                using (RegistryKey command = key.CreateSubKey("shell\\open\\command"))
                    command.SetValue("", "\"" + regInfo.ExePath + "\" \"%1\"");
            }
        }

        private static string RelationName(FileTypeRegistInfo regInfo)
        {
            return regInfo.FileExtentName.TrimStart('.') + "file";
        }
    }
}
