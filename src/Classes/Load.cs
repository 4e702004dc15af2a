using System.Collections.Generic;
using System.Xml.Serialization;

using Rage;

namespace enRAGEd_Trucking.Classes {
    /// <summary>
    ///     A load
    /// </summary>
    public class Load {
        /// <summary>
        ///     Load name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     List of destinations for this load
        /// </summary>
        [XmlIgnore]
        public List<Business> Destinations { get; private set; }

        /// <summary>
        ///     Price for KM
        /// </summary>
        public float PriceForKM { get; set; }

        /// <summary>
        ///     List of trailer models for this load
        /// </summary>
        [XmlArrayItem("VehicleModel")]
        public string[] Vehicles { get; set; }

        /// <summary>
        ///     Maximum damage possible for this load
        /// </summary>
        public float MaxDamage { get; set; }


        /// <summary>
        /// No default here. The full constructor sets 1, while objects built by XmlSerializer
        /// through the parameterless constructor keep 0 unless the file gives a value.
        /// </summary>
        public float Fragileness { get; set; }


        /// <summary>
        ///     Create a new load
        /// </summary>
        /// <param name="Name">Load name</param>
        /// <param name="PriceForKM">Price for KM</param>
        /// <param name="Vehicles">List of compatible vehicles</param>
        /// <param name="MaxDmg">Maximum damage</param>
        public Load(string Name, int PriceForKM, string[] Vehicles, float MaxDmg) {
            this.Name = Name;
            // The int parameter widens to float, so loads built in code get whole-number prices.
            // Values read from XML can carry fractions.
            this.PriceForKM = PriceForKM;
            this.Vehicles = Vehicles;
            this.MaxDamage = MaxDmg;
            this.Fragileness = 1f;
        }

        /// <summary>
        /// Used by XmlSerializer. Destinations is [XmlIgnore] with a private setter, and nothing in
        /// this class assigns it, so it stays null.
        /// </summary>
        public Load() { }
    }


    /// <summary>
    ///     A business (with address, name, icon, ...)
    /// </summary>
    public class Business {
        /// <summary>
        ///     Business name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Trailer spawn
        /// </summary>
        public SpawnPoint TrailerLoc { get; set; }

        /// <summary>
        ///     Dock (where the travel ends)
        /// </summary>
        public SpawnPoint OfficeLoc { get; set; }

        /// <summary>
        ///     List of all <see cref="Load"/> that this business makes/offers.
        /// </summary>
        [XmlArrayItem("Article")]
        public string[] ProductsIDs { get; set; }

        /// <summary>
        ///     List of all <see cref="Load"/> that this business purchases.
        /// </summary>
        [XmlArrayItem("Article")]
        public string[] DemandIDs { get; set; }

        /// <summary>
        ///     Icon to represent this business
        /// </summary>
        public BlipSprite Icon { get; set; }

        /// <summary>
        ///     Create a new business
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="TrailerLoc">Where trailers spawn</param>
        /// <param name="OfficeLoc">Where to go/unload</param>
        /// <param name="ProdIDs">All <see cref="Load"/> there are</param>
        /// <param name="DemandIDs">All <see cref="Load"/> that need to be purchased</param>
        /// <param name="Icon">Icon to display at <see cref="Business.OfficeLoc"/></param>
        public Business(string Name, SpawnPoint TrailerLoc, SpawnPoint OfficeLoc, string[] ProdIDs, string[] DemandIDs, BlipSprite Icon = (BlipSprite)357) {
            this.Name = Name;
            this.TrailerLoc = TrailerLoc;
            this.OfficeLoc = OfficeLoc;
            this.ProductsIDs = ProdIDs;
            this.DemandIDs = DemandIDs;
            this.Icon = Icon;
        }
        /// <summary>
        /// Used by XmlSerializer. ProductsIDs and DemandIDs serialize as lists of &lt;Article&gt;
        /// elements and stay null when the file omits them.
        /// </summary>
        public Business() { }
    }
}
