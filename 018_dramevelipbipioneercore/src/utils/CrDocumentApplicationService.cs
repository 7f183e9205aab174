using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using System.Collections.Generic;
using System.Text;
using java.io;

namespace dramevel.ip.bi.pioneer.core.utils
{
  public class CrDocumentApplicationService
  {
#pragma warning disable 1591
    public enum MimeType
    {
      TXT,
      HTML,
      UNKNOWN
    }
#pragma warning restore 1591

    /// <summary>
    /// Indicates, whether the comment repository feature is supported by the BW system.
    /// </summary>
    /// <returns>true, if supported</returns>
    public static bool IsBwDocumentsSupported()
    {
      return (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BW);
    }

    /// <summary>
    /// Indicates, whether the comment repository feature is supported by the BW system for the given data provider.
    /// </summary>
    /// <param name="dataProvider">the data provider</param>
    /// <returns>true, if supported</returns>
    public static bool IsBwDocumentsSupported(ICrDataProvider dataProvider)
    {
      IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
      if (queryView == null)
      {
        return false;
      }
      var sysInfo = dataProvider.DataSourceInfo?.SystemInfo;
      // Cloud systems are excluded even when they also report as BW systems.
      if (!(sysInfo is IBwSystemInfo) || sysInfo is ICloudSystemInfo)
      {
        return false;
      }
      // Support means the service exists and returns at least one document application for the
      // query view.
      java.util.List list = TryGetDocumentApplicationManagerService(dataProvider)?.getDocumentApplications(queryView);
      if (list == null)
      {
        return false;
      }

      return (list.size() > 0);
    }

    /// <summary>
    /// Returns the document application manager service or null, if none (e.g. when in  offline mode).
    /// </summary>
    /// <param name="dataProvider">data provider of the document view</param>
    public static IDocumentApplicationManagerService TryGetDocumentApplicationManagerService(ICrDataProvider dataProvider)
    {
      if (dataProvider == null)
      {
        return null;
      }
      // The model application may return null, for example when offline, so callers must handle a
      // null service.
      return dataProvider.ModelApplication?.TryGetDocumentApplicationManagerService(dataProvider?.DataSourceInfo?.SystemInfo);
    }

    /// <summary>
    /// Returns with assigned document application or null.
    /// </summary>
    /// <param name="dataProvider">data provider of the document view</param>
    public static IDocumentApplication TryGetAssignedDocumentApplication(ICrDataProvider dataProvider)
    {
      IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
      if (queryView == null)
      {
        return null;
      }

      if (!queryView.supportsDocuments())
      {
        return null;
      }

      IDocumentApplicationManagerService service = TryGetDocumentApplicationManagerService(dataProvider);
      if (service == null)
      {
        return null;
      }

      if (!service.hasAssignedDocumentApplication(queryView))
      {
        return null;
      }

      return service.getAssignedDocumentApplication(queryView);
    }

    /// <summary>
    /// Retrieve all documents of the data provider's result set from the BW system.
    /// <param name="dataProvider">data provider</param>
    /// <returns>true if successful</returns>
    /// </summary>
    public static bool ReadDocumentsFromServer(ICrDataProvider dataProvider)
    {
      IDocumentApplicationManagerService service = TryGetDocumentApplicationManagerService(dataProvider);
      IDocumentApplication documentApplication = TryGetAssignedDocumentApplication(dataProvider);
      if (service == null || documentApplication == null)
      {
        return false;
      }

      // Create read list from resultset contents
      java.util.List readList = documentApplication.getRsDataCellsWithDocuments();
      // No cells with documents counts as success; the server is not called.
      if (readList.size() == 0)
      {
        return true;
      }

      // All cells are read in one call to the service.
      return service.readDocuments(readList);
    }

    public static bool GetDocumentFilters(ICrDataProvider dataProvider, out List<string> filterList)
    {
      filterList = null;
      IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
      if (queryView == null  || !queryView.supportsDocuments())
      {
        return false;
      }

      IDocumentApplication documentApplication = TryGetAssignedDocumentApplication(dataProvider);
      if (documentApplication == null)
      {
        return false;
      }

      java.util.List tagList = documentApplication.getDocumentApplicationTagHandler().getAllDocumentApplicationTags();
      if (tagList == null)
      {
        return false;
      }

      filterList = new List<string>();
      for (int i = 0; i < tagList.size(); i++)
      {
        // Entries that are not tags are skipped, so the filter list can be shorter than the tag
        // list.
        if (tagList.get(i) is IDocumentApplicationTag tag)
        {
          filterList.Add(tag.getText());
        }
      }

      return true;
    }

    public static bool SetDocumentFilter(ICrDataProvider dataProvider, string documentFilter)
    {
      IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
      if (queryView == null || !queryView.supportsDocuments())
      {
        return false;
      }

      IDocumentApplicationManagerService service = TryGetDocumentApplicationManagerService(dataProvider);
      if (service == null)
      {
        return false;
      }

      if (!service.hasAssignedDocumentApplication(queryView))
      {
        return false;
      }

      IDocumentApplicationTagHandler tagHandler = service.getAssignedDocumentApplication(queryView).getDocumentApplicationTagHandler();
      if (tagHandler == null)
      {
        CoLogger.Write( "getDocumentApplicationTagHandler returns null", CoLogger.Severity.Verbose);
        return false;
      }

      // A null result from setting the tag means the filter was not applied.
      if (tagHandler.setDocumentTag(documentFilter) != null)
      {
        return true;
      }

      CoLogger.Write( "tagHandler.setDocumentTag returns null", CoLogger.Severity.Verbose);
      return false;
    }

    public static bool GetDocumentFilter(ICrDataProvider dataProvider, out string documentFilter)
    {
      documentFilter = string.Empty;
      IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
      if (queryView == null  || !queryView.supportsDocuments())
      {
        return false;
      }

      IDocumentApplicationManagerService service = TryGetDocumentApplicationManagerService(dataProvider);
      if (service == null || !service.hasAssignedDocumentApplication(queryView))
      {
        return false;
      }

      IDocumentApplicationTagHandler tagHandler = service.getAssignedDocumentApplication(queryView).getDocumentApplicationTagHandler();
      IDocumentApplicationTag documentApplication = tagHandler?.getDocumentApplicationTag();
      if (documentApplication == null)
      {
        return false;
      }

      documentFilter = documentApplication.getText();
      return true;
    }

    /// <summary>
    /// Checks, whether the data cell can be assigned with a BW document.
    /// </summary>
    /// <param name="documentApplication">document application</param>
    /// <param name="dataCell">data cell</param>
    /// <returns>true, if BW document is supported</returns>
    public static bool SupportsDocuments(IDocumentApplication documentApplication, IRsDataCell dataCell)
    {
      if (documentApplication == null)
      {
        return false;
      }
      return documentApplication.isDocumentable(dataCell);
    }

        /// <summary>
        /// Checks, whether the data cell can be assigned with a BW document.
        /// </summary>
        /// <param name="documentApplication">document application</param>
        /// <param name="dataCell">data cell</param>
        /// <returns>true, if BW document is supported</returns>
        public static bool SupportsDocuments(IDocumentApplication documentApplication, ICrDataCell dataCell)
    {
      // Virtual cells and cells without a result set cell can never carry a document.
      return (dataCell!=null && !dataCell.IsVirtual && dataCell.RsDataCell !=null && SupportsDocuments(documentApplication, dataCell.RsDataCell));
    }
    
    /// <summary>
    /// Saves a BW document for a data cell. Any existing document is overwritten.
    /// </summary>
    /// <param name="documentApplication">document application</param>
    /// <param name="dataCell">data cell</param>
    /// <param name="text">comment text</param>
    /// <returns>document id if successful, -1 in case of error</returns>
    public static int CreateDocument(IDocumentApplication documentApplication, IRsDataCell dataCell, string text)
    {
      if (documentApplication == null || !documentApplication.addComment(dataCell,text))
      {
        return -1;
      }
      // The document id is taken from the cell's document list after the comment was added; if
      // that list has no id details the result is -1 even though saving succeeded.
      if (((IDocumentsEnabled)dataCell).getDocuments() is IBiResourceListDetails resourceListDetails)
      {
        return resourceListDetails.getDocumentId();
      }
      return -1;
    } 

    /// <summary>
    /// Get document text and BW document id from data cell.
    /// </summary>
    /// <param name="dataCell">data cell</param>
    /// <param name="text">comment text retrieved from BW</param>
    /// <param name="id">BW document id</param>
    /// <param name="mime">MIME type</param>
    /// <returns>true, if a document can is assigned to the data cell and could be read</returns>
    public static bool GetDocument(IRsDataCell dataCell, out string text, out int id, out MimeType mime)
    {
      text = string.Empty;
      id = -1;
      mime = MimeType.UNKNOWN;
      IBIResourceList documents = dataCell?.getDocuments();
      if (documents == null || documents.size() == 0)
      {
        return false;
      }
      // Only the last document in the list is read, which is treated as the current one.
      if (!ReadTextFromDocument(documents.resourceAt(documents.size() - 1),
        out text,
        out mime))
      {
        return false;
      }
      // Text and MIME type are already set when this fails, but the method still returns false and
      // the id stays -1.
      if (!(documents is IBiResourceListDetails resourceListDetails))
      {
        return false;
      }
      id = resourceListDetails.getDocumentId();
      return true;  
    }

    /// <summary>
    /// Get all document texts from data cell.
    /// </summary>
    /// <param name="dataCell">data cell</param>
    /// <param name="texts">all comment texts retrieved from BW</param>
    /// <param name="id">BW document id</param>
    /// <returns>true, if documents are assigned to the data cell</returns>
    public static bool GetDocuments(IRsDataCell dataCell, out List<string> texts, out int id)
    {
      texts = null;
      id = -1;
      IBIResourceList documents = dataCell?.getDocuments();
      if (documents == null || documents.size() == 0)
      {
        return false;
      }

      texts = new List<string>();
      // Texts are collected from the last document to the first; documents with an unknown type or
      // unreadable HTML are skipped.
      for (int i = (documents.size() - 1); i >= 0; i--)
      {
        if (ReadTextFromDocument(documents.resourceAt(i), out string text, out MimeType mime))
        {
          texts.Add(text);
        }
      }

      if (documents is IBiResourceListDetails resourceListDetails)
      {
        id = resourceListDetails.getDocumentId();
      }

      return true;
    }

        /// <summary>
        /// Returns a unique document comment id for a data cell and a document index.
        /// </summary>
        /// <param name="dataCell">data cell</param>
        /// <param name="documentId">id of document</param>
        /// <returns>unique comment document id</returns>
        public static string GetCommentId(IRsDataCell dataCell, int documentId)
    {
      // The id is built from the cell's hash code, so it is only distinct for as long as that hash
      // code stays the same.
      return dataCell.GetHashCode() + "_" + documentId;
    }

        private static string ReadStringFromStream(java.io.InputStream inputStream)
    {
      char[] tempChars = new char[1024];
      StringBuilder stringBuilder = new StringBuilder();
      int len;
      InputStreamReader reader = new InputStreamReader(inputStream);
      // The reader returns a negative count at end of stream; zero-length reads are appended and
      // the loop continues.
      while ((len = reader.read(tempChars, 0, tempChars.Length)) >= 0)
      {
        stringBuilder.Append(tempChars, 0, len);
      }
      return stringBuilder.ToString();
    }

    internal static bool ExtractPlainTextFromHtml(string html, out string text)
    {
      text = null;
      if (string.IsNullOrEmpty(html))
      {
        return false;
      }

      const string startMarker = "<!-- PLAIN_TEXT_START";
      int start = html.IndexOf(startMarker, System.StringComparison.InvariantCulture);
      if (start < 0)
      {
        return false;
      }
      // The extracted text starts right after the start marker, so any whitespace after the marker
      // is kept.
      start += startMarker.Length;

      const string endMarker = "PLAIN_TEXT_END -->";
      int end = html.IndexOf(endMarker, System.StringComparison.InvariantCulture);
      // The first end marker in the whole string is used; if it appears before the start marker,
      // extraction fails.
      if (end < start)
      {
        return false;
      }

      text = html.Substring(start, end - start);
      return true;
    }

    private static bool ReadTextFromDocument(IBIResourceListItem document, out string text, out MimeType mime)
    {
      text = null;
      mime = MimeType.UNKNOWN;
      IBIResource resource = document.getResource();

      string type = resource.getContentType();
      // Content types taken from table AICON
      switch (type)
      {
        case "TXT":
          mime = MimeType.TXT;
          break;

        case "HTM":
          mime = MimeType.HTML;
          break;
      }

      if (mime == MimeType.UNKNOWN)
      {
        CoLogger.Write(
          "Received unknown MIME type " + type + ". BW comment is ignored.", CoLogger.Severity.Warning);
        return false;
      }

      text = ReadStringFromStream(resource.getContent());
      if (mime == MimeType.TXT)
      {
        return true;
      }

      // HTML comments are only usable when they carry the plain-text marker block; the output
      // parameter is overwritten with the extracted text.
      if (ExtractPlainTextFromHtml(text, out text))
      {
        return true;
      }

        CoLogger.Write(
        "Cannot extract plain text from HTML. BW comment is ignored.", CoLogger.Severity.Warning);
      return false;
    }
  }
}
