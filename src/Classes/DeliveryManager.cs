/*
 * Runs one delivery as a state machine on a game fiber that the constructor starts. InitLoad marks
 * the loading point. LoadConditions waits for a trailer-pulling truck with its trailer near that
 * point, and Load waits for the load key and records baselines. Drive marks the destination once,
 * and Unload tracks damage until the trailer is at the destination and the key is pressed. Pay
 * comes from the distance driven and is zeroed at the damage limit. Cancelling or unloading sets
 * Off and clears CurrentDelivery.
 */
using System;
using Rage;
using System.Drawing;
using Rage.Native;

namespace enRAGEd_Trucking.Classes
{
    public class DeliveryManager
    {
        private enum EState { Load = 0, Drive, Unload, InitLoad, Off, LoadConditions }

        private string sLoadName, sDestinationName;
        private Load lLoad;
        private LoadType ltLoadType;
        private EState state = EState.InitLoad;

        /// <summary>
        /// Radius in world units within which the trailer, or the player for warnings, counts as at
        /// a point; both the loading and the destination checks use it.
        /// </summary>
        private readonly float DIST_TO_POINT = 5f;
        private SpawnPoint spLoadingPoints, spDestPoints;

        private Blip blipLoading;
        private Blip blipDest;

        private uint handleCheckLoad;
        private uint handleCheckDest;

        /// <summary>
        /// fIncome starts as an estimate from route distance and is replaced at unload by a figure
        /// from the distance actually driven.
        /// </summary>
        private float fIncome, fDistance;

        /// <summary>
        /// Driven-distance readings taken at loading and at unloading, both divided by 1000; their
        /// difference is the paid distance.
        /// </summary>
        private float fDistInit, fDistEnd;

        private Vehicle vTrailer, vTruck;

        private int iPrevTruckHealth, iPrevTruckEnH, iPrevTruckFuelTH, iPrevTrailerHealth;

        /// <summary>
        /// Accumulated load damage as a percentage, capped at 100 by CalcDamage and compared with
        /// the load's MaxDamage at unload.
        /// </summary>
        private int iLoadPercentDamage;

        GameFiber gfProcess;

        public string LoadName
        {
            get
            {
                return this.sLoadName;
            }
        }

        /// <summary>
        /// Uses the trailer locations of both businesses as the loading and destination points,
        /// estimates the income and starts Process on a new fiber, so the delivery begins as soon
        /// as the object is built.
        /// </summary>
        public DeliveryManager(Load Load, Business Loading, Business Dest, LoadType Type)
        {
            sLoadName = Load.Name;

            spLoadingPoints = Loading.TrailerLoc;
            spDestPoints = Dest.TrailerLoc;
            sDestinationName = Dest.Name;

            lLoad = Load;
            ltLoadType = Type;

            //Calculating distance between dest. and loading points
            Vector3 v_sPos = Loading.TrailerLoc.Position;
            Vector3 v_dPos = Dest.TrailerLoc.Position;

            // Path nodes are kept in memory only for the duration of the travel-distance call.
            World.KeepAllPathNodesInMemory = true;
            fDistance = NativeFunction.CallByName<float>("CALCULATE_TRAVEL_DISTANCE_BETWEEN_POINTS", v_sPos.X, v_sPos.Y, v_sPos.Z, v_dPos.X, v_dPos.Y, v_dPos.Z);
            World.KeepAllPathNodesInMemory = false;
            // Dividing by 1000 puts the figure on the per-km scale of PriceForKM: a travel
            // distance of 2500 becomes 2.5, and at 40 per km the estimate is 100.
            fDistance = fDistance / 1000;

            //Calculating income
            this.fIncome = fDistance * Load.PriceForKM;

            this.gfProcess = GameFiber.StartNew(Process);
        }

        /// <summary>
        /// LoadConditions reads the loading position again on every tick, but a blip already placed
        /// by InitLoad keeps its old spot.
        /// </summary>
        public void AddLoadingPoint(SpawnPoint spawn, LoadType type)
        {
            spLoadingPoints = spawn;
            ltLoadType = type;
        }

        /// <summary>
        /// Unload reads the destination on every tick, while the blip and checkpoint made in Drive
        /// keep the old position.
        /// </summary>
        public void AddDestination(SpawnPoint spawn, DestType type)
        {
            spDestPoints = spawn;
        }

        public void Process()
        {
            // Each pass runs one step of the current state and then yields a frame; the loop ends
            // once state is Off.
            while (state != EState.Off)
            {
                // The cancel key is checked in every state, before that state's step.
                if (Keyboard.GetControlStatus(Keyboard.EAction.CancelLoad))
                {
                    CancelDelivery();
                }

                switch (state)
                {
                    // Runs once: places a numbered orange blip with a route, plus a checkpoint
                    // whose first position sits 7 units under the point and whose second is the
                    // point itself, then moves on to LoadConditions.
                    case EState.InitLoad:
                        this.blipLoading = new Blip(spLoadingPoints.Position);
                        Color colorLoading = Color.Orange;
                        this.blipLoading.Color = colorLoading;
                        this.blipLoading.IsRouteEnabled = true;
                        this.blipLoading.NumberLabel = 1;
                        this.handleCheckLoad = NativeFunction.CallByName<uint>("CREATE_CHECKPOINT", 5,
                                    spLoadingPoints.Position.X, spLoadingPoints.Position.Y, spLoadingPoints.Position.Z - 7,
                                    spLoadingPoints.Position.X, spLoadingPoints.Position.Y, spLoadingPoints.Position.Z,
                                    10f, colorLoading.R, colorLoading.G, colorLoading.B, 100, 0);
                        this.state = EState.LoadConditions;
                        break;
                    case EState.LoadConditions:
                        if (Game.LocalPlayer.Character.IsInAnyVehicle(false))
                        {
                            // Overwritten on every tick while the player is in any vehicle, so it
                            // holds the vehicle being driven when the trailer check passes.
                            vTruck = Game.LocalPlayer.Character.CurrentVehicle;
                            // Only models that NeedTrailer accepts can move on; in any other
                            // vehicle this state just repeats.
                            if (FleetManager.NeedTrailer(Game.LocalPlayer.Character.CurrentVehicle))
                            {                                
                                if (Game.LocalPlayer.Character.CurrentVehicle.Trailer != null && Game.LocalPlayer.Character.CurrentVehicle.Trailer.Exists())
                                {
                                    // Measured from the trailer, not the cab, so the trailer
                                    // itself must be within 5 units of the loading point.
                                    if (Vector3.Distance(Game.LocalPlayer.Character.CurrentVehicle.Trailer.Position, spLoadingPoints.Position) < DIST_TO_POINT)
                                    {
                                        vTrailer = Game.LocalPlayer.Character.CurrentVehicle.Trailer;
                                        this.state = EState.Load;
                                    }
                                }
                                else
                                {
                                    if (Vector3.Distance(Game.LocalPlayer.Character.Position, spLoadingPoints.Position) < DIST_TO_POINT)
                                    {
                                        Game.DisplaySubtitle("~r~You need a trailer!", 200);
                                    }
                                }
                            }
                        }
                        break;
                    case EState.Load:
                        Game.DisplaySubtitle("You can load by pressing ~g~" + Keyboard.GetControlDescription(Keyboard.EAction.LoadUnload), 200);                        
                        if (Keyboard.GetControlStatus(Keyboard.EAction.LoadUnload))
                        {
                            if (vTruck == null || !vTruck.Exists()) { this.CancelDelivery(); }
                            if (vTrailer == null || !vTrailer.Exists()) { this.CancelDelivery(); }
                            this.blipLoading.Delete();
                            NativeFunction.Natives.DeleteCheckpoint(this.handleCheckLoad);
                            // Zeroing the handle keeps CancelDelivery from deleting this
                            // checkpoint a second time.
                            this.handleCheckLoad = 0;
                            // Baseline for the paid distance, scaled by 1000 like fDistEnd so the
                            // two subtract directly.
                            fDistInit = EntryPoint.GetDrivenDist() / 1000;
                            // Snapshots truck and trailer health so CalcDamage counts only damage
                            // taken after loading.
                            iPrevTruckHealth = this.vTruck.Health;
                            iPrevTruckEnH = (int)this.vTruck.EngineHealth;
                            iPrevTruckFuelTH = (int)this.vTruck.FuelTankHealth;
                            iPrevTrailerHealth = this.vTrailer.Health;
                            iLoadPercentDamage = 0;
                            this.state = EState.Drive;
                        }
                        break;
                    // Lasts a single tick: it sets up the destination marker and help text and
                    // moves straight to Unload, so these messages appear once.
                    case EState.Drive:
                        Game.DisplayNotification("Drive to the ~g~destination point.");
                        this.blipDest = new Blip(spDestPoints.Position);
                        Color colorDestination = Color.Green;
                        this.blipDest.Color = colorDestination;
                        this.blipDest.IsRouteEnabled = true;
                        this.blipDest.NumberLabel = 2;
                        this.handleCheckDest = NativeFunction.CallByName<uint>("CREATE_CHECKPOINT", 5,
                                    spDestPoints.Position.X, spDestPoints.Position.Y, spDestPoints.Position.Z -7,
                                    spDestPoints.Position.X, spDestPoints.Position.Y, spDestPoints.Position.Z,
                                    10f, colorDestination.R, colorDestination.G, colorDestination.B, 100, 0);
                        DisplayCurrentLoadNotification();
                        Game.DisplayHelp("Load info: ~g~" + Keyboard.GetControlDescription(Keyboard.EAction.SeeLoadInfo) + "~n~~s~Cancel the delivery: ~g~" + Keyboard.GetControlDescription(Keyboard.EAction.CancelLoad), 5000);
                        this.state = EState.Unload;
                        break;

                    case EState.Unload:
                        if (Keyboard.GetControlStatus(Keyboard.EAction.SeeLoadInfo))
                        {
                            DisplayCurrentLoadNotification();
                        }

                        // Damage is sampled on every tick of this state, even while the player is
                        // on foot, because this call comes before the vehicle check.
                        CalcDamage();
                        
                        if (Keyboard.GetControlStatus(Keyboard.EAction.CancelLoad))
                        {
                            CancelDelivery();
                        }

                        // continue skips the Yield at the bottom of the loop, so each early exit
                        // here yields first to give up the frame.
                        if (!Game.LocalPlayer.Character.IsInAnyVehicle(false)) { GameFiber.Yield(); continue; }
                        if (vTruck == null || !vTruck.Exists()) { this.CancelDelivery(); }
                        if (vTrailer == null || !vTrailer.Exists()) { this.CancelDelivery(); }
                        // Only LoadType.Trailer has a position check; any other type reaches the
                        // unload prompt directly.
                        switch (ltLoadType)
                        {                            
                            case LoadType.Trailer:
                                // Compares the loaded trailer with the one now hitched to the
                                // player's vehicle; a different or missing trailer takes the else
                                // branch.
                                if (vTrailer.Equals(Game.LocalPlayer.Character.CurrentVehicle.Trailer))
                                {
                                    if (Vector3.Distance(Game.LocalPlayer.Character.CurrentVehicle.Trailer.Position, spDestPoints.Position) > DIST_TO_POINT)
                                    {
                                        GameFiber.Yield();
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (Vector3.Distance(Game.LocalPlayer.Character.Position, spDestPoints.Position) > DIST_TO_POINT)
                                    {
                                        Game.DisplaySubtitle("~r~Where's the loaded trailer?!", 3000);
                                    }
                                    GameFiber.Yield();
                                    continue;
                                }
                                break;                            
                        }
                        Game.DisplaySubtitle("You can unload by pressing ~g~" + Keyboard.GetControlDescription(Keyboard.EAction.LoadUnload), 200);                                                
                        if (Keyboard.GetControlStatus(Keyboard.EAction.LoadUnload))
                        {
                            fDistEnd = EntryPoint.GetDrivenDist() / 1000;
                            float fDistDriven = fDistEnd - fDistInit;

                            // Pays on the distance driven, not the estimate: readings of 12 at
                            // loading and 20.5 now give 8.5, and at 40 per km that is 340.
                            fIncome = fDistDriven * this.lLoad.PriceForKM;

                            // Reaching MaxDamage exactly already voids the whole payment; the int
                            // cast then truncates, so 340.9 pays 340.
                            if (iLoadPercentDamage >= this.lLoad.MaxDamage) { this.fIncome = 0; }
                            int iFinalIncome = (int)this.fIncome;

                            Game.DisplayNotification("You delivered the load!~n~Income: ~g~$" + iFinalIncome.ToString().Replace(",",".") + "~n~~s~Driven distance: ~g~" + Math.Round(fDistDriven, 2).ToString().Replace(",", ".") + "km");
                            
                            EntryPoint.AddCash(iFinalIncome);                            

                            blipDest.Delete();

                            NativeFunction.Natives.DeleteCheckpoint(this.handleCheckDest);
                            
                            // With state set to Off just below, the loop ends after this pass and
                            // Process returns, ending the fiber.
                            EntryPoint.CGamePlay.CurrentDelivery = null;

                            state = EState.Off;
                        } 
                        break;
                }
            GameFiber.Yield();
            }
        }

        /// <summary>
        /// Adds the damage taken since the previous call. Drops in truck body, engine and fuel-tank
        /// health are summed, scaled as a share of MaxHealth times 300 and weighted 0.4 by
        /// Fragileness. Drops in trailer body health are scaled times 100 and weighted 0.6. Rises
        /// in health add nothing.
        /// </summary>
        private void CalcDamage()
        {
            // A single call can push damage past 100; the next call clamps it and stops adding.
            if (iLoadPercentDamage >= 100) {
                if (iLoadPercentDamage > 100) { iLoadPercentDamage = 100; }
                return; 
            }
            
            int iDifferenceTruckHealth = 0;
            int iDifferenceTrailerHealth = 0;

            int iDifferenceTruckToError = 0;
            int iDifferenceTrailerToError = 0;

            if (vTruck != null && vTruck.Exists())
            {
                if (iPrevTruckHealth > this.vTruck.Health) { iDifferenceTruckHealth = iPrevTruckHealth - this.vTruck.Health; }
                if (iPrevTruckEnH > this.vTruck.EngineHealth) { iDifferenceTruckHealth += (int)(iPrevTruckEnH - this.vTruck.EngineHealth); }
                if (iPrevTruckFuelTH > this.vTruck.FuelTankHealth) { iDifferenceTruckHealth += (int)(iPrevTruckFuelTH - this.vTruck.FuelTankHealth); }

                if (iDifferenceTruckHealth > 0)
                {
                    // Example: a 50-point truck drop with MaxHealth 1000 gives 50/1000*300 = 15,
                    // and with Fragileness 1 adds 15*0.4 = 6. Each int cast truncates, so a
                    // 1-point drop (0.3) adds nothing.
                    iDifferenceTruckToError = (int)(((float)iDifferenceTruckHealth / (float)this.vTruck.MaxHealth) * 3 * 100);//error is ~3 times more for truck than for a trailer.
                    iLoadPercentDamage += (int)(iDifferenceTruckToError * 0.4f * lLoad.Fragileness);
                }
            }

            if (vTrailer != null && vTrailer.Exists())
            {
                if (iPrevTrailerHealth > this.vTrailer.Health) { iDifferenceTrailerHealth = iPrevTrailerHealth - this.vTrailer.Health; }

                if (iDifferenceTrailerHealth > 0)
                {
                    iDifferenceTrailerToError = (int)(((float)iDifferenceTrailerHealth / (float)this.vTrailer.MaxHealth) * 100);
                    iLoadPercentDamage += (int)(iDifferenceTrailerToError * 0.6f * lLoad.Fragileness);
                }

                // Baselines move to the current health after each call so every drop is counted
                // once; the truck's are reset below, after the trailer's.
                iPrevTrailerHealth = this.vTrailer.Health;
            }
            if (vTruck != null && vTruck.Exists())
            {
                iPrevTruckHealth = this.vTruck.Health;
                iPrevTruckEnH = (int)this.vTruck.EngineHealth;
                iPrevTruckFuelTH = (int)this.vTruck.FuelTankHealth;
            }
        }

        private void DisplayCurrentLoadNotification()
        {
            Game.DisplayNotification("Load: ~y~" + sLoadName + "~n~~s~Destination: ~g~" + sDestinationName + "~n~~s~Damage: ~r~" + iLoadPercentDamage + "%");
        }

        /// <summary>
        /// Ends the delivery from any state. It sets Off so Process stops looping, clears
        /// CurrentDelivery, removes whatever blips and checkpoints still exist, tells the player
        /// and aborts the fiber started in the constructor.
        /// </summary>
        public void CancelDelivery()
        {
            this.state = EState.Off;
            EntryPoint.CGamePlay.CurrentDelivery = null;
            if (this.blipDest != null && this.blipDest.Exists()) { this.blipDest.Delete(); }
            if (this.blipLoading != null && this.blipLoading.Exists()) { this.blipLoading.Delete(); }
            // Zero means no checkpoint is left, so there is nothing to delete.
            if (this.handleCheckLoad != 0) { NativeFunction.Natives.DeleteCheckpoint(this.handleCheckLoad); }
            if (this.handleCheckDest != 0) { NativeFunction.Natives.DeleteCheckpoint(this.handleCheckDest); }
            Game.DisplayNotification("~r~Your delivery has been cancelled!");
            this.gfProcess.Abort();
        }
    }
}
