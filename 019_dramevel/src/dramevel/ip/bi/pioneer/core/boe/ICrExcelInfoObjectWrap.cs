namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// A workbook stored on the platform.
    /// </summary>
    public interface ICrExcelInfoObjectWrap : ICrDocumentInfoObjectWrap
    {
    }
}
