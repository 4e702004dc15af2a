namespace enRAGEd_Trucking
{
    /// <summary>
    /// A struct: changing a property on a copy leaves the original unchanged, so modified values
    /// must be assigned back.
    /// </summary>
    public struct SStatus
    {
        /// <summary>
        /// (Is the company trucking job active?)
        /// </summary>
        public bool Active { get; set; }


        /// <summary>
        /// Determine whether the account (driver ID) has been picked
        /// </summary>
        public bool AccountPicked { get; set; }

        /// <summary>
        /// Determine whether the player started the trucking job
        /// One might go to the company, but not choose a job
        /// </summary>
        public bool JobActive { get; set; }
    }
}
