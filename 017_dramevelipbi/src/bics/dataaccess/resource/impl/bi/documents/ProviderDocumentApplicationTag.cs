/*
 * Presents one RFC structure as a document application tag. The name and the text both come from
 * the structure's TAG field, read again on every call, and no alternative name is ever offered.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents{
public class ProviderDocumentApplicationTag : java.lang.Object, IProviderDocumentApplicationTag, IObject
{
  private readonly string rfcTag = "TAG";
  private readonly IRfcStructure docRfcStructure;

  /// <summary>
  /// The structure is kept and only read later by the getters, so it has to stay readable for as
  /// long as this tag is used.
  /// </summary>
  public ProviderDocumentApplicationTag(IRfcStructure docRfcStrcuture)
  {
    this.docRfcStructure = docRfcStrcuture;
  }

  public virtual string getName()
  {
    return this.docRfcStructure.getString("TAG");
  }

  public virtual bool hasAlternativeName()
  {
    return false;
  }

  public virtual string getAlternativeName()
  {
    return (string) null;
  }

  public virtual string getText()
  {
    return this.docRfcStructure.getString("TAG");
  }
}

}
