using Rage;

namespace enRAGEd_Trucking
{
    /// <summary>
    ///     A serializable spawn point (position and heading)
    /// </summary>
    public struct SpawnPoint
    {
        /// <summary>
        /// Heading to spawn with
        /// </summary>
        public float Heading;

        /// <summary>
        /// These are public fields, so XmlSerializer writes both Heading and Position.
        /// </summary>
        public Vector3 Position;

        public SpawnPoint(float Heading, Vector3 Position) {
            this.Heading = Heading;
            this.Position = Position;
        }
    }
}
