/*
 * Keeps one XML string in an Excel workbook's custom XML parts under a namespace; the default is
 * the Excel application namespace. Read returns the first part in that namespace, or an empty
 * string. Write deletes every part in the namespace, then adds the new string unless it is null or
 * empty. Delete only removes the parts. Workbook must be set first: when it or its parts are null,
 * Read and Write log an error and Delete does nothing.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Serializing
{
  public partial class ExcelCustomXmlPersistence : IWorkbookPersistence, IApplicationPersistence
  {
    private string _namespace;

    public Excel.CofWorkbook Workbook { get; set; }

    public ExcelCustomXmlPersistence()
    {
      _namespace = SerializingConstants.COF_XML_EXCEL_APPLICATION_NAMESPACE;
    }

    public ExcelCustomXmlPersistence(string iNamespace)
    {
      _namespace = iNamespace;
    }

    public string Read()
    {
      string lReturn = string.Empty;

      Microsoft.Office.Core.CustomXMLParts lCustomXmlpParts = Workbook?.Workbook?.CustomXMLParts;

      try
      {
        if (lCustomXmlpParts == null)
        {
          TraceLog.Error(FrameworkLogCategory.Default, "Cannot read custom Xml as customXmlPart == null");
          return string.Empty;
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Cannot read custom Xml as accessing customXmlParts throws exception ");
        return string.Empty;
      }

      // The filtered collection replaces the full one, so later steps see only parts in this
      // namespace.
      lCustomXmlpParts = lCustomXmlpParts.SelectByNamespace(_namespace);

      if (lCustomXmlpParts != null)
      {
        if (lCustomXmlpParts.Count > 0)
        {
          // Office collections are 1-based, so index 1 is the first matching part.
          lReturn = lCustomXmlpParts[1].XML;
        }
      }

      return lReturn;
    }

    public void Write(string iXmlString)
    {
      Microsoft.Office.Core.CustomXMLParts lCustomXmlpParts = Workbook?.Workbook?.CustomXMLParts?.SelectByNamespace(_namespace);

      if (lCustomXmlpParts != null)
      {
        // Parts are copied into a list before deletion so the COM collection is not enumerated
        // while it changes.
        List<Microsoft.Office.Core.CustomXMLPart> lPartList = new List<Microsoft.Office.Core.CustomXMLPart>();

        foreach (var item in lCustomXmlpParts)
        {
          lPartList.Add(item as Microsoft.Office.Core.CustomXMLPart);
        }

        foreach (Microsoft.Office.Core.CustomXMLPart lPart in lPartList)
        {
          lPart.Delete();
        }

        // A null or empty string leaves no part behind, which has the same effect as Delete.
        if (iXmlString != null && !iXmlString.Equals(string.Empty))
        {
          lCustomXmlpParts.Add(iXmlString);
        }
      }
      else
      {
        TraceLog.Error(FrameworkLogCategory.Default, "Cannot write Xml string as customXmlPart == null");
      }
    }

    public void Delete()
    {
      Microsoft.Office.Core.CustomXMLParts lCustomXmlpParts = Workbook?.Workbook?.CustomXMLParts?.SelectByNamespace(_namespace);

      if (lCustomXmlpParts != null)
      {
        List<Microsoft.Office.Core.CustomXMLPart> lPartList = new List<Microsoft.Office.Core.CustomXMLPart>();

        foreach (var item in lCustomXmlpParts)
        {
          lPartList.Add(item as Microsoft.Office.Core.CustomXMLPart);
        }

        foreach (Microsoft.Office.Core.CustomXMLPart lPart in lPartList)
        {
          lPart.Delete();
        }
      }
    }

  }
}
