/*
 * Holds a catalogue of named attribute types for object-service items, each pairing a constant
 * name string with the Class of its expected value. The static constructor builds each instance
 * once, in order, and stores it in an internal static field; the public static properties return
 * those shared instances, so each name maps to one object. getName and ToString both report the
 * name string, and getAttributeClass reports the value type, which is String unless a Boolean,
 * Integer or java.util.Date class was passed. The empty ensureInitialized method lets other
 * classes force this setup before building on it, as the search-type subclass does.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.objectservices.generic
{
	/// <summary>
	/// Each instance carries two private fields that are marked Final for Java and are assigned
	/// only in the constructor.
	/// </summary>
	public class OsAttributeType : Object
	{
		/// <summary>
		/// Runs once, before any static member is used or any instance, including a subclass
		/// instance, is created; the static fields stay null until it has assigned them.
		/// </summary>
		static OsAttributeType()
		{
			// class_ starts as the String Class and is reused for the first three text attributes.
			Class class_ = Util.getClassFromTypeHandle(typeof(String).TypeHandle);
			nameAttribute = new OsAttributeType("Name", class_);
			titleAttribute = new OsAttributeType("Title", class_);
			contentAttribute = new OsAttributeType("Content", class_);
			// class_ is switched to Boolean here and serves the two flag attributes that follow.
			class_ = Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle);
			hiddenAttribute = new OsAttributeType("Hidden", class_);
			readOnlyAttribute = new OsAttributeType("ReadOnly", class_);
			// From here on each entry fetches its own Class object, because class_ still holds
			// Boolean; String is looked up again explicitly.
			responsibleAttribute = new OsAttributeType("Responsible", Util.getClassFromTypeHandle(typeof(String).TypeHandle));
			createdByAttribute = new OsAttributeType("CreatedBy", Util.getClassFromTypeHandle(typeof(String).TypeHandle));
			// Creation and change timestamps are typed as java.util.Date, while the matching
			// CreatedBy and LastChangedBy entries stay String.
			createdAtAttribute = new OsAttributeType("CreatedAt", Util.getClassFromTypeHandle(typeof(java.util.Date).TypeHandle));
			lastChangedByAttribute = new OsAttributeType("LastChangedBy", Util.getClassFromTypeHandle(typeof(String).TypeHandle));
			lastChangedAtAttribute = new OsAttributeType("LastChangedAt", Util.getClassFromTypeHandle(typeof(java.util.Date).TypeHandle));
			// Entries built with the one-argument constructor get String as their value class, so
			// ETag ends up typed exactly like Responsible above.
			etagAttribute = new OsAttributeType("ETag");
			objectClassAttribute = new OsAttributeType("ObjectClass");
			targetUrlAttribute = new OsAttributeType("TargetUrl");
			// Field names and name strings differ in places: isDeltaLinkAttribute is named
			// DeltaLink, and biReportAttribute further down is named QueryString, so a lookup by
			// string must use the constructor argument, not the field name.
			isDeltaLinkAttribute = new OsAttributeType("DeltaLink", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
			deltaLinkStateAttribute = new OsAttributeType("DeltaLinkState");
			isBrokenDeltaLinkAttribute = new OsAttributeType("BrokenDeltaLink", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
			resourceTypeAttribute = new OsAttributeType("ResourceType");
			contentTypeAttribute = new OsAttributeType("ContentType");
			// ContentLength is the only Integer-typed attribute.
			contentLengthAttribute = new OsAttributeType("ContentLength", Util.getClassFromTypeHandle(typeof(Integer).TypeHandle));
			contentLinkParametersAttribute = new OsAttributeType("ContentLinkParameters");
			contentLinkAttribute = new OsAttributeType("ContentLink");
			biContentAttribute = new OsAttributeType("BIContent");
			biBookmarkIdAttribute = new OsAttributeType("BIBookmarkId");
			biShowTypeAttribute = new OsAttributeType("BIShowType");
			biTemplateNameAttribute = new OsAttributeType("BITemplateName");
			biAppintForwardParametersAttribute = new OsAttributeType("BIForwardParameters");
			biNavigationNodeLauncherUrlAttribute = new OsAttributeType("BINavigationNodeLauncherUrl");
			biNavigationNodeActiveIviewAttribute = new OsAttributeType("BINavigationNodeActiveIView");
			biNavigationNodeFpnContextAttribute = new OsAttributeType("BINavigationNodeFPNContext");
			biNavigationNodeFpnProducerIdAttribute = new OsAttributeType("BINavigationNodeFPNProducerID");
			biNavigationNodeFpnIviewSuffixAttribute = new OsAttributeType("BINavigationNodeFPNiViewSuffix");
			biUseTarTitleAttribute = new OsAttributeType("BIUseTarTitle", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
			biBookmarkLanguageAttribute = new OsAttributeType("BIBookmarkLanguage", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
			biIgnoreRoleAttribute = new OsAttributeType("BIIgnoreRole");
			biMasterSystemAttribute = new OsAttributeType("BIMasterSystem");
			biIsBiContentAttribute = new OsAttributeType("IsBIContent", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
			// Like the few entries around it, this name lacks the BI prefix its field carries, so
			// matching names by that prefix would not find it.
			biReportAttribute = new OsAttributeType("QueryString");
			biVersionAttribute = new OsAttributeType("Version");
			biShowLoadingMessageAttribute = new OsAttributeType("ShowLoadingMessage", Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle));
		}

		/// <summary>
		/// Has no body; its only effect is that calling it first runs the static constructor if
		/// that has not yet run. OsAttributeAdvancedSearchType calls it at the start of its own
		/// static setup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		/// <summary>
		/// Each static property returns the field the static constructor filled, so repeated reads
		/// yield the same instance.
		/// </summary>
		public static OsAttributeType NAME
		{
			get
			{
				return OsAttributeType.nameAttribute;
			}
		}

		public static OsAttributeType TITLE
		{
			get
			{
				return OsAttributeType.titleAttribute;
			}
		}

		/// <summary>
		/// Returns the name string given to the constructor; ToString returns the same value, e.g.
		/// "Hidden" for HIDDEN.
		/// </summary>
		public virtual string getName()
		{
			return this.constant;
		}

		/// <summary>
		/// Stores both arguments as given with no checks, so a null name or class is kept and later
		/// returned by getName, ToString or getAttributeClass. Being protected internal, it can be
		/// called only from this assembly and from subclasses.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			116,
			104,
			103,
			103
		})]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<*>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal OsAttributeType(string constant, Class attributeClass)
		{
			this.constant = constant;
			this.attributeClass = attributeClass;
		}

		/// <summary>
		/// Reports the value type fixed at construction, e.g. Boolean for HIDDEN and java.util.Date
		/// for CREATED_AT.
		/// </summary>
		[Signature("()Ljava/lang/Class<*>;")]
		public virtual Class getAttributeClass()
		{
			return this.attributeClass;
		}

		/// <summary>
		/// Returns the same name string as getName, so string concatenation and logging show e.g.
		/// "ReadOnly".
		/// </summary>
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.constant;
		}

		public static OsAttributeType CONTENT
		{
			get
			{
				return OsAttributeType.contentAttribute;
			}
		}

		public static OsAttributeType HIDDEN
		{
			get
			{
				return OsAttributeType.hiddenAttribute;
			}
		}

		public static OsAttributeType READ_ONLY
		{
			get
			{
				return OsAttributeType.readOnlyAttribute;
			}
		}

		public static OsAttributeType RESPONSIBLE
		{
			get
			{
				return OsAttributeType.responsibleAttribute;
			}
		}

		public static OsAttributeType CREATED_BY
		{
			get
			{
				return OsAttributeType.createdByAttribute;
			}
		}

		public static OsAttributeType CREATED_AT
		{
			get
			{
				return OsAttributeType.createdAtAttribute;
			}
		}

		public static OsAttributeType LAST_CHANGED_BY
		{
			get
			{
				return OsAttributeType.lastChangedByAttribute;
			}
		}

		public static OsAttributeType LAST_CHANGED_AT
		{
			get
			{
				return OsAttributeType.lastChangedAtAttribute;
			}
		}

		/// <summary>
		/// Chains to the two-argument constructor with String as the value class; every attribute
		/// above that lists only a name is built through this form.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			107,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal OsAttributeType(string constant) : this(constant, Util.getClassFromTypeHandle(typeof(String).TypeHandle))
		{
		}

		public static OsAttributeType ETAG
		{
			get
			{
				return OsAttributeType.etagAttribute;
			}
		}

		public static OsAttributeType OBJECT_CLASS
		{
			get
			{
				return OsAttributeType.objectClassAttribute;
			}
		}

		public static OsAttributeType TARGET_URL
		{
			get
			{
				return OsAttributeType.targetUrlAttribute;
			}
		}

		/// <summary>
		/// Boolean-typed, unlike DELTA_LINK_STATE below, which takes the default String class.
		/// </summary>
		public static OsAttributeType IS_DELTA_LINK
		{
			get
			{
				return OsAttributeType.isDeltaLinkAttribute;
			}
		}

		public static OsAttributeType DELTA_LINK_STATE
		{
			get
			{
				return OsAttributeType.deltaLinkStateAttribute;
			}
		}

		public static OsAttributeType IS_BROKEN_DELTA_LINK
		{
			get
			{
				return OsAttributeType.isBrokenDeltaLinkAttribute;
			}
		}

		public static OsAttributeType RESOURCE_TYPE
		{
			get
			{
				return OsAttributeType.resourceTypeAttribute;
			}
		}

		public static OsAttributeType CONTENT_TYPE
		{
			get
			{
				return OsAttributeType.contentTypeAttribute;
			}
		}

		public static OsAttributeType CONTENT_LENGTH
		{
			get
			{
				return OsAttributeType.contentLengthAttribute;
			}
		}

		public static OsAttributeType CONTENT_LINK_PARAMETERS
		{
			get
			{
				return OsAttributeType.contentLinkParametersAttribute;
			}
		}

		public static OsAttributeType CONTENT_LINK
		{
			get
			{
				return OsAttributeType.contentLinkAttribute;
			}
		}

		public static OsAttributeType BI_CONTENT
		{
			get
			{
				return OsAttributeType.biContentAttribute;
			}
		}

		public static OsAttributeType BI_BOOKMARK_ID
		{
			get
			{
				return OsAttributeType.biBookmarkIdAttribute;
			}
		}

		public static OsAttributeType BI_SHOW_TYPE
		{
			get
			{
				return OsAttributeType.biShowTypeAttribute;
			}
		}

		public static OsAttributeType BI_TEMPLATE_NAME
		{
			get
			{
				return OsAttributeType.biTemplateNameAttribute;
			}
		}

		public static OsAttributeType BI_APPINT_FORWARD_PARAMETERS
		{
			get
			{
				return OsAttributeType.biAppintForwardParametersAttribute;
			}
		}

		public static OsAttributeType BI_NAVIGATION_NODE_LAUNCHER_URL
		{
			get
			{
				return OsAttributeType.biNavigationNodeLauncherUrlAttribute;
			}
		}

		public static OsAttributeType BI_NAVIGATION_NODE_ACTIVE_IVIEW
		{
			get
			{
				return OsAttributeType.biNavigationNodeActiveIviewAttribute;
			}
		}

		public static OsAttributeType BI_NAVIGATION_NODE_FPN_CONTEXT
		{
			get
			{
				return OsAttributeType.biNavigationNodeFpnContextAttribute;
			}
		}

		public static OsAttributeType BI_NAVIGATION_NODE_FPN_PRODUCER_ID
		{
			get
			{
				return OsAttributeType.biNavigationNodeFpnProducerIdAttribute;
			}
		}

		public static OsAttributeType BI_NAVIGATION_NODE_FPN_IVIEW_SUFFIX
		{
			get
			{
				return OsAttributeType.biNavigationNodeFpnIviewSuffixAttribute;
			}
		}

		public static OsAttributeType BI_USE_TAR_TITLE
		{
			get
			{
				return OsAttributeType.biUseTarTitleAttribute;
			}
		}

		public static OsAttributeType BI_BOOKMARK_LANGUAGE
		{
			get
			{
				return OsAttributeType.biBookmarkLanguageAttribute;
			}
		}

		public static OsAttributeType BI_IGNORE_ROLE
		{
			get
			{
				return OsAttributeType.biIgnoreRoleAttribute;
			}
		}

		public static OsAttributeType BI_MASTER_SYSTEM
		{
			get
			{
				return OsAttributeType.biMasterSystemAttribute;
			}
		}

		public static OsAttributeType BI_IS_BI_CONTENT
		{
			get
			{
				return OsAttributeType.biIsBiContentAttribute;
			}
		}

		public static OsAttributeType BI_REPORT
		{
			get
			{
				return OsAttributeType.biReportAttribute;
			}
		}

		public static OsAttributeType BI_VERSION
		{
			get
			{
				return OsAttributeType.biVersionAttribute;
			}
		}

		public static OsAttributeType BI_SHOW_LOADING_MESSAGE
		{
			get
			{
				return OsAttributeType.biShowLoadingMessageAttribute;
			}
		}

		/// <summary>
		/// Backing fields, filled in declaration order by the static constructor and read by the
		/// matching properties; code in this assembly can also reach them directly.
		/// </summary>
		internal static OsAttributeType nameAttribute;

		internal static OsAttributeType titleAttribute;

		internal static OsAttributeType contentAttribute;

		internal static OsAttributeType hiddenAttribute;

		internal static OsAttributeType readOnlyAttribute;

		internal static OsAttributeType responsibleAttribute;

		internal static OsAttributeType createdByAttribute;

		internal static OsAttributeType createdAtAttribute;

		internal static OsAttributeType lastChangedByAttribute;

		internal static OsAttributeType lastChangedAtAttribute;

		internal static OsAttributeType etagAttribute;

		internal static OsAttributeType objectClassAttribute;

		internal static OsAttributeType targetUrlAttribute;

		internal static OsAttributeType isDeltaLinkAttribute;

		internal static OsAttributeType deltaLinkStateAttribute;

		internal static OsAttributeType isBrokenDeltaLinkAttribute;

		internal static OsAttributeType resourceTypeAttribute;

		internal static OsAttributeType contentTypeAttribute;

		internal static OsAttributeType contentLengthAttribute;

		internal static OsAttributeType contentLinkParametersAttribute;

		internal static OsAttributeType contentLinkAttribute;

		internal static OsAttributeType biContentAttribute;

		internal static OsAttributeType biBookmarkIdAttribute;

		internal static OsAttributeType biShowTypeAttribute;

		internal static OsAttributeType biTemplateNameAttribute;

		internal static OsAttributeType biAppintForwardParametersAttribute;

		internal static OsAttributeType biNavigationNodeLauncherUrlAttribute;

		internal static OsAttributeType biNavigationNodeActiveIviewAttribute;

		internal static OsAttributeType biNavigationNodeFpnContextAttribute;

		internal static OsAttributeType biNavigationNodeFpnProducerIdAttribute;

		internal static OsAttributeType biNavigationNodeFpnIviewSuffixAttribute;

		internal static OsAttributeType biUseTarTitleAttribute;

		internal static OsAttributeType biBookmarkLanguageAttribute;

		internal static OsAttributeType biIgnoreRoleAttribute;

		internal static OsAttributeType biMasterSystemAttribute;

		internal static OsAttributeType biIsBiContentAttribute;

		internal static OsAttributeType biReportAttribute;

		internal static OsAttributeType biVersionAttribute;

		internal static OsAttributeType biShowLoadingMessageAttribute;

		/// <summary>
		/// Name string passed to the constructor; returned by both getName and ToString.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string constant;

		/// <summary>
		/// Value type of the attribute; the Signature gives it the Java generic form
		/// Class&lt;?&gt;, so any class fits.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/lang/Class<*>;")]
		private Class attributeClass;
	}
}
