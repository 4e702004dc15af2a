using System;
using System.Xml.Serialization;

using Rage;
using Rage.Native;

namespace enRAGEd_Trucking.Classes
{
    /// <summary>
    ///     A serializable truck wrapper
    /// </summary>
    [Serializable]
    public class Truck
    {
        /// <summary>
        ///     Name of the truck model
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        ///     Primary color of the truck, -1 to not declare
        /// </summary>
        public int PrimaryCol { get; set; }

        /// <summary>
        ///     Secondary color of the truck, -1 to not declare
        /// </summary>
        public int SecondaryCol { get; set; }

        /// <summary>
        ///     Spawn location
        /// </summary>
        public SpawnPoint Spawn { get; set; }

        public int Fuel { get; set; }

        public float Health { get; set; }

        public float EngineHealth { get; set; }
        
        public float FuelTankHealth { get; set; }

        /// <summary>
        ///     Does this truck need a trailer?
        /// </summary>
        [XmlIgnore]
        public bool NeedTrailer {
            get
            {
                // Exact, case-sensitive match. Only these upper-case model names need a trailer,
                // so "phantom" in a file returns false.
                if (Model == "PHANTOM" || Model == "PACKER" || Model == "HAULER")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        ///     Current truck instance.
        /// </summary>
        [XmlIgnore]
        public Vehicle CurrentInstance { get; set; }

        /// <summary>
        ///     Create a new truck wrapper
        /// </summary>
        /// <param name="Model">Model of the truck</param>
        /// <param name="Spawn">Spawn position</param>
        public Truck(string Model, SpawnPoint Spawn) {
            this.Model = Model;
            this.Spawn = Spawn;
        }

        /// <summary>
        /// Used by XmlSerializer; every property keeps its default until the file fills it.
        /// </summary>
        public Truck() { }

        /// <summary>
        ///     Create an instance of <see cref="Truck.Model"/> at <see cref="Truck.Spawn"/>
        /// </summary>
        public void CreateVehInstance() {
                // Each call spawns a new vehicle and replaces CurrentInstance. Callers check for a
                // live instance first.
                CurrentInstance = new Rage.Vehicle(new Model(Model), Spawn.Position);
                CurrentInstance.Heading = Spawn.Heading;

                // Both primary and secondary colour are set to index 28 on every spawn.
                NativeFunction.Natives.SetVehicleColours(CurrentInstance, 28, 28);
        }

        /// <summary>
        ///     Delete created vehicle instance
        /// </summary>
        public void DeleteVehInstance() {
            // The reference survives Delete. Exists() returning false afterwards is what makes the
            // streamer spawn a fresh one.
            if (CurrentInstance.Exists())
                CurrentInstance.Delete();
        }
    }
}
