namespace DrameVel.Cof.Launcher.Officewrap.Constants
{
    /// <summary>
    /// The office program the launcher starts; the spreadsheet program is the default.
    /// </summary>
    public enum MSOfficeApplication
    {
        MSExcel = 0,
        MSPowerpoint,
        MSWinWord
    }
}
