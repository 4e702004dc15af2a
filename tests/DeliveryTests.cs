using Rage;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class DeliveryTests
    {
        [Fact]
        public void AddedLoadingPointAndDestinationCarryTheDelivery()
        {
            Play.Run(Play.Depot, "enter phantom", "hitch tanker");
            DeliveryManager delivery = new DeliveryManager(Loads.GetByName("Fuel"), Businesses.GetByName("Palmer-Taylor Refinery"),
                Businesses.GetByName("Strawberry Gas"), LoadType.Trailer);
            delivery.AddLoadingPoint(new SpawnPoint(0f, new Vector3(300f, -3000f, 6f)), LoadType.Trailer);
            delivery.AddDestination(new SpawnPoint(0f, new Vector3(400f, -3000f, 6f)), DestType.LeaveTrailer);
            EntryPoint.CGamePlay.CurrentDelivery = delivery;

            string output = Play.Do("goto 300 -3000 6", "wait 2", "key E", "goto 400 -3000 6", "key E");

            Assert.Contains("at 300, -3000, 6 Orange label 1 with route", output);
            Assert.Contains("[+] checkpoint 1 at 300, -3000, -1", output);
            Assert.Contains("at 400, -3000, 6 Green label 2 with route", output);
            Assert.Contains("Income: ~g~$20~n~~s~Driven distance: ~g~0.1km", output);
        }
    }
}
