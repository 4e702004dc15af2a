using System;

namespace enRAGEd_Trucking
{
    /// <summary>
    /// Name, Skin, CompanyID, Score and DistanceDriven have private setters, so XmlSerializer skips
    /// them. They are set only through the constructor or AddDrivenDistance.
    /// </summary>
    [Serializable]
    public class Trucker
    {
        /// <summary>
        ///     Name of the trucker
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Skin of the trucker
        /// </summary>
        public string Skin { get; private set; }


        /// <summary>
        ///     Company ID
        /// </summary>
        public string CompanyID { get; private set; }

        /// <summary>
        ///     Trucker score
        /// </summary>
        public int Score { get; private set; }


        /// <summary>
        ///     Distance that the player has driven
        /// </summary>
        public float DistanceDriven { get; private set; }

        /// <summary>
        ///     Determine whether SpeedoMeters "kph" and chars are being shown, or miles and all that
        /// </summary>
        public bool UseMilesInsteadOfKms { get; set; }

        /// <summary>
        ///     Create a new trucker
        /// </summary>
        /// <param name="Name">Name of the player</param>
        /// <param name="Skin">Skin of the player</param>
        /// <param name="CompanyID">Company ID it belongs to</param>
        /// <param name="Score">Score of the trucker</param>
        public Trucker(string Name, string Skin, string CompanyID, int Score) {
            this.Name = Name;
            this.Skin = Skin;
            this.CompanyID = CompanyID;
            this.Score = Score;
        }

        /// <summary>
        /// Leaves the strings null and Score and DistanceDriven at 0.
        /// </summary>
        public Trucker() { }

        private bool SaveNewTrucker(string Name, string Skin, string CompanyID) {
            return false;
        }

        private bool SaveThisTrucker() {
            return false;
        }

        private bool LoadExistingTrucker(string Name) {
            return false;
        }

        /// <summary>
        /// Adds with no bound or sign check, so a negative value lowers the total.
        /// </summary>
        public void AddDrivenDistance(float DistanceToAdd) {
            this.DistanceDriven += DistanceToAdd;
        }

        ~Trucker() {
        }
    }
}
