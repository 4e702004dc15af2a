/*
 * Holds every Load read from the loads directory and finds one by exact name, or all whose
 * Vehicles list a given trailer model.
 */
using System.Collections.Generic;
using System.Linq;

namespace enRAGEd_Trucking.Classes
{
    static class Loads
    {
        public static List<Load> LoadsList; 
        
        
        public static void Load() {

            Serialization.LoadAllXML<Load>(ref LoadsList, PATHS.LOADS);
            
        }

        public static Load GetByName(string Name) {
            // Returns null when no name matches.
            return LoadsList.Find(l => l.Name == Name);
        }

        public static List<Load> GetByTrailer(string Model) {
            return LoadsList.FindAll(l => l.Vehicles.Contains(Model));
        }
    }
}
