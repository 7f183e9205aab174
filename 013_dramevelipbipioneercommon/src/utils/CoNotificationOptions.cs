using System;
using System.Reflection;
using System.Xml;

using dramevel.ip.bi.pioneer.common.Logging;

using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.utils
{
  public static class CoNotificationOptions
  {
    private static XmlDocument msNotificationIDDocument;

    /// <summary>
    /// Gets the assigned Notification comment.
    /// </summary>
    /// <param name="iNotificationID">Notification ID.</param>
    /// <returns>
    /// Notification comment
    /// </returns>
    public static string getNotificationComment(int iNotificationID)
    {
      return getNotificationXMLAttributeValue(iNotificationID, "comment");
    }

    /// <summary>
    /// Gets the assigned Notification linked text key.
    /// </summary>
    /// <param name="iNotificationID">Notification ID.</param>
    /// <returns>
    /// Notification linked text key
    /// </returns>
    public static string getNotificationLinkedTextKey(int iNotificationID)
    {
      return getNotificationXMLAttributeValue(iNotificationID, "textkey");
    }

    /// <summary>
    /// Gets an Notification's XML attribute value.
    /// </summary>
    /// <param name="iNotificationID">Notification ID.</param>
    /// <param name="iAttribute">Name of the attribute.</param>
    /// <returns>
    /// attribute value
    /// </returns>
    private static string getNotificationXMLAttributeValue(int iNotificationID, string iAttribute)
    {
      string attributeValue = "";
      // Loaded lazily on first lookup.
      if (msNotificationIDDocument == null)
      {
        InitializeNotificationIDs();
      }

      // The ID is an int, so it cannot break the XPath expression; the attribute name is inserted
      // as given.
      XmlNode node = msNotificationIDDocument.SelectSingleNode("//*[@id='" + iNotificationID + "']/@" + iAttribute);
      // An unknown ID or missing attribute yields an empty string, never null.
      if (node != null)
      {
        attributeValue = node.Value;
      }

      return attributeValue;
    }

    /// <summary>
    /// Every resource whose name contains "NotificationIDs" is loaded in turn, so the last one that
    /// loads wins; a failed load logs a warning and leaves a fresh empty document.
    /// </summary>
    private static void InitializeNotificationIDs()
    {
      Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
      foreach (string resourceName in thisExe.GetManifestResourceNames())
      {
        if (resourceName.Contains("NotificationIDs"))
        {
          try
          {
            msNotificationIDDocument = new XmlDocument();
            msNotificationIDDocument.Load(thisExe.GetManifestResourceStream(resourceName));
          }
          catch (Exception errorMessage)
          {
            CoLogger.Write(resourceName + " could not be loaded.", errorMessage, CoLogger.Severity.Warning, null, false);
          }
        }
      }
    }
  }
}
