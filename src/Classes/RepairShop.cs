/*
 * Describes one repair shop read from XML: position, per-part repair prices and map icon, plus a
 * live blip kept out of the XML. IsActive reports whether the player is in a vehicle within 10
 * meters of Position.
 */
using System.Xml.Serialization;

using Rage;

using enRAGEd_Trucking.UI;

namespace enRAGEd_Trucking.Classes
{
    public class RepairShop
    {
        public string Name { get; set; }

        public Vector3 Position { get; set; }

        public int PriceHealth { get; set; }

        public int PriceEngineHealth { get; set; }

        public int PriceFuelTankHealth { get; set; }

        public BlipSprite Sprite { get; set; }
        
        [XmlIgnore]
        public Blip Blip { get; set; }

        /// <summary>
        /// Is the truck in the radius of this repair shop
        /// </summary>
        public bool IsActive {
            get {
                bool active = false;
                if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists())
                {
                    // Distance is measured from the character, not the vehicle; for example, 9.5 m
                    // away counts and 10.1 m does not.
                    if( Vector3.Distance( Game.LocalPlayer.Character.Position, this.Position) <= 10f)
                        active = true;
                }
                return active;
            }
        }

        public void CreateBlip()
        {
            /* Create blip if it doesn't exist yet */
            if (this.Blip == null || !this.Blip.Exists())
                this.Blip = new Blip(Position);

            // Sprite, scale and order are set again even when an existing blip is reused.
            this.Blip.Sprite = Sprite;
            this.Blip.Scale = 2f;
            this.Blip.Order = 2;
        }

        public void DeleteBlip()
        {
            if (this.Blip != null && this.Blip.Exists())
                this.Blip.Delete();
        }

        /// <summary>
        ///     Serializer needs this for some reason
        /// </summary>
        public RepairShop() { }

        public RepairShop(string Name, Vector3 Pos, BlipSprite Icon = (BlipSprite)402)
        {
            this.Name = Name;
            this.Position = Pos;

            this.Sprite = Icon;

            // This constructor starts each price at 1; the parameterless one used for XML leaves
            // prices at 0 unless the file sets them.
            this.PriceHealth = 1;
            this.PriceEngineHealth = 1;
            this.PriceFuelTankHealth = 1;
        }

    }
}
