namespace dramevel.ip.bi.pioneer.excel.utils
{
    /// <summary>
    /// Notification ids of the planning object properties.
    /// </summary>
    public static class CrExcelPlanningConstants
    {
        /// <summary>The filter characteristics of a planning function could not be read.</summary>
        public const int CoErrorReadFilterCharacteristics = 103062;
    }
}
