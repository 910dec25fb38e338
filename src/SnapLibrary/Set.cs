namespace SnapLibrary
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// The nine hotkeys (Ctrl + the key named here), kept in Set.xml beside the exe. Each value is
    /// a Keys member name, as CaptureScreenForm_Load parses it.
    /// </summary>
    public class Set
    {
        public static Set set = new Set();

        public string Full = "F1";
        public string Accurate = "F2";
        public string Clear = "F3";
        public string Quit = "F4";
        public string Desktop = "F5";
        public string Maximization = "F6";
        public string Minimize = "F7";
        public string Save = "F8";
        public string Webscreenshots = "F9";

        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Set.xml"); }
        }

        //读取设置,没有设置文件时保留默认热键
        public static void XmlDeserialize()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            using (FileStream fs = File.OpenRead(FilePath))
            {
                set = (Set)new XmlSerializer(typeof(Set)).Deserialize(fs);
            }
        }

        //保存设置
        public static void XmlSerialize()
        {
            using (FileStream fs = File.Create(FilePath))
            {
                new XmlSerializer(typeof(Set)).Serialize(fs, set);
            }
        }
    }
}
