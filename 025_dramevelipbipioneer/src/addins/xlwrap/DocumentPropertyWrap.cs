/*
 * Wraps an Excel document property behind the add-in's IDocumentProperty. Every member reads or
 * writes the wrapped COM object directly, without going through the office accessor.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  using System;
  using dramevel.ip.bi.pioneer.core.logging;
  
  public class DocumentPropertyWrap : dramevel.ip.bi.pioneer.excel.xl.IDocumentProperty {
    private DocumentProperty mDocumentProperty;

    public DocumentPropertyWrap(DocumentProperty iDocumentProperty) {
      mDocumentProperty = iDocumentProperty;
    }

    /// <summary>
    /// Two wrappers are equal only when their wrapped properties compare equal. Null or any other
    /// type gives false. GetHashCode uses the same wrapped object, so the two stay consistent.
    /// </summary>
    public override bool Equals(object iFriend) {
      if(iFriend is DocumentPropertyWrap) {
        DocumentPropertyWrap wFriend = (DocumentPropertyWrap)iFriend;
        return mDocumentProperty.Equals(wFriend.mDocumentProperty);
      }
      return false;
    }

    public override int GetHashCode() {
      return mDocumentProperty.GetHashCode();
    }

    public void Delete() {
      mDocumentProperty.Delete();
    }

    public string Name {
      get { return mDocumentProperty.Name; }
    }

    public object Value {
      get { return mDocumentProperty.Value; }
      set { mDocumentProperty.Value = value; }
    }
  }
}
