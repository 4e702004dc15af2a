using System;

using Rage;
using Rage.Native;

using enRAGEd_Trucking.Classes;

[assembly: Rage.Attributes.Plugin("enRAGEd Trucking")]

namespace enRAGEd_Trucking
{
    /// <summary>
    ///     The plugin's start: the hook runs <see cref="Main"/> in a game fiber and calls <see cref="OnUnload"/> when it unloads the plugin
    /// </summary>
    public static class EntryPoint
    {
        /// <summary>
        ///     The live session state
        /// </summary>
        public static CurrentGameplay CGamePlay { get; private set; }

        static VehicleStreamer streamer;

        public static void Main()
        {
            Keyboard.LoadConfig();
            Businesses.Load();
            Loads.Load();
            Companies.Load();

            CGamePlay = new CurrentGameplay();
            CGamePlay.CurrentCompany = Companies.GetCompanies()[0];
            CGamePlay.CurrentTrucker = new Trucker(Game.LocalPlayer.Name, Game.LocalPlayer.Character.Model.Name, CGamePlay.CurrentCompany.Name, 0);

            streamer = new VehicleStreamer(CGamePlay.CurrentCompany);
            new FleetManager(CGamePlay.CurrentTrucker);
            RepairShops.Start();

            Vehicle vLastVeh = null;
            Vector3 vLastPos = new Vector3();
            while (true)
            {
                // Only what the same vehicle moved since the last frame counts as driven.
                Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
                if (veh.Exists())
                {
                    if (veh == vLastVeh)
                        CGamePlay.CurrentTrucker.AddDrivenDistance(Vector3.Distance(vLastPos, veh.Position));
                    vLastPos = veh.Position;
                }
                vLastVeh = veh;

                if (Keyboard.GetControlStatus(Keyboard.EAction.MainMenu))
                    OpenMainMenu();

                GameFiber.Yield();
            }
        }

        /// <summary>
        ///     Open <see cref="UI.PickLoad"/> when what it needs holds; otherwise say what is missing
        /// </summary>
        static void OpenMainMenu()
        {
            Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
            CGamePlay.CurrentTruck = FleetManager.GetCurrentTruck();

            if (CGamePlay.CurrentDelivery != null)
                Game.DisplayHelp("Finish or cancel your delivery first.", 3000);
            else if (CGamePlay.CurrentTruck == null)
                Game.DisplayHelp("You need one of your company's trucks.", 3000);
            else if (veh.Trailer == null || !veh.Trailer.Exists())
                Game.DisplayHelp("You need a trailer.", 3000);
            else if (Loads.GetByTrailer(veh.Trailer.Model.Name).Count == 0)
                Game.DisplayHelp("There are no loads for this trailer.", 3000);
            else
            {
                CGamePlay.CurrentTrailer = FleetManager.GetAttachedTrailer(veh);
                new UI.PickLoad().Show();
            }
        }

        /// <summary>
        ///     Distance the trucker has driven, in metres
        /// </summary>
        public static float GetDrivenDist()
        {
            return CGamePlay.CurrentTrucker.DistanceDriven;
        }

        /// <summary>
        ///     Change the player's money, which the game keeps in the character's TOTAL_CASH stat
        /// </summary>
        /// <param name="Cash">Amount to add; negative to charge</param>
        public static void AddCash(int Cash)
        {
            // Michael, Franklin and Trevor keep their money in SP0, SP1 and SP2.
            int iCharacter = Array.IndexOf(new[] { "PLAYER_ZERO", "PLAYER_ONE", "PLAYER_TWO" }, Game.LocalPlayer.Character.Model.Name.ToUpper());
            uint hash = NativeFunction.CallByName<uint>("GET_HASH_KEY", "SP" + iCharacter + "_TOTAL_CASH");
            int iCash;
            NativeFunction.Natives.StatGetInt(hash, out iCash, -1);
            NativeFunction.Natives.StatSetInt(hash, iCash + Cash, true);
        }

        /// <summary>
        ///     Stop what <see cref="Main"/> started
        /// </summary>
        public static void OnUnload(bool isTerminating)
        {
            if (CGamePlay.CurrentDelivery != null)
                CGamePlay.CurrentDelivery.CancelDelivery();
            streamer.Stop();
            RepairShops.Stop();
        }
    }
}
