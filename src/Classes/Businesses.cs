/*
 * Holds the static business list that every lookup here reads. Load fills it from the XML files in
 * the plugin's Businesses folder, and Save writes it to the single PATHS.BUSINESSES file. LoadXML
 * reads that file into a fresh list without storing it. Load must run before any lookup.
 */
using Rage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace enRAGEd_Trucking.Classes
{
    static class Businesses
    {
        static List<Business> lbusinesses;

        public static void Load()
        {
            Serialization.LoadAllXML<Business>(ref lbusinesses, ".\\Plugins\\enRAGEd_Trucking\\Businesses\\");
        }

        public static void Save()
        {
            XmlSerializer xSerializer = new XmlSerializer(typeof(List<Business>));
            using (TextWriter sWriter = new StreamWriter(PATHS.BUSINESSES))
            {
                xSerializer.Serialize(sWriter, lbusinesses);
            }
        }

        public static List<Business> LoadXML()
        {
            Business[] tempBusiness;
            XmlSerializer xDeserializer = new XmlSerializer(typeof(Business[]));
            using (TextReader sReader = new StreamReader(PATHS.BUSINESSES))
            {
                tempBusiness = (Business[])xDeserializer.Deserialize(sReader);
            }
            return tempBusiness.ToList();
        }

        public static Business GetByName(string sName)
        {
            // Returns null when no name matches exactly, case included; with duplicate names the
            // first in list order wins.
            return lbusinesses.Find(x => x.Name == sName);
        }

        public static List<Business> GetLoadProducers(string LoadID)
        {
            // FindAll returns an empty list, not null, when nothing matches.
            return lbusinesses.FindAll(b => b.ProductsIDs.Contains(LoadID));
        }

        public static List<Business> GetLoadAcceptors(string LoadID)
        {
            return lbusinesses.FindAll(b => b.DemandIDs.Contains(LoadID));
        }
    }
}
