/*
 * Abstract base for object-service tree nodes. It gives default answers for most node, search and
 * raw-property methods: null for technical name, text, alternative name, path, properties and
 * attribute values, and UNKNOWN for type, icon type and hierarchy type. Name and id fall back to
 * the technical name. The search hooks return fresh empty maps and new criteria, and portal-object
 * creation throws. Subclasses must still supply children and the default attribute, and ToString
 * builds a readable label from type, name and text.
 */
#pragma warning disable 1591
namespace dramevel.ip.bi.bics.objectservices.generic
{
	using IParameterList = dramevel.ip.bi.@base.parameter.IParameterList;
	using IOsSearch = dramevel.ip.bi.bics.objectservices.search.IOsSearch;
	using IOsSearchCriteria = dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria;
	using OsSearchCriteria = dramevel.ip.bi.bics.objectservices.search.impl.OsSearchCriteria;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using List = java.util.List;
	using Map = java.util.Map;
	using HashMap = java.util.HashMap;
	using Properties = java.util.Properties;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;


	public abstract class OsNode : java.lang.Object, IOsNode, IOsSearch, IOsPropertiesRawValueSupport
	{
	  public abstract string getDefaultAttributeTechnicalName();

	  public abstract string getDefaultAttributeText();

	  /// <summary>
	  /// Subclasses supply the nodes below this one; the leafTypes array lets a caller narrow which
	  /// leaf types come back, and OsProviderNode passes null here from the parameterless overload.
	  /// </summary>
	  public abstract dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes);

	  public abstract dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren();

	  public OsNode()
	  {
	  }

	  public virtual string getTechnicalName()
	  {
		return null;
	  }
	  public virtual dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
	  {
		return OsNodeType.UNKNOWN;
	  }
	  /// <summary>
	  /// The name falls back to the technical name, so a subclass that only overrides
	  /// getTechnicalName also gets a name, an id and ToString output from it.
	  /// </summary>
	  public virtual string getName()
	  {
		return this.getTechnicalName();
	  }
	  public virtual string getText()
	  {
		return null;
	  }

	  public virtual void destroy()
	  {
		// do nothing, template implementation
	  }

	  public virtual dramevel.ip.bi.bics.objectservices.generic.OsNodeType getIconType()
	  {
		return OsNodeType.UNKNOWN;
	  }

	  public virtual dramevel.ip.bi.bics.objectservices.generic.OsNodeType getHierarchyType()
	  {
		return OsNodeType.UNKNOWN;
	  }

	  public virtual bool isFolder()
	  {
		return false;
	  }

	  /// <summary>
	  /// The id follows the same fallback as getName, so two nodes with equal technical names also
	  /// get equal ids unless a subclass overrides this.
	  /// </summary>
	  public virtual string getId()
	  {
		return this.getTechnicalName();
	  }

	  public virtual string getAlternativeName()
	  {
		return null;
	  }

	  public virtual string getNativePath()
	  {
		return null;
	  }

	  public virtual java.util.Properties getProperties()
	  {
		return null;
	  }

	  /// <summary>
	  /// Unlike getProperties, which defaults to null, raw values default to a new empty Properties
	  /// object on each call, so callers can iterate the result without a null check.
	  /// </summary>
	  public virtual java.util.Properties getPropertiesRawValues()
	  {
		return new java.util.Properties();
	  }

	  public virtual void addToHistory()
	  {
		// do nothing, template method pattern
	  }

	  public virtual object getAttributeValue(dramevel.ip.bi.bics.objectservices.generic.OsAttributeType attributeType)
	  {
		return null;
	  }

	  /// <summary>
	  /// Creation is refused by default with UnsupportedOperationException; portal objects can only
	  /// be created through subclasses that override this.
	  /// </summary>
	  public virtual bool createPortalObject(string name, dramevel.ip.bi.@base.parameter.IParameterList paramList, java.util.List childobjects)
	  {
		throw new java.lang.UnsupportedOperationException();
	  }

	  /// <summary>
	  /// Each call returns a new empty HashMap, so nothing is shared between callers or between the
	  /// union and intersection results.
	  /// </summary>
	  public virtual java.util.Map getSearchAttributesUnion()
	  {
		return new java.util.HashMap();
	  }

	  public virtual java.util.Map getSearchAttributesIntersection()
	  {
		return new java.util.HashMap();
	  }

	  /// <summary>
	  /// Each call returns a new OsSearchCriteria instance.
	  /// </summary>
	  public virtual dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria createSearchCriteria()
	  {
		return new dramevel.ip.bi.bics.objectservices.search.impl.OsSearchCriteria();
	  }

	  /// <summary>
	  /// The label is built from virtual getters, so it reflects subclass overrides. For example, a
	  /// type printing as T, name "a" and text "b" gives T: a ("b"), while a text equal to "a"
	  /// gives only T: a.
	  /// </summary>
	  public override string ToString()
	  {
		dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.generic.OsNode).TypeHandle));
		builder.append(this.getType().ToString());
		builder.append(": ");
		builder.append(this.getName());
		// The quoted text is appended only when it is non-null and differs from the name, so a
		// null text or a text that repeats the name adds nothing.
		if (this.getText() != null && !this.getText().Equals(this.getName()))
		{
		  builder.append(" (\"");
		  builder.append(this.getText());
		  builder.append("\")");
		}
		// The builder comes from BiStringBuilderFactory.getNextAvailable, and resolveAndRelease
		// yields the result string; the builder is not touched after that call.
		return builder.resolveAndRelease();
	  }
	}

}
