/*
 * Settings persist in an XML file named after the running process, relative to the working
 * directory. Load returns defaults if the file is absent, otherwise it deserializes the file; Save
 * overwrites it with all public fields.
 */
using System.Diagnostics;
using System.Xml.Serialization;

namespace FoxBoard
{
    public class PrefTresure
    {
        public int HudSize = 6;
        public bool IsTopMost = true;
    }

    public class Pref
    {
        /// <summary>
        /// Fixed once per process; running FoxBoard.exe gives FoxBoard.xml.
        /// </summary>
        private static readonly string ConfFile = Process.GetCurrentProcess().ProcessName + ".xml";

        public int HudSize = 6;
        public bool IsTopMost = true;
        public PrefTresure PrefTresure = new();

        public static Pref Load()
        {
            if (!File.Exists(ConfFile))
                return new();

            var xs = new XmlSerializer(typeof(Pref));
            using (var rd = new StreamReader(ConfFile))
            {
                return (xs.Deserialize(rd) as Pref)!;
            }
        }

        public void Save()
        {
            var xs = new XmlSerializer(typeof(Pref));
            using (var wr = new StreamWriter(ConfFile))
            {
                xs.Serialize(wr, this);
                wr.Close();
            }
        }
    }
}
