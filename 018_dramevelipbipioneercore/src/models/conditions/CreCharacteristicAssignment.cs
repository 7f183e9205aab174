namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    /// <summary>
    /// Explicit values 0 to 4.
    /// </summary>
    public enum CreCharacteristicAssignment
    {
        All = 0,
        DetailRows = 1,
        DetailCols = 2,
        CombinationRows = 3,
        CombinationCols = 4
    }
}
