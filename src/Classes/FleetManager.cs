/*
 * Enforces which vehicles the player may drive for the company. The constructor starts a fiber
 * that polls the player's vehicle each frame. When the player enters a model listed in models, it
 * checks that the vehicle is a current company truck and that the trucker's Score meets the
 * model's threshold, and otherwise makes the player leave; unlisted vehicles are allowed with a
 * notice. The static helpers match game vehicles against EntryPoint.CGamePlay.CurrentCompany,
 * which must be set before they run.
 */
using Rage;
using System.Collections.Generic;
using System.Linq;

namespace enRAGEd_Trucking.Classes
{
    public class FleetManager
    {
        public const int SCORE_TO_DRIVE_MULE = 0;
        public const int SCORE_TO_DRIVE_BENSON = 20;
        public const int SCORE_TO_DRIVE_POUNDER = 30;
        public const int SCORE_TO_DRIVE_HAULER = 50;
        public const int SCORE_TO_DRIVE_PHANTOM = 0;
        public const int SCORE_TO_DRIVE_PACKER = 100;

        private enum EStatus { InVeh = 0, OutVeh, }
        private EStatus status;

        private Trucker CurrentTrucker;

        /// <summary>
        /// Score needed for each model. A trucker may drive when Score is not below it, so Score 20
        /// unlocks BENSON. MULE, MULE2 and PHANTOM need 0 and PACKER needs 100.
        /// </summary>
        static Dictionary<string, int> models = new Dictionary<string, int>()
        {
            {"MULE", SCORE_TO_DRIVE_MULE },
            {"MULE2", SCORE_TO_DRIVE_MULE },
            {"BENSON", SCORE_TO_DRIVE_BENSON },
            {"POUNDER", SCORE_TO_DRIVE_POUNDER},
            {"HAULER", SCORE_TO_DRIVE_HAULER},
            {"PHANTOM", SCORE_TO_DRIVE_PHANTOM },
            {"PACKER", SCORE_TO_DRIVE_PACKER },
        };

        public FleetManager(Trucker CTrucker)
        {
            CurrentTrucker = CTrucker;
            status = EStatus.OutVeh;
            GameFiber.StartNew(Process_CheckForCurrentVeh);
        }

        public static Trailer GetAttachedTrailer(Vehicle Truck)
        {
            List<Trailer> trailers = EntryPoint.CGamePlay.CurrentCompany.CompanyTrailers.ToList();
            // Matches by game instance; returns null when the hitched trailer is none of the
            // company's.
            return trailers.Find(tr => tr.Instance == Truck.Trailer);
        }

        public static Truck GetCurrentTruck()
        {
            Truck CurrentTruck = null;
            if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists())
            {
                List<Truck> Trucks = EntryPoint.CGamePlay.CurrentCompany.CompanyTrucks.ToList();
                // Null when the player is on foot or in a vehicle that is no company truck's
                // current instance.
                CurrentTruck = Trucks.Find(t => t.CurrentInstance == Game.LocalPlayer.Character.CurrentVehicle);
            }
            return CurrentTruck;
        }

        public bool IsACompanyTruck(Rage.Vehicle Veh)
        {
            bool IsACompanyTruck = false;
            // Trucks with no current instance are skipped.
            foreach (enRAGEd_Trucking.Classes.Truck t in EntryPoint.CGamePlay.CurrentCompany.CompanyTrucks)
            {
                if (t.CurrentInstance != null)
                {
                    if (t.CurrentInstance == Veh)
                    {
                        IsACompanyTruck = true;
                        break;
                    }
                }
            }
            return IsACompanyTruck;
        }

        public bool IsACompanyTrailer(Rage.Vehicle Veh)
        {
            return EntryPoint.CGamePlay.CurrentCompany.CompanyTrailers.Any(t => t.Instance != null && t.Instance == Veh);
        }

        /// <summary>
        /// True only for PHANTOM, PACKER and HAULER; DeliveryManager waits for a hitched trailer
        /// only with these.
        /// </summary>
        public static bool NeedTrailer(Vehicle veh)
        {
            if ((veh.Model.Name == "PHANTOM") || (veh.Model.Name == "PACKER") || (veh.Model.Name == "HAULER"))
            {
                return true;
            }
            return false;
        }

        public void Process_CheckForCurrentVeh()
        {
            while (true)
            {
                // InVeh only waits for the player to be on foot; all checks run in OutVeh, once
                // per vehicle entry when the vehicle is accepted.
                switch (status)
                {
                    case EStatus.InVeh:
                        if (Game.LocalPlayer.Character.CurrentVehicle == null)
                        {
                            status = EStatus.OutVeh;
                        }
                        break;
                    case EStatus.OutVeh:
                        if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists())
                        {
                            Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
                            if (models.ContainsKey(veh.Model.Name))
                            {
                                if (IsACompanyTruck(veh))
                                {
                                    if (CurrentTrucker.Score < models[veh.Model.Name])
                                    {
                                        // Status stays OutVeh here, so while the player is still
                                        // seated the refusal and help text repeat every frame
                                        // until the exit completes.
                                        Game.LocalPlayer.Character.Tasks.LeaveVehicle(LeaveVehicleFlags.None);
                                        Game.DisplayHelp("You can't drive this vehicle yet!", 3000);
                                        break;
                                    }
                                    else
                                    {
                                        Game.DisplayHelp("You can view all available jobs in the main menu.", 3000);
                                        status = EStatus.InVeh;
                                    }
                                }
                                else
                                {
                                    Game.LocalPlayer.Character.Tasks.LeaveVehicle(LeaveVehicleFlags.None);
                                    Game.DisplayHelp("This vehicle is not owned by your company!", 3000);
                                    break;
                                }
                            }
                            else
                            {
                                // Unlisted vehicles are allowed: status becomes InVeh, so this
                                // notice shows once per entry.
                                Game.DisplayHelp("This vehicle doesn't let you to make deliveries", 3000);
                                status = EStatus.InVeh;
                            }
                        }                        
                        break;
                }
            GameFiber.Yield();
            }
        }
    }
}
