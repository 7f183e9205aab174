/*
 * Keeps one XML string in a PowerPoint presentation's custom XML parts under the fixed PowerPoint
 * application namespace constant. Read returns the first matching part's XML, or an empty string
 * when there is none. Write removes every part in that namespace, then adds the new string unless
 * it is null or empty. Presentation must be set, because neither method checks it for null.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Serializing
{
  public partial class PptCustomXmlPersistence : IPresentationPersistence, IApplicationPersistence {

    public static string CustomXmlNamespace = SerializingConstants.COF_XML_PPT_APPLICATION_NAMESPACE;

    public Ppt.CofPresentation Presentation { get; set; }

    public PptCustomXmlPersistence()
    {
    }

    public string Read()
    {
      string lReturn = string.Empty;

      CustomXMLParts lCustomXmlpParts = Presentation.Presentation.CustomXMLParts;

      try
      {
        if (lCustomXmlpParts == null)
        {
          return string.Empty;
        }
      }
      catch (Exception)
      {
        return string.Empty;
      }

      lCustomXmlpParts = lCustomXmlpParts.SelectByNamespace(SerializingConstants.COF_XML_PPT_APPLICATION_NAMESPACE);

      if (lCustomXmlpParts != null)
      {
        if (lCustomXmlpParts.Count > 0)
        {
          // 1-based index: this is the first part in the namespace.
          lReturn = lCustomXmlpParts[1].XML;
        }
      }

      return lReturn;
    }

    public void Write(string iXmlString)
    {
      CustomXMLParts lCustomXmlpParts = Presentation.Presentation.CustomXMLParts.SelectByNamespace(SerializingConstants.COF_XML_PPT_APPLICATION_NAMESPACE);
      // The parts are collected first so the deletions do not change the collection being
      // enumerated.
      List<CustomXMLPart> lPartList = new List<CustomXMLPart>();

      foreach (var item in lCustomXmlpParts)
      {
        lPartList.Add(item as CustomXMLPart);
      }

      foreach (CustomXMLPart lPart in lPartList)
      {
        lPart.Delete();
      }

      if (iXmlString != null && !iXmlString.Equals(string.Empty))
      {
        lCustomXmlpParts.Add(iXmlString);
      }


    }

  }
}
