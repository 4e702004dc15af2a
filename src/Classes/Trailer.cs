using System;
using System.Xml.Serialization;

using Rage;

namespace enRAGEd_Trucking.Classes
{
	/// <summary>
	/// Serializable trailer wrapper
	/// </summary>
	[Serializable]
	public class Trailer
	{

		/// <summary>
		/// Trailer model
		/// </summary>
		public string Model { get; set; }

		/// <summary>
		/// Trailer health
		/// </summary>
		public int Health { get; set; }

		/// <summary>
		/// Spawn location
		/// </summary>
		public SpawnPoint Spawn { get; set; }

		/// <summary>
		/// Instance of the created vehicle (null if not spawned)
		/// </summary>
		[XmlIgnore]
		public Rage.Vehicle Instance { get; set; }

		/// <summary>
		/// Create a new trailer wrapper
		/// </summary>
		/// <param name="Model">Model to spawn</param>
		/// <param name="Position">Spawn point (where & how)</param>
		public Trailer(string Model, SpawnPoint Position) {
			this.Model = Model;
			this.Spawn = Position;
		}

		public Trailer() { }


		/// <summary>
		/// Create a vehicle instance of Model <see cref="Trailer.Model"/>
		/// </summary>
		public void CreateVehInstance() {

			// Each call spawns a new vehicle and overwrites Instance. VehicleStreamer only calls
			// this when no live instance exists.
			Instance = new Rage.Vehicle(new Model(Model), Spawn.Position);
			Instance.Heading = Spawn.Heading;

		}

		/// <summary>
		/// Delete created vehicle instance
		/// </summary>
		public void DeleteVehInstance() {
			// Instance keeps its reference after Delete. Exists() then returns false, which is
			// what lets CreateVehicles respawn it.
			if (Instance.Exists())
				Instance.Delete();
		}
	}
}
