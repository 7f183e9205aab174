namespace dramevel.ip.bi.pioneer.core.boe {
    public enum CrConnectionTypes {
        /// <summary>
        /// Numbering jumps: MsasSystem is 10, so 6 to 9 are unused, and MsasCube, HanaRelational,
        /// HanaHttpSystem and HanaCube are 11 to 14.
        /// </summary>
        Unsupported=0,//Supported for RC5: BWSystem, BWCube, BWQuery, BWQueryview, HanaSystem, MSASSystem, MSASCube // Supported for 2.2: HanaRelational
        BwSystem,
        BwCube,
        BwQuery,
        BwQueryView,
        HanaSystem,
        MsasSystem=10,
        MsasCube,
        HanaRelational,
        HanaHttpSystem,
        HanaCube,
        ConnectionToSapBW32Bit,
        ConnectionToSapBW64Bit,
        ConnectionToHanaOdbc32Bit,
        ConnectionToHanaOdbc64Bit,
        ConnectionToConnectionLayer,
        Universe,
    }
}
