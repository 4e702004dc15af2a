using System.Windows.Forms;

using Rage;

namespace enRAGEd_Trucking.Classes
{
    /// <summary>
    /// Streams one company's trucks and trailers. It spawns them when the player comes within 180 m
    /// of PlayerSpawn and deletes them on leaving. A blip marks the area while they are not
    /// spawned.
    /// </summary>
    public class VehicleStreamer
    {
        // Number of meters
        const float DISTANCE_TO_SPAWN = 180;

        Blip blipCompany;

        /// <summary>
        /// The company that those vehicles belong to
        /// </summary>
        Company CurrentComp { get; set; }

        /// <summary>
        /// Truck status (e.g. whether they've been streamed, ...)
        /// </summary>
        EStatus status;

        bool CanExecute { get; set; } 

        /// <summary>
        /// Spawn a new streamer for <see cref="Company"/> vehs
        /// </summary>
        /// <param name="CurrentCompany"><see cref="Company"/> whose trucks we want to stream.</param>
        public VehicleStreamer(Company CurrentCompany) {
            CurrentComp = CurrentCompany;
            CanExecute = true;

            // Starting unspawned means the first pass in range creates the vehicles.
            status = EStatus.NotSpawned; // start with zero

            CreateAreaBlip();

            // The fiber starts here, so a streamer is live as soon as it is constructed.
            GameFiber.StartNew(Process);
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        public void Stop() {
            DeleteVehicles();

            if (blipCompany != null && blipCompany.Exists())
                blipCompany.Delete();

            // Fibers run cooperatively, so Process, waiting in Yield, sees this false at its next
            // loop check and exits without another spawn pass.
            CanExecute = false;
        }

        /// <summary>
        /// Deals with streaming of the vehicles.
        /// </summary>
        public void Process() {

            while (CanExecute) {

                /* Manually elect what should happen */
                switch (status) {
                    case EStatus.NotSpawned:

                        /* If we are within desired distance, create vehicle instances */
                        if (Vector3.Distance(Game.LocalPlayer.Character.Position, CurrentComp.PlayerSpawn.Position) < DISTANCE_TO_SPAWN) {

                            CreateVehicles();

                            if (blipCompany != null && blipCompany.Exists())
                                blipCompany.Delete();

                            status = EStatus.Spawned; // new status
                        }
                        break;

                    case EStatus.Spawned:

                        /* If we are NOT within desired distance, delete vehicle instances */
                        if (Vector3.Distance(Game.LocalPlayer.Character.Position, CurrentComp.PlayerSpawn.Position) > DISTANCE_TO_SPAWN) {

                            // The truck the player is driving and its attached trailer are left in
                            // the world with their references kept, so a later CreateVehicles
                            // won't duplicate them.
                            DeleteVehicles();
                            CreateAreaBlip();

                            status = EStatus.NotSpawned; // new status
                        }
                        break;
                }

                GameFiber.Yield();
            }
        }

        /// <summary>
        /// Deletes all com vehicles
        /// </summary>
        void DeleteVehicles()
        {
            foreach (var truck in CurrentComp.CompanyTrucks)
            {
                if (!IsPlayersVehicle(truck.CurrentInstance))
                    truck.DeleteVehInstance();
            }

            foreach (var trailer in CurrentComp.CompanyTrailers)
            {
                if (!IsPlayersTrailer(trailer.Instance))
                    trailer.DeleteVehInstance();
            }
        }

        /// <summary>
        /// Creates Vehicles with information from <see cref="Company.CompanyTrucks"/> and <see cref="Company.CompanyTrailers"/>.
        /// </summary>
        void CreateVehicles() {
            foreach (var truck in CurrentComp.CompanyTrucks)
            {
                // Skipping live instances is what keeps a kept truck or trailer from being spawned
                // twice.
                if (truck.CurrentInstance == null || !truck.CurrentInstance.Exists())
                    truck.CreateVehInstance();
            }


            foreach (var trailer in CurrentComp.CompanyTrailers)
            {
                if (trailer.Instance == null || !trailer.Instance.Exists())
                    trailer.CreateVehInstance();
            }
                
        }

        /// <summary>
        ///     Return if <paramref name="veh"/> belongs to the player
        /// </summary>
        /// <param name="veh">Vehicle to query</param>
        /// <returns>True if veh is current player's</returns>
        public bool IsPlayersVehicle(Vehicle veh) {
            bool b = false;

            // False when the player is on foot, so a company truck the player has just left counts
            // as not theirs.
            if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists())
                if (veh == Game.LocalPlayer.Character.CurrentVehicle)
                    b = true;

            return b;
        }

        /// <summary>
        ///     Return if <paramref name="veh"/> belongs to the player
        /// </summary>
        /// <param name="veh">Vehicle to query</param>
        /// <returns>True if veh is current player's</returns>
        public bool IsPlayersTrailer(Vehicle veh)
        {
            bool b = false;

            // A trailer counts only while it is attached to the vehicle the player is currently
            // in.
            if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists()) 
                if (Game.LocalPlayer.Character.CurrentVehicle.Trailer != null && Game.LocalPlayer.Character.CurrentVehicle.Trailer.Exists()) 
                    if (veh == Game.LocalPlayer.Character.CurrentVehicle.Trailer)
                        b = true;

            return b;
        }

        /// <summary>
        /// Creates a blip so that we know where trucks are.
        /// </summary>
        private void CreateAreaBlip() {
            // Overwrites blipCompany without deleting it. The previous blip is deleted when the
            // vehicles spawn, before this runs again.
            blipCompany = new Blip(CurrentComp.PlayerSpawn.Position);
            blipCompany.Color = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Spawn new vehicle with variables passed in
        /// </summary>
        /// <param name="model">Model to spawn</param>
        /// <param name="Pos">Vector3 to spawn it at</param>
        /// <param name="PCol">Color 1</param>
        /// <param name="SecCol">Color 2</param>
        /// <param name="Health">Vehicle health</param>
        private Vehicle SpawnWithParams(Model model, SpawnPoint Pos, int PCol, int SecCol, int Health) {
            return new Vehicle(model, Pos.Position, Pos.Heading);
        }


        private enum EStatus {
            NotSpawned,
            Spawned
        }
    }
}
