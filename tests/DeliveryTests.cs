/*
 * Plays deliveries through the console host by building a DeliveryManager directly and making it
 * the current delivery. It then checks the loading, damage, pay and cancellation that follow.
 * Loaded brings several tests to the same point: the rig is hitched at the depot, the load is
 * taken on at the port, and the delivery is on its way to the mall. Assertions read the host's
 * printed text, so they hang on its exact wording for blips, checkpoints, notifications and money.
 */
using Rage;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class DeliveryTests
    {
        /// <summary>
        /// A delivery of the load from the port to the mall, loaded at the port and on its way.
        /// </summary>
        static void Loaded(Load Load)
        {
            // Play.Run loads the plugin afresh, so no earlier delivery or damage carries into this
            // one.
            Play.Run(Play.Depot, "enter phantom", "hitch trailers");
            EntryPoint.CGamePlay.CurrentDelivery = new DeliveryManager(Load, Businesses.GetByName("Port of Los Santos"),
                Businesses.GetByName("Davis Mega Mall"), LoadType.Trailer);
            // Driving to the port spot at 1200, -3100, waiting and pressing E takes the load on,
            // so each caller starts mid-route.
            Play.Do("goto 1200 -3100 5.9", "wait 2", "key E", "wait");
        }

        [Fact]
        public void AddedLoadingPointAndDestinationCarryTheDelivery()
        {
            Play.Run(Play.Depot, "enter phantom", "hitch tanker");
            DeliveryManager delivery = new DeliveryManager(Loads.GetByName("Fuel"), Businesses.GetByName("Palmer-Taylor Refinery"),
                Businesses.GetByName("Strawberry Gas"), LoadType.Trailer);
            // The added points are where the test later drives and presses E; the output must show
            // them as the orange stop 1 and the green stop 2.
            delivery.AddLoadingPoint(new SpawnPoint(0f, new Vector3(300f, -3000f, 6f)), LoadType.Trailer);
            delivery.AddDestination(new SpawnPoint(0f, new Vector3(400f, -3000f, 6f)), DestType.LeaveTrailer);
            EntryPoint.CGamePlay.CurrentDelivery = delivery;

            string output = Play.Do("goto 300 -3000 6", "wait 2", "key E", "goto 400 -3000 6", "key E");

            Assert.Contains("at 300, -3000, 6 Orange label 1 with route", output);
            // The checkpoint's z is asserted as -1 although the spot is at 6, so any change in
            // checkpoint placement breaks this line.
            Assert.Contains("[+] checkpoint 1 at 300, -3000, -1", output);
            Assert.Contains("at 400, -3000, 6 Green label 2 with route", output);
            // The 100 m drive between the two added points is what the income line reports as 0.1
            // km.
            Assert.Contains("Income: ~g~$20~n~~s~Driven distance: ~g~0.1km", output);
        }

        [Fact]
        public void DamageWeighsTruckEngineAndTrailerLossesByFragileness()
        {
            Loaded(new Load("Glass", 100, new[] { "TRAILERS" }, 100f) { Fragileness = 2f });
            // Engine health of 900 is the 100-point engine loss that the sum below adds to the 50
            // body damage; 36 + 12 gives 48.
            Game.LocalPlayer.Character.CurrentVehicle.EngineHealth = 900f;

            // Truck: (50 + 100) / 1000 * 3 * 100 = 45, * 0.4 * 2 = 36; trailer: 100 / 1000 * 100 = 10, * 0.6 * 2 = 12.
            Assert.Contains("Damage: ~r~48%", Play.Do("damage 50", "damage 100 trailer", "key I"));
        }

        [Fact]
        public void DamageIsCappedAtOneHundred()
        {
            // With no Fragileness given, the factor is 1, as in the 24% sum below: 900 / 1000 * 3
            // * 100 * 0.4 = 108, which the display caps at 100.
            Loaded(new Load("Glass", 100, new[] { "TRAILERS" }, 100f));

            Assert.Contains("Damage: ~r~100%", Play.Do("damage 900", "wait", "key I"));
        }

        [Fact]
        public void DamageReachingMaxDamageVoidsThePay()
        {
            // The last constructor argument equals exactly the damage that the 200 hit produces,
            // so reaching the limit, not only passing it, must void the pay.
            Loaded(new Load("Glass", 100, new[] { "TRAILERS" }, 24f));

            // 200 / 1000 * 3 * 100 = 60, * 0.4 = 24.
            string output = Play.Do("damage 200", "key I", "goto -50 -1750 29.4", "key E", "show");

            Assert.Contains("Damage: ~r~24%", output);
            // The delivery still completes and is announced, but it pays $0 and the account stays
            // at $0.
            Assert.Contains("You delivered the load!~n~Income: ~g~$0~n~", output);
            Assert.Contains("money $0", output);
        }

        [Fact]
        public void PayFollowsTheDistanceActuallyDriven()
        {
            Loaded(new Load("Glass", 100, new[] { "TRAILERS" }, 100f));

            // A detour by 1200, -1750: 1350 m, then 1250 m to the mall, instead of 1840 m straight.
            string output = Play.Do("goto 1200 -1750 5.9", "goto -50 -1750 29.4", "key E", "show");

            // 1350 + 1250 = 2600 m driven is reported as 2.6 km and pays $260, $100 for each
            // kilometre of this load.
            Assert.Contains("Income: ~g~$260~n~~s~Driven distance: ~g~2.6km", output);
            Assert.Contains("money $260", output);
        }

        /// <summary>
        /// The rig, left near the depot, is streamed out as the player walks away: loading or driving,
        /// the delivery is cancelled, not crashed.
        /// </summary>
        [Fact]
        public void StreamedOutRigCancelsTheDelivery()
        {
            Loaded(Loads.GetByName("Electronics"));
            // Leaving the rig at the depot and walking out to the port streams the trailer out
            // while the delivery is on the road.
            string output = Play.Do(Play.Depot, "leave", "goto 1200 -3100 5.9", "spawn blista", "enter blista");

            Assert.Contains("[-] vehicle TRAILERS", output);
            Assert.Contains("Your delivery has been cancelled!", output);
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);

            // Second case: the rig goes back to the depot and E is pressed at the port on foot, so
            // the delivery is cancelled during loading rather than while driving.
            Play.Run(Play.Depot, "enter phantom", "hitch trailers");
            EntryPoint.CGamePlay.CurrentDelivery = new DeliveryManager(Loads.GetByName("Electronics"), Businesses.GetByName("Port of Los Santos"),
                Businesses.GetByName("Davis Mega Mall"), LoadType.Trailer);
            output = Play.Do("goto 1200 -3100 5.9", "wait 2", Play.Depot, "leave", "goto 1200 -3100 5.9", "key E");

            Assert.Contains("Your delivery has been cancelled!", output);
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);
        }

        [Fact]
        public void CancellingWhileDrivingClearsTheDestination()
        {
            Loaded(Loads.GetByName("Electronics"));
            // LShift + X cancels the delivery, and show then prints what is left in the world.
            string output = Play.Do("key LShiftKey+X", "show");

            Assert.Contains("Your delivery has been cancelled!", output);
            // Blip 6 and checkpoint 2 belong to the mall destination set up after loading, so
            // these lines show that the destination itself is removed.
            Assert.Contains("[-] blip 6", output);
            Assert.Contains("[-] checkpoint 2", output);
            // No line of the show listing, from the player line on, may still list a checkpoint.
            Assert.DoesNotContain("checkpoint", output.Substring(output.IndexOf("player at")));
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);
        }
    }
}
