/*
 * Fixes three formula length limits once, in the constructor, from the workbook's FileFormat, and
 * exposes them as read-only properties. FileFormat 56 gets 1024, 30 and 255; any other format, or
 * a missing workbook, gets 8192, 255 and 255.
 */
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils
{
  public class EaExcelLimits
  {
    private int mFormulaMaxContentLength;
    /// <summary>
    /// Holds 30 or 255, the argument counts named in the branch comments below.
    /// </summary>
    private int mFormulaMaxArgumentLength;
    /// <summary>
    /// Set to 255 in both branches, so it does not depend on the file format.
    /// </summary>
    private int mFormulaArgumentMaxLength;
    private EaModelWbApplication mWbModel;

    public int FormulaArgumentMaxLength
    {
      get { return this.mFormulaArgumentMaxLength; }
    }

    public int FormulaMaxArgumentLength
    {
      get { return this.mFormulaMaxArgumentLength; }
    }

    public int FormulaMaxContentLength
    {
      get { return this.mFormulaMaxContentLength; }
    }

    public EaExcelLimits(EaModelWbApplication iWbModel)
    {
      this.mWbModel = iWbModel;

      // A null Workbook makes the ?. expression null, which does not equal 56, so that case takes
      // the else branch.
      if (mWbModel.Workbook?.FileFormat == 56)
      {
        //1024 characters, 30 arguments (checked with Excel 2010)
        this.mFormulaMaxContentLength = 1024;
        this.mFormulaMaxArgumentLength = 30;
        this.mFormulaArgumentMaxLength = 255;
      }
      else
      {
        //8192 characters, 255 arguments checked with Excel 2003 and Excel 2007
        this.mFormulaMaxContentLength = 8192;
        this.mFormulaMaxArgumentLength = 255;
        this.mFormulaArgumentMaxLength = 255;
      }
    }

  }
}
