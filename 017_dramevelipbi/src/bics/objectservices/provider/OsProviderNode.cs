/*
 * Provider-side node layer bound to an application base that is given at construction and read for
 * localization and the session anchor. Child queries funnel from getChildren() through
 * getChildren(null) into the abstract getProviderChildren. The technical name and text are both
 * derived from the node type, so the label OsNode.ToString builds shows the type, the type's name
 * and its localized text. Search and link capabilities default to unsupported: search returns null
 * and both support checks return false.
 */
#pragma warning disable 1591
namespace dramevel.ip.bi.bics.objectservices.provider
{
	using IApplicationBase = dramevel.ip.bi.@base.application.IApplicationBase;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IOsNode = dramevel.ip.bi.bics.objectservices.generic.IOsNode;
	using IOsPropertiesRawValueSupport = dramevel.ip.bi.bics.objectservices.generic.IOsPropertiesRawValueSupport;
	using OsMasterDisplayMode = dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode;
	using OsNode = dramevel.ip.bi.bics.objectservices.generic.OsNode;
	using OsNodeType = dramevel.ip.bi.bics.objectservices.generic.OsNodeType;
	using OsNodeTypeLeaf = dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf;
	using IOsSearchCriteria = dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria;
	using NodeTypeTextHelper = dramevel.ip.bi.bics.objectservices.consumer.impl.NodeTypeTextHelper;

	public abstract class OsProviderNode : OsNode, IOsProviderNode, IOsProviderSearch, ISessionBoundObject
	{

	  /// <summary>
	  /// This field is set only by the constructor and is never reassigned in this class. If it is
	  /// null, getLocalization, getSessionAnchor and the default getText throw
	  /// NullReferenceException.
	  /// </summary>
	  private dramevel.ip.bi.@base.application.IApplicationBase applicationBase;

	  public abstract dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes);

	  public abstract dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode);


	  /// <summary>
	  /// Narrows the generic child query to provider children; the IOsProviderNode array can be
	  /// returned as IOsNode[] because C# arrays of reference types are covariant.
	  /// </summary>
	  public override dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
	  {
		return getProviderChildren(leafTypes);
	  }

	  protected internal virtual dramevel.ip.bi.@base.application.IApplicationBase getApplicationBase()
	  {
		return applicationBase;
	  }

	  public OsProviderNode(dramevel.ip.bi.@base.application.IApplicationBase application)
	  {
		this.applicationBase = application;
	  }

	  /// <summary>
	  /// Gets the application specific localization service of the component.
	  /// @return The application specific localization service of the component.
	  /// </summary>
	  protected internal virtual dramevel.ip.bi.@base.service.localization.ILocalization getLocalization()
	  {
		return applicationBase.getLocalizationService();
	  }

	  /// <summary>
	  /// Passing null goes through the virtual getChildren(OsNodeType[]), which in this class
	  /// forwards to getProviderChildren(null), so a subclass overriding either method changes this
	  /// result.
	  /// </summary>
	  public override dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren()
	  {
		return this.getChildren(null);
	  }

	  public virtual bool mergeChildrenWithMasterViews()
	  {
		return false;
	  }

	  /// <summary>
	  /// Every node of the same type gets the same technical name, and through OsNode's fallbacks
	  /// the same name and id, unless a subclass overrides this.
	  /// </summary>
	  public override string getTechnicalName()
	  {
		return this.getType().getName();
	  }

	  /// <summary>
	  /// The text is the localized label of the node type. It is read through the overridable
	  /// getApplicationBase rather than the field, so a subclass can redirect the localization
	  /// source.
	  /// </summary>
	  public override string getText()
	  {
		return dramevel.ip.bi.bics.objectservices.consumer.impl.NodeTypeTextHelper.getText(this.getType(), this.getApplicationBase().getLocalizationService());
	  }

	  public override string getAlternativeName()
	  {
		return null;
	  }


	  public override string getDefaultAttributeTechnicalName()
	  {
		return null;
	  }

	  public override string getDefaultAttributeText()
	  {
		return null;
	  }

	  public virtual bool hasCreateLinkCapability()
	  {
		return false;
	  }

	  /// <summary>
	  /// By default there is no result (null), which matches both support checks returning false;
	  /// callers should check support before searching.
	  /// </summary>
	  public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult search(dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria searchCriteria)
	  {
		return null;
	  }

	  public virtual bool isAdvancedSearchSupported(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
	  {
		return false;
	  }

	  public virtual bool isSimpleSearchSupported(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
	  {
		return false;
	  }

	  public override java.util.Properties getProperties()
	  {
		return null;
	  }

	  /// <summary>
	  /// Serves ISessionBoundObject by delegating to the application base, so the node is tied to
	  /// the same session as its application.
	  /// </summary>
	  public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
	  {
		return applicationBase.getSessionAnchor();
	  }
	  }
}
