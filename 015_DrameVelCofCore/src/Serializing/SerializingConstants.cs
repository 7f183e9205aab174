/*
 * XML namespace strings that tag custom XML parts. The Excel one is the default namespace for
 * ExcelCustomXmlPersistence, and the PowerPoint one is used by PptCustomXmlPersistence.
 */
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Serializing
{
  public class SerializingConstants
  {
    public const string COF_XML_EXCEL_APPLICATION_NAMESPACE = "http://www.sap.com/cof/excel/application";
    public const string COF_XML_EXCEL_WORKBOOK_CONFIGURATION_NAMESPACE = "http://www.sap.com/cof/excel/workbook/configuration";
    public const string COF_XML_PPT_APPLICATION_NAMESPACE = "http://www.sap.com/cof/powerpoint/application";

  }
}
