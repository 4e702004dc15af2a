using System.IO;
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
                RepairShops.lRepairShops[1].PriceEngineHealth = 42;
                RepairShops.Save();
                RepairShops.Load();

                Assert.Equal(new[] { "Depot Garage", "Burton Customs" }, RepairShops.lRepairShops.Select(r => r.Name));
                Assert.Equal(42, RepairShops.lRepairShops[1].PriceEngineHealth);
                Assert.Equal(-130f, RepairShops.lRepairShops[1].Position.Y);
                Assert.Equal(Rage.BlipSprite.Repair, RepairShops.lRepairShops[1].Sprite);
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }
    }
}
