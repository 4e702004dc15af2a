/*
 * Checks the repair shops in three ways. An edited shop list is saved and loaded back. The truck's
 * repair is priced from its body, engine and fuel tank health. That price is charged to the truck
 * that was priced, even after the driver changes vehicle. The shipped shop file is restored after
 * the save test.
 */
using System.IO;
using Rage;
using System.Linq;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class RepairShopTests
    {
        [Fact]
        public void SavedRepairShopsAreLoadedBack()
        {
            Play.Run();
            string file = PATHS.REPAIRSHOPS + "RepairShops.xml";
            string shipped = File.ReadAllText(file);
            try
            {
                // Index 1 is the second shop, Burton Customs, as the names asserted below show.
                RepairShops.lRepairShops[1].PriceEngineHealth = 42;
                RepairShops.Save();
                RepairShops.Load();

                Assert.Equal(new[] { "Depot Garage", "Burton Customs" }, RepairShops.lRepairShops.Select(r => r.Name));
                Assert.Equal(42, RepairShops.lRepairShops[1].PriceEngineHealth);
                // Position and sprite are checked so the round trip is shown to keep more than the
                // edited price.
                Assert.Equal(-130f, RepairShops.lRepairShops[1].Position.Y);
                Assert.Equal(BlipSprite.Repair, RepairShops.lRepairShops[1].Sprite);
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }

        [Fact]
        public void TruckCostIsEveryMissingPercentAtItsPriceAndIsWhatRepairCharges()
        {
            // Damage of 201 leaves body health at 799, or 79.9%.
            Play.Run(Play.Depot, "enter phantom", "goto 300 -3040 5.9", "damage 201");
            Vehicle truck = Game.LocalPlayer.Character.CurrentVehicle;
            truck.EngineHealth = 500f;
            truck.FuelTankHealth = 750f;

            // 79.9% counts as 79: 21 * $5 + 50 * $8 + 25 * $6.
            string output = Play.Do("key LShiftKey+R", "ui", "click btn_RepTruck", "ui", "show");

            Assert.Contains("lb_Tru_H_e: 79%", output);
            Assert.Contains("lb_Tru_EH_e: 50%", output);
            Assert.Contains("lb_Tru_FTH_e: 75%", output);
            // The price is $655 before the repair and $0 after it, and $655 is taken from the
            // money.
            Assert.Contains("lb_Truck_Cost_e: $655", output);
            Assert.Contains("lb_Truck_Cost_e: $0", output);
            Assert.Contains("money $-655", output);
        }

        [Fact]
        public void TruckRepairFixesThePricedTruckAfterTheDriverSwitchesOrLeaves()
        {
            // The shop is opened in the phantom. The blista is then entered and damaged, and
            // repair is clicked from the blista and once more on foot.
            string output = Play.Run(Play.Depot, "enter phantom", "goto 300 -3040 5.9", "damage 200", "key LShiftKey+R",
                "spawn blista", "enter blista", "damage 100", "click btn_RepTruck", "leave", "click btn_RepTruck", "show");

            Assert.DoesNotContain("error:", output);
            // Only the phantom, which was priced when the shop opened, is repaired; the blista
            // keeps its 100 damage, and $100 is charged in all.
            Assert.Contains("vehicle PHANTOM at 300, -3040, 5.9, health 1000/1000", output);
            Assert.Contains("vehicle BLISTA at 300, -3040, 5.9, health 900/1000", output);
            Assert.Contains("money $-100", output);
        }
    }
}
