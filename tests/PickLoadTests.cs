/*
 * Checks that choosing another destination in the main menu changes the delivery distance and
 * income, and that the accepted delivery then heads to that destination.
 */
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class PickLoadTests
    {
        [Fact]
        public void IncomeAndTheDeliveryFollowTheChosenDestination()
        {
            string output = Play.Run(Play.Depot, "enter phantom", "hitch docktrailer", "key F7", "ui");
            Assert.Contains("cb_Load: [Containers]", output);
            Assert.Contains("cb_Dest: [Cypress Furniture] | Palmer-Taylor Refinery", output);
            Assert.Contains("lb_Income_e: $105", output);

            // 4838 m from the port at $100 a kilometre.
            output = Play.Do("select cb_Dest Palmer-Taylor Refinery", "ui", "click btn_Accept", "goto 1200 -3100 5.9", "wait 2", "key E", "wait");
            // Pay is truncated: 4.838 km at $100 comes to $483.8, shown as $483.
            Assert.Contains("lb_DistDeliv_e: 4.84", output);
            Assert.Contains("lb_Income_e: $483", output);
            Assert.Contains("at 2700, 1500, 24.5 Green label 2 with route", output);
        }
    }
}
