/*
 * Exposes document application tags to consumers by wrapping the tags of the underlying provider
 * document application. Each operation first checks whether the provider application also
 * implements IProviderDocumentApplicationTagHandler; when it does not, listing yields an empty
 * list, selecting by name yields null, and setting a tag only stores it locally and raises the
 * change event. A selected tag is kept as a DocumentApplicationTag wrapper in
 * documentApplicationTag, and setting it pushes the wrapped provider tag down to the provider
 * before DOCUMENTS_APPLICATION_CHANGED is raised.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents{
    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTagHandler"})]
    public  class DocumentApplicationTagHandler : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTagHandler
    {
  // The currently selected tag; null until a constructor or a setDocumentTag call sets it.
  private DocumentApplicationTag documentApplicationTag;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private DocumentApplication documentApplication;

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 178, 104, 103})]
  internal  DocumentApplicationTagHandler(DocumentApplication documentApplication)
  {
    this.documentApplication = documentApplication;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 174, 105, 103})]
  internal  DocumentApplicationTagHandler(DocumentApplication documentApplication, DocumentApplicationTag documentApplicationTag) : this(documentApplication)
  {
    // Stores the tag without forwarding it to the provider or raising an event, unlike
    // setDocumentTag.
    this.documentApplicationTag = documentApplicationTag;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{36, 108, 107, 135})]
  private dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler getProviderDocumentApplicationTagHandler()
  {
    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = this.documentApplication.getProviderDocumentApplication();
    // The is check is also false for a null provider application, which then behaves like one that
    // does not support tags.
    if ((object)providerDocumentApplication is dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)
    {
      return (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler) providerDocumentApplication;
    }

    return null;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 184, 108, 108, 107, 103, 145, 112})]
  public virtual  void setDocumentTag(dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag documentTag)
  {
    // The cast requires this package's DocumentApplicationTag; any other implementation throws
    // here before anything has changed.
    this.documentApplicationTag = (dramevel.ip.bi.bics.dataaccess.consumer.impl.documents.DocumentApplicationTag) documentTag;
    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = this.documentApplication.getProviderDocumentApplication();
    if ((object)providerDocumentApplication is dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)
    {
      dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler tagHandler = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler) providerDocumentApplication;
      tagHandler.setProviderDocumentApplicationTag(((dramevel.ip.bi.bics.dataaccess.consumer.impl.documents.DocumentApplicationTag) documentTag).getProviderDocumentApplicationTag());
    }

    // Raised whether or not the provider supports tags, so listeners are told of every call.
    this.documentApplication.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_APPLICATION_CHANGED);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{3, 103, 102, 136, 103, 102, 121, 46, 168})]
  [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplicationTag;>;")]
  public virtual  java.util.List getAllDocumentApplicationTags()
  {
    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler tagHandler = this.getProviderDocumentApplicationTagHandler();
    if (tagHandler == null)
    {
      // Collections.emptyList is immutable, so callers must not add to the result.
      return java.util.Collections.emptyList();
    }

    java.util.List providerTags = tagHandler.getDocumentApplicationTags();
    // A new list of new wrappers is built on each call, so the entries are not the same objects as
    // the selected tag, and changing this list does not touch the provider.
    java.util.ArrayList tags = new java.util.ArrayList();
    java.util.Iterator iterator = providerTags.iterator();
    while (iterator.hasNext())
    {
      dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTag providerTag = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTag) iterator.next();
      ((java.util.List) tags).add((dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag) new dramevel.ip.bi.bics.dataaccess.consumer.impl.documents.DocumentApplicationTag(providerTag));
    }

    return tags;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{18, 108, 107, 103, 104, 108, 108, 167})]
  public virtual  dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag setDocumentTag(string tagName)
  {
    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = this.documentApplication.getProviderDocumentApplication();
    if ((object)providerDocumentApplication is dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)
    {
      dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler tagHandler = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler) providerDocumentApplication;
      // The provider does the lookup by name; whatever it returns for that name is what gets
      // wrapped and selected.
      dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTag providerTag = tagHandler.getProviderDocumentAppliactionTag(tagName);
      this.documentApplicationTag = new dramevel.ip.bi.bics.dataaccess.consumer.impl.documents.DocumentApplicationTag(providerTag);
      // Goes through the object overload so the provider receives the tag and the change event is
      // raised; that overload stores the same wrapper again.
      this.setDocumentTag((dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag) this.documentApplicationTag);
      return this.documentApplicationTag;
    }

    // With an unsupported provider nothing is selected and no event is raised.
    return null;
  }

  public virtual  dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag getDocumentApplicationTag()
  {
    return this.documentApplicationTag;
  }

    }
}
