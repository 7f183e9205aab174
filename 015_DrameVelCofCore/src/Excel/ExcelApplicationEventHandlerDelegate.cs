namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// A delegate for event handlers
    /// </summary>
    public delegate void ExcelApplicationEventHandlerDelegate();
}
