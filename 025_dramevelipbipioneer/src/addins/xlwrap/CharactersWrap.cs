/*
 * Wraps an Excel Characters object, a span of text in a cell, and exposes the raw object and its
 * font through the session's office accessor. The font comes back as a new FontWrap on every read.
 */
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  public class CharactersWrap : ICharacters
  {
    private Microsoft.Office.Interop.Excel.Characters mXlChars;

    public CharactersWrap(Microsoft.Office.Interop.Excel.Characters iChars)
    {
      mXlChars = iChars;
    }

    /// <summary>
    /// Returns the same interop object the wrapper was built with.
    /// </summary>
    public Microsoft.Office.Interop.Excel.Characters XlChars
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlChars;
        });
      }
    }

    public IFont Font
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return new FontWrap(mXlChars.Font);
        });
      }
    }

    #region helpers
    private CrOfficeAccessor GetOfficeAccessor()
    {
      return CrSession.Instance.OfficeAccessor;
    }
    #endregion
  }
}
