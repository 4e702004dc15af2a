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

            Assert.True(fleet.IsACompanyTrailer(company.CompanyTrailers[2].Instance));
            Assert.False(fleet.IsACompanyTrailer(new Vehicle(new Model("TANKER"), new Vector3())));
            Assert.False(fleet.IsACompanyTrailer(company.CompanyTrucks[0].CurrentInstance));
            Assert.True(fleet.IsACompanyTruck(company.CompanyTrucks[0].CurrentInstance));
        }
    }
}
