/*
 * Checks how FleetManager tells the company's vehicles from others: which spawned trailers and
 * trucks belong to the company, which models need a trailer, and which truck and trailer count as
 * the player's current ones. Vehicles the test spawns itself are not treated as the company's,
 * even when they share a company model.
 */
using Rage;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class FleetTests
    {
        [Fact]
        public void IsACompanyTrailerKnowsOnlyTheCompanysSpawnedTrailers()
        {
            Play.Run(Play.Depot);
            FleetManager fleet = new FleetManager(EntryPoint.CGamePlay.CurrentTrucker);
            Company company = EntryPoint.CGamePlay.CurrentCompany;

            // Index 2 is the tanker, as the hitch test below shows; a new TANKER of the same model
            // is still rejected.
            Assert.True(fleet.IsACompanyTrailer(company.CompanyTrailers[2].Instance));
            Assert.False(fleet.IsACompanyTrailer(new Vehicle(new Model("TANKER"), new Vector3())));
            // A company truck doesn't pass as a trailer, so the two checks don't overlap.
            Assert.False(fleet.IsACompanyTrailer(company.CompanyTrucks[0].CurrentInstance));
            Assert.True(fleet.IsACompanyTruck(company.CompanyTrucks[0].CurrentInstance));
        }

        [Fact]
        public void OnlyTractorModelsNeedATrailer()
        {
            Assert.True(FleetManager.NeedTrailer(new Vehicle(new Model("HAULER"), new Vector3())));
            Assert.False(FleetManager.NeedTrailer(new Vehicle(new Model("MULE"), new Vector3())));
            // Truck works out NeedTrailer from its model name alone, with no spawned vehicle.
            Assert.True(new Truck("PACKER", new SpawnPoint()).NeedTrailer);
            Assert.False(new Truck("phantom", new SpawnPoint()).NeedTrailer);
        }

        [Fact]
        public void CurrentTruckAndAttachedTrailerAreOnlyTheCompanys()
        {
            Play.Run(Play.Depot);
            Assert.Null(FleetManager.GetCurrentTruck());

            Play.Do("enter phantom", "hitch tanker");
            Company company = EntryPoint.CGamePlay.CurrentCompany;
            Assert.Same(company.CompanyTrucks[1], FleetManager.GetCurrentTruck());
            Assert.Same(company.CompanyTrailers[2], FleetManager.GetAttachedTrailer(Game.LocalPlayer.Character.CurrentVehicle));

            // A tanker spawned away from the depot can be hitched, but it isn't the company's, so
            // no attached trailer is reported.
            Play.Run(Play.Depot, "enter phantom", "goto 600 -3000 6", "spawn tanker", "hitch tanker");
            Assert.Null(FleetManager.GetAttachedTrailer(Game.LocalPlayer.Character.CurrentVehicle));
            Play.Do("spawn blista", "enter blista");
            Assert.Null(FleetManager.GetCurrentTruck());
        }
    }
}
