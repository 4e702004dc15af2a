using System.Collections.Generic;
using System.Drawing;
using Gwen.Control;
using Rage;
using Rage.Native;
using enRAGEd_Trucking.Classes;
using Rage.Forms;
using Font = Gwen.Font;

namespace enRAGEd_Trucking.UI
{
    /// <summary>
    /// Gwen window built from the WinForms layout in PickLoad_Template; the private control fields
    /// are bound by name to the template's controls, so names must match.
    /// </summary>
    class PickLoad : GwenForm
    {
        private ComboBox cb_Load;
        private ComboBox cb_Loading;
        private ComboBox cb_Dest;
        private Button btn_Accept;

        private Label lb_CurrTrail;
        private Label lb_CurrTrail_e;
        private Label lb_CurrTruck;
        private Label lb_CurrTruck_e;
        private Label lb_Load;
        private Label lb_LdSpot;
        private Label lb_Dest;
        private Label lb_Summary;
        private Label lb_DistLd;
        private Label lb_Income;
        private Label lb_DistDeliv;
        private Label lb_Income_e;
        private Label lb_DistLd_e;
        private Label lb_DistDeliv_e;

        private Blip blipMinimap = null;
        private float fDistDeliv = 0;

        public PickLoad() : base(typeof(PickLoad_Template)) { }

        /// <summary>
        /// Assumes the player is in a vehicle with a trailer attached; a missing vehicle or trailer
        /// throws before any control is filled.
        /// </summary>
        public override void InitializeLayout()
        {
            base.InitializeLayout();
            Position = new Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            // get vehicle trailer/trailer name
            string cTrailerName = Game.LocalPlayer.Character.CurrentVehicle.Trailer.Model.Name;

            // Add all available loads for the current trailer
            List<Load> lsLoads = Loads.GetByTrailer(cTrailerName);
            lb_CurrTrail_e.Text = cTrailerName;
            lb_CurrTruck_e.Text = Game.LocalPlayer.Character.CurrentVehicle.Model.Name;
            foreach (Load l in lsLoads)
            {
                cb_Load.AddItem(l.Name, l.Name, l);
            }
            // Throws if the trailer has no matching loads, since the first entry is read without a
            // check.
            cb_Load.SelectByText(lsLoads[0].Name);

            // Loading and destination lists must be filled before UpdateDist and CalcIncome,
            // which read their selected items.
            FillLoadingPoints(((Label)cb_Load.SelectedItem).Text);
            FillDestinationPoints(((Label)cb_Load.SelectedItem).Text);

            // Handlers are attached only after the initial fill, so the first selections do not
            // fire them.
            cb_Load.ItemSelected += cb_Load_ItemSelected;
            cb_Loading.ItemSelected += cb_Loading_ItemSelected;
            cb_Dest.ItemSelected += cb_Dest_ItemSelected;
            btn_Accept.Clicked += btn_Accept_Clicked;

            // Initial calcs
            UpdateDist();
            // Must follow UpdateDist because it reads fDistDeliv, which UpdateDist sets.
            CalcIncome();

            // check if window is visible ... if window is closed (X button) remove blip
            GameFiber.StartNew(delegate
            {
                // Polls every frame until the window is hidden, so closing with the X button still
                // clears the blip and unlocks the minimap.
                while (true)
                {
                    if (!Window.IsVisible)
                    {
                        RemoveMinimapPreview();
                        break;
                    }
                    GameFiber.Yield();
                }
            });
        }

        #region blip functions

        /// <summary>
        /// Only one preview blip exists at a time: label 1 in orange marks a loading spot, label 2
        /// in green a destination.
        /// </summary>
        private void UpdateMinimapBlip(Vector3 pos, bool IsDest = false)
        {
            // delete old blip
            if (blipMinimap != null && blipMinimap.Exists()) { blipMinimap.Delete(); blipMinimap = null; }
            // create new blip
            blipMinimap = new Blip(pos);
            if (IsDest)
            {
                blipMinimap.Color = Color.Green;
                blipMinimap.NumberLabel = 2;
            }
            else { blipMinimap.Color = Color.Orange; blipMinimap.NumberLabel = 1; }
            // lock minimap X/Y position and angle to 0 degrees
            Game.LockMinimapPosition(pos);
            Game.LockMinimapAngle(0);
            // flash minimap for visibility
            NativeFunction.Natives.FlashMinimapDisplay();
        }

        /// <summary>
        /// Unlocks the minimap even when no blip exists, so it is safe to call twice, as Accept and
        /// the polling fiber both do.
        /// </summary>
        public void RemoveMinimapPreview()
        {
            if (blipMinimap != null && blipMinimap.Exists()) { blipMinimap.Delete(); }
            Game.UnlockMinimapPosition();
            Game.UnlockMinimapAngle();
        }

        #endregion

        #region event handlers

        private void cb_Dest_ItemSelected(Base sender, ItemSelectedEventArgs arguments)
        {
            // Calc dist to loading and dist to destination
            UpdateDist();
            // Get spawn point of destination (blip)
            Business b = (Business)cb_Dest.SelectedItem.UserData;
            UpdateMinimapBlip(b.TrailerLoc.Position, true);
            // Calc income
            CalcIncome();
        }

        private void cb_Loading_ItemSelected(Base sender, ItemSelectedEventArgs arguments)
        {
            // Calc dist to loading and dist to destination
            UpdateDist();
            // Get spawn point of loading spot (blip)
            Business b = (Business)cb_Loading.SelectedItem.UserData;
            UpdateMinimapBlip(b.TrailerLoc.Position);
            // Calc income
            CalcIncome();
        }

        private void btn_Accept_Clicked(Base sender, ClickedEventArgs arguments)
        {
            // Init new delivery and create job / waypoints etc
            EntryPoint.CGamePlay.CurrentDelivery = null; // force new job asignment (remove memory left of previous job)
            // Uses the three current selections; the trailer load type is fixed here.
            EntryPoint.CGamePlay.CurrentDelivery = new DeliveryManager((Load)cb_Load.SelectedItem.UserData, ((Business)cb_Loading.SelectedItem.UserData), ((Business)cb_Dest.SelectedItem.UserData), LoadType.Trailer);

            // cleanup
            RemoveMinimapPreview();
            Window.Close();
        }

        /// <summary>
        /// Refilling the site lists selects their first entries, whose handlers also refresh the
        /// income for the new load.
        /// </summary>
        private void cb_Load_ItemSelected(Base sender, ItemSelectedEventArgs arguments)
        {
            // reload ldg,dest points based on load
            FillLoadingPoints(((Label)cb_Load.SelectedItem).Text);
            FillDestinationPoints(((Label)cb_Load.SelectedItem).Text);
            // Calc dist to loading and dist to destination
            UpdateDist();
        }

        #endregion

        #region calc stuff

        /// <summary>
        /// Pay is delivery distance in km times the load's price per km, truncated. Example: 12500
        /// m at 3 per km gives 12.5 * 3 = 37.5, shown as "$37".
        /// </summary>
        private void CalcIncome()
        {
            Load l = (Load)cb_Load.SelectedItem.UserData;
            lb_Income_e.Text = "$" + (int)(fDistDeliv / 1000 * l.PriceForKM);
        }

        #endregion

        #region list selection stuff

        private void FillLoadingPoints(string Load)
        {
            cb_Loading.DeleteAll();
            foreach (Business b in Businesses.GetLoadProducers(Load))
            {
                cb_Loading.AddItem(b.Name, b.Name, b);
            }
            // Throws on a load with no producers; the producer list is fetched a second time here.
            cb_Loading.SelectByText(Businesses.GetLoadProducers(Load)[0].Name);
        }

        private void FillDestinationPoints(string Load)
        {
            cb_Dest.DeleteAll();
            foreach (Business b in Businesses.GetLoadAcceptors(Load))
            {
                cb_Dest.AddItem(b.Name, b.Name, b);
            }
            // Throws on a load with no acceptors.
            cb_Dest.SelectByText(Businesses.GetLoadAcceptors(Load)[0].Name);
        }

        private void UpdateDist()
        {
            // First lets calc the distance
            Vector3 cPedPos = Game.LocalPlayer.Character.Position;
            // Distances are road travel distances in metres, converted to km and rounded to two
            // places: 1234.5 m shows as 1.23.
            Vector3 cLoadPos = ((Business)cb_Loading.SelectedItem.UserData).TrailerLoc.Position;
            float fDist = NativeFunction.CallByName<float>("CALCULATE_TRAVEL_DISTANCE_BETWEEN_POINTS", cPedPos.X, cPedPos.Y, cPedPos.Z, cLoadPos.X, cLoadPos.Y, cLoadPos.Z);
            // calculate distance from player to loading spot
            lb_DistLd_e.Text = "" + System.Math.Round(fDist / 1000, 2);
            // calculate distance of delivery
            Business bDest = (Business)cb_Dest.SelectedItem.UserData;
            Vector3 cDestPos = bDest.TrailerLoc.Position;
            // Delivery distance runs from the loading spot, not from the player, and is kept for
            // CalcIncome.
            fDistDeliv = NativeFunction.CallByName<float>("CALCULATE_TRAVEL_DISTANCE_BETWEEN_POINTS", cLoadPos.X, cLoadPos.Y, cLoadPos.Z, cDestPos.X, cDestPos.Y, cDestPos.Z);
            lb_DistDeliv_e.Text = "" + System.Math.Round(fDistDeliv / 1000, 2);
        }

        #endregion
    }
}
