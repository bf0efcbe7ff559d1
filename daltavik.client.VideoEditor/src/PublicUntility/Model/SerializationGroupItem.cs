using System;
using System.Collections.Generic;

namespace PublicUntility.Model
{
    /// <summary>
    /// 项目文件(.dvep)内容: the library files and the timeline items (BinaryFormatter).
    /// </summary>
    [Serializable]
    public class SerializationGroupItem
    {
        public List<string> VideoFilePath;
        public List<string> ImageFilePath;
        public List<string> AudioFilePath;
        public List<SerializationDataItem> TimeAxisViewItem;
    }
}
