namespace enRAGEd_Trucking.Classes {
    /// <summary>
    ///     Some nice path constants
    /// </summary>
    static class PATHS {

        /// <summary>
        ///     Path to the a config file with all businesses that are on the map
        /// </summary>
        public static readonly string BUSINESSES = @".\Plugins\enRAGEd_Trucking\Businesses\Businesses.xml";

        /// <summary>
        ///     Path to the dir with all loads
        /// </summary>
        public static readonly string LOADS = @".\Plugins\enRAGEd_Trucking\Loads\";


        /// <summary>
        ///     Path to all repair shop files
        /// </summary>
        public static readonly string REPAIRSHOPS = @".\Plugins\enRAGEd_Trucking\RepairShops\";

        /// <summary>
        ///     Path to the Keyboard settings
        /// </summary>
        public static readonly string KEYBOARD = @".\Plugins\enRAGEd_Trucking\Config\Keyboard.xml";
    }
}
