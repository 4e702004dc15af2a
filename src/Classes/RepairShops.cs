/*
 * Loads repair shops from the repair directory, puts a blip on each and runs a fiber that offers
 * repair near a shop. Start must precede Stop, which removes the blips and aborts that fiber; Save
 * writes the list back as one XML file.
 */
using Rage;

using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace enRAGEd_Trucking.Classes
{
    static class RepairShops
    {
        public static List<RepairShop> lRepairShops;

        static GameFiber process;


        public static void Load()
        {
            /* Load from Repair directory */
            Serialization.LoadAllXML(ref lRepairShops, PATHS.REPAIRSHOPS);
        }

        public static void Save()
        {
            /* Write to the one file of the Repair directory, which Load reads back */
            XmlSerializer xSerializer = new XmlSerializer(typeof(List<RepairShop>));
            // StreamWriter overwrites any existing RepairShops.xml.
            using (TextWriter sWriter = new StreamWriter(PATHS.REPAIRSHOPS + "RepairShops.xml"))
            {
                xSerializer.Serialize(sWriter, lRepairShops);
            }
        }

        public static void Start()
        {
            Load();

            foreach (var shop in lRepairShops)
                shop.CreateBlip();

            process = GameFiber.StartNew(Process);

        }


        public static void Stop()
        {

            foreach (var shop in lRepairShops)
                shop.DeleteBlip();

            process.Abort();
            process = null;
        }

        public static void Process()
        {
            while (true)
            {
                Rage.Forms.GwenForm rshop;

                foreach (var shop in lRepairShops)
                {
                    // When several shops are in range at once, each one shows the hint and can
                    // open its own form.
                    if (shop.IsActive)
                    {
                        /* Show `repair` hint and allow them to open a Form */
                        Game.DisplaySubtitle("To repair your rig press ~g~LShift + R", 200);

                        // A new RepairShopForm is created every time the RepairShop control
                        // reports a press.
                        if (Classes.Keyboard.GetControlStatus(Classes.Keyboard.EAction.RepairShop))
                        {
                            rshop = new UI.RepairShopForm(shop);
                            rshop.Show();
                        }
                    }
                }

                // Yield hands control back to the game once per pass, so the endless loop does not
                // freeze it.
                GameFiber.Yield();
            }
        }
    }
}
