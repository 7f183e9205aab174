namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
  /// <summary>
  /// Options for copying or exporting the client profiling statistic.
  /// </summary>
  public enum CopyOptions
  {
    /// <summary>
    /// Copy to a new workbook.
    /// </summary>
    CopyToNewWorkbook = 0,

    /// <summary>
    /// Copy to the clipboard.
    /// </summary>
    CopyToClipboard = 1,

    /// <summary>
    /// Export to an XML file.
    /// </summary>
    ExportToXml = 2
  }
}
