namespace DrameVel.Cof.Interfaces.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Wraps an interop range, so plugin event handlers receive ICofRange rather than the COM
    /// object.
    /// </summary>
    public interface ICofRange
    {
        // Implemented as internal to avoid leaking COM types to CoF.Interfaces
        Excel.Range Range { get; }
    }
}
