using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace enRAGEd_Trucking.Classes
{
    /// <summary>
    ///     Reads and writes the plugin's XML files
    /// </summary>
    static class Serialization
    {
        /// <summary>
        ///     Load every XML file of a folder, each a list of <typeparamref name="T"/>, into one list
        /// </summary>
        /// <param name="List">List to replace with what the files hold</param>
        /// <param name="Folder">Folder to read</param>
        public static void LoadAllXML<T>(ref List<T> List, string Folder)
        {
            List = new List<T>();
            XmlSerializer xDeserializer = new XmlSerializer(typeof(List<T>));
            foreach (string file in Directory.GetFiles(Folder, "*.xml"))
            {
                using (TextReader sReader = new StreamReader(file))
                {
                    List.AddRange((List<T>)xDeserializer.Deserialize(sReader));
                }
            }
        }

        /// <summary>
        ///     Read the key bindings from <see cref="PATHS.KEYBOARD"/>
        /// </summary>
        public static Dictionary<Keyboard.EAction, Keyboard.EControl> DeserializeControls()
        {
            List<ControlsSerializeAdapter> lControls;
            XmlSerializer xDeserializer = new XmlSerializer(typeof(List<ControlsSerializeAdapter>));
            using (TextReader sReader = new StreamReader(PATHS.KEYBOARD))
            {
                lControls = (List<ControlsSerializeAdapter>)xDeserializer.Deserialize(sReader);
            }
            return lControls.ToDictionary(c => c.Action, c => new Keyboard.EControl(c.Key, c.Modifier));
        }

        /// <summary>
        ///     Write the key bindings to <see cref="PATHS.KEYBOARD"/>, in the form that <see cref="DeserializeControls"/> reads
        /// </summary>
        public static void SerializeControls(Dictionary<Keyboard.EAction, Keyboard.EControl> Controls)
        {
            List<ControlsSerializeAdapter> lControls = Controls.Select(c => new ControlsSerializeAdapter(c.Key, c.Value.Key, c.Value.Modifier)).ToList();
            XmlSerializer xSerializer = new XmlSerializer(typeof(List<ControlsSerializeAdapter>));
            using (TextWriter sWriter = new StreamWriter(PATHS.KEYBOARD))
            {
                xSerializer.Serialize(sWriter, lControls);
            }
        }
    }
}
