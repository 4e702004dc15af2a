/*
 * Plays whole jobs through the console host and checks what the host printed: blips, vehicles
 * streaming in and out, help texts, main menu fields, deliveries, repairs and unloading. Each test
 * starts from Play.Run, so the plugin is loaded afresh. Later steps run through Play.Do, whose
 * output holds only what those steps printed. Count tallies regex matches, so a test can assert
 * how many lines of a kind appeared.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Rage;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    /// <summary>
    /// One test a job, played through the console host from the start.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Returns the number of non-overlapping matches; callers pass Multiline where a pattern
        /// uses ^ to anchor at the start of each printed line.
        /// </summary>
        static int Count(string Output, string Pattern, RegexOptions Options = RegexOptions.None)
        {
            return Regex.Matches(Output, Pattern, Options).Count;
        }

        [Fact]
        public void StartLoadsTheDataAndShowsTheCompanyArea()
        {
            string output = Play.Run();

            // Blip 1 is the red company area at the depot, shown on load before the player goes
            // there.
            Assert.Contains("[+] blip 1 at 281.24, -3066.33, 5.78 Red", output);
            // The two Repair blips match the two shops that RepairShopTests reads from the shop
            // data.
            Assert.Equal(2, Count(output, @"\[\+\] blip \d+ at .* Repair"));
            Assert.Equal(0, EntryPoint.CGamePlay.CurrentTrucker.Score);
        }

        [Fact]
        public void CompanyVehiclesStreamInNearTheDepotAndOutAwayFromIt()
        {
            string near = Play.Run(Play.Depot);
            // Six company vehicles appear near the depot, and the area blip is removed once the
            // player is inside it.
            Assert.Equal(6, Count(near, @"\[\+\] vehicle (PHANTOM|PACKER|TRAILERS|DOCKTRAILER|TANKER) "));
            Assert.Contains("[-] blip 1", near);

            string away = Play.Do("enter phantom", "hitch trailers", "goto 1200 -3100 5.9");
            // Four of the six stream out when the rig drives away, while the hitched TRAILERS and
            // the driven PHANTOM stay.
            Assert.Equal(4, Count(away, @"\[-\] vehicle "));
            Assert.DoesNotContain("[-] vehicle TRAILERS", away);
            // The area blip is shown again once the player leaves it.
            Assert.Contains("at 281.24, -3066.33, 5.78 Red", away);
            Assert.Equal("PHANTOM", Game.LocalPlayer.Character.CurrentVehicle.Model.Name);
        }

        [Fact]
        public void FleetLetsTheTruckerDriveOnlyWhatHeMay()
        {
            // Each step meets one rule: the packer is a company truck not yet allowed, the hauler
            // isn't the company's, the blista can't make deliveries, and entering the phantom
            // gives the jobs hint.
            string output = Play.Run(Play.Depot, "enter packer", "spawn hauler", "enter hauler", "spawn blista", "enter blista", "leave", "enter phantom");

            string[] messages = { "You can't drive this vehicle yet!", "This vehicle is not owned by your company!",
                "This vehicle doesn't let you to make deliveries", "You can view all available jobs in the main menu." };
            // The help texts must appear in exactly this order, one for each step, with trailing
            // spaces ignored.
            Assert.Equal(messages, Regex.Matches(output, @"\[help\] (.*)").Cast<Match>().Select(m => m.Groups[1].Value.TrimEnd()));
            Assert.Equal("PHANTOM", Game.LocalPlayer.Character.CurrentVehicle.Model.Name);
        }

        [Fact]
        public void MainMenuPicksALoadWithItsSpotsDistancesAndIncome()
        {
            // F7 without a trailer only gives a help text; once a trailer is hitched, F7 opens the
            // main menu and ui prints its fields.
            string output = Play.Run(Play.Depot, "enter phantom", "key F7", "hitch trailers", "key F7", "ui");
            Assert.Contains("[help] You need a trailer.", output);
            Assert.Contains("lb_CurrTruck_e: PHANTOM", output);
            Assert.Contains("lb_CurrTrail_e: TRAILERS", output);
            // Brackets mark the selected item; only loads that the hitched TRAILERS model carries
            // are listed.
            Assert.Contains("cb_Load: [Electronics] | Furniture", output);
            Assert.Contains("cb_Loading: [Port of Los Santos]", output);
            Assert.Contains("cb_Dest: [Davis Mega Mall]", output);
            Assert.Contains("lb_DistLd_e: 0.96", output);
            Assert.Contains("lb_DistDeliv_e: 1.84", output);
            Assert.Contains("lb_Income_e: $275", output);

            output = Play.Do("select cb_Load Furniture", "ui");
            Assert.Contains("cb_Loading: [Cypress Furniture]", output);
            Assert.Contains("lb_DistDeliv_e: 0.97", output);
            // Choosing a load shows its destination blip before anything is accepted.
            Assert.Contains("[+] blip 5 at -50, -1750, 29.4 Green label 2", output);

            // Closing without accepting unlocks the minimap, removes the preview blip and starts
            // no delivery.
            output = Play.Do("close");
            Assert.Contains("[minimap] unlocked", output);
            Assert.Contains("[-] blip 5", output);
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);

            output = Play.Do("key F7", "click btn_Accept");
            Assert.Contains("[+] checkpoint 1 at 1200, -3100, -1.1", output);
            Assert.NotNull(EntryPoint.CGamePlay.CurrentDelivery);
        }

        [Fact]
        public void DeliveryRunsFromLoadingToPaidUnloading()
        {
            string output = Play.Run(Play.Depot, "enter phantom", "hitch trailers", "key F7", "select cb_Load Furniture", "click btn_Accept",
                "goto 850 -2100 30", "key E", "goto -50 -1750 29.4", "key I", "key E", "show");

            Assert.Contains("at 850, -2100, 30 Orange label 1 with route", output);
            Assert.Contains("[-] checkpoint 1", output);
            Assert.Contains("at -50, -1750, 29.4 Green label 2 with route", output);
            Assert.Equal(2, Count(output, "Load: ~y~Furniture~n~~s~Destination: ~g~Davis Mega Mall~n~~s~Damage: ~r~0%"));
            // Pay is $115 for the 0.97 km driven, and it reaches the account.
            Assert.Contains("You delivered the load!~n~Income: ~g~$115~n~~s~Driven distance: ~g~0.97km", output);
            Assert.Contains("money $115", output);
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);
        }

        [Fact]
        public void CancellingADeliveryClearsItsBlipAndCheckpoint()
        {
            string output = Play.Run(Play.Depot, "enter phantom", "hitch trailers", "key F7", "click btn_Accept", "key LShiftKey+X", "show");

            Assert.Contains("[notification] ~r~Your delivery has been cancelled!", output);
            // Both the blip and the checkpoint of the accepted delivery must go when it is
            // cancelled.
            Assert.Contains("[-] blip 4", output);
            Assert.Contains("[-] checkpoint 1", output);
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);
        }

        [Fact]
        public void RepairShopRepairsTheRigForItsCost()
        {
            // Damage of 200 to the truck and 300 to the trailer leaves 80% and 70% health; at $5 a
            // percent that costs $100 and $150, so money ends at $-250.
            string output = Play.Run(Play.Depot, "enter phantom", "hitch trailers", "goto 300 -3040 5.9", "damage 200", "damage 300 trailer",
                "key LShiftKey+R", "ui", "click btn_RepTruck", "click btn_RepTrailer", "show");

            Assert.Contains("[subtitle] To repair your rig press ~g~LShift + R", output);
            Assert.Contains("lb_Tru_H_e: 80%", output);
            Assert.Contains("lb_Truck_Cost_e: $100", output);
            Assert.Contains("lb_Tra_H_e: 70%", output);
            Assert.Contains("lb_Tra_Cost_e: $150", output);
            Assert.Contains("lb_P_TraH_e: $5/1%", output);
            Assert.Contains("money $-250", output);
            // Both the player's truck and the trailer must be back to full health.
            Assert.Equal(2, Count(output, "^(player|trailer) .* health 1000/1000", RegexOptions.Multiline));
        }

        [Fact]
        public void RepairShopWithoutATrailerDisablesItsButton()
        {
            // With no trailer, the trailer button is disabled, clicking it charges nothing, and
            // the trailer fields show dashes.
            string output = Play.Run(Play.Depot, "enter phantom", "goto 300 -3040 5.9", "key LShiftKey+R", "click btn_RepTrailer", "ui", "show");

            Assert.Contains("btn_RepTrailer (disabled): Repair trailer", output);
            Assert.Contains("lb_Tra_H_e: -", output);
            Assert.Contains("lb_Tra_Cost_e: -", output);
            Assert.Contains("lb_P_TraH_e: -", output);
            Assert.Contains("money $0", output);
        }

        [Fact]
        public void UnloadRemovesCompanyVehiclesBlipsAndTheDelivery()
        {
            // Unloading the plugin in the middle of a delivery removes all six company vehicles,
            // cancels the delivery and leaves no blip or checkpoint in the listing.
            string output = Play.Run(Play.Depot, "enter phantom", "hitch trailers", "key F7", "click btn_Accept", "leave", "unload", "show");

            Assert.Equal(6, Count(output, @"\[-\] vehicle "));
            Assert.Contains("Your delivery has been cancelled!", output);
            Assert.Equal(0, Count(output, @"^blip |^checkpoint ", RegexOptions.Multiline));
            Assert.Null(EntryPoint.CGamePlay.CurrentDelivery);
        }
    }
}
