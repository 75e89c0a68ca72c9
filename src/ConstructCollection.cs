/*
 * Converts a list of constructs to and from XML text with XmlSerializer. Serialize builds the text
 * in memory, and SaveToFile writes that text to a path. Deserialize either parses a file or
 * re-parses this collection's own text into a new instance.
 */
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace AutoMate.Constructs.v11
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(false)]
    public class ConstructCollection : List<ObjectConstruct>
    {
        public string Serialize()
        {
            string returnStr;
            MemoryStream ms = new MemoryStream();
            XmlSerializer xs = new XmlSerializer(typeof(ConstructCollection));
            xs.Serialize(ms, this);
            // Writing leaves the stream positioned at its end, so it is rewound here; otherwise
            // ReadToEnd would return nothing.
            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            returnStr = sr.ReadToEnd();
            return returnStr;
        }

        /// <summary>
        /// Builds a separate copy through an XML round trip, so any member XmlSerializer skips
        /// comes back at its constructor default.
        /// </summary>
        public ConstructCollection Deserialize()
        {
            ConstructCollection returnConstructCollection;
            StringReader sr = new StringReader(Serialize());
            XmlSerializer xs = new XmlSerializer(typeof(ConstructCollection));
            returnConstructCollection = (ConstructCollection)xs.Deserialize(sr);
            return returnConstructCollection;
        }

        public ConstructCollection Deserialize(string FileName)
        {
            ConstructCollection returnConstructCollection;
            // The using block closes the file even when the XML is malformed and Deserialize
            // throws.
            using (StreamReader sr = new StreamReader(FileName))
            {
                XmlSerializer xs = new XmlSerializer(typeof(ConstructCollection));
                returnConstructCollection = (ConstructCollection)xs.Deserialize(sr);
            }
            return returnConstructCollection;
        }

        public void SaveToFile(string FileName)
        {
            string DataToSave = Serialize();
            StreamWriter sw = new StreamWriter(FileName);
            sw.Write(DataToSave);
            sw.Close();
        }
    }
}
