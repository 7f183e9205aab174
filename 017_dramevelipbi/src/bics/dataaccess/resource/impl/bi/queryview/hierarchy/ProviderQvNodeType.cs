/*
 * Provider-side hierarchy node type for a query view that adds result-set presentations on top of
 * ProviderNodeType. Technical node types get a fixed copy of PRESENTATIONS in the constructor.
 * Other node types build a requested presentation list lazily from supportedPresentations and the
 * state structure, then register this object for that list's LIST_CHANGED events. Attributes
 * produced through createAttribute are query-view attributes parented to this node type.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport" })]
	public class ProviderQvNodeType : ProviderNodeType, IProviderQvNodeType, IProviderQvInfoObject, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderNodeType, IProviderQvPresentationSupport, IProviderPresentationSupport, IProviderMdPresentationSupport
	{
		// Set only in the constructor, and only for technical node types; otherwise it stays null.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private List resultSetPresentations;

		// Created on the first getResultSetPresentations call by a non-technical node type, and
		// reused after that.
		protected internal IRequestedPresentationListBase? requestedResultSetPresentations;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ensureClassInit()
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 111, 107, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvNodeType(ISystemService systemService, IRfcStructure metaData, IRfcStructure state, ProviderHierarchy hierarchy, int abapVersion)
			: base(systemService, metaData, state, hierarchy, abapVersion)
		{
			if (isTechnicalNodeType())
			{
				// A new ArrayList copies PRESENTATIONS, so changes to this list leave
				// PRESENTATIONS itself untouched.
				resultSetPresentations = new ArrayList(PRESENTATIONS);
			}
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 0, 107, 167, 139, 107, 135, 127, 5, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual List getResultSetPresentations()
		{
			List result;
			 if (isTechnicalNodeType())
			{
				result = resultSetPresentations;
			}
			else
			{
				if (requestedResultSetPresentations == null)
				{
					// When supportedPresentations is still null, getPresentations is invoked first
					// and its return value ignored. Only then is supportedPresentations passed to
					// the factory below.
					if (supportedPresentations == null)
					{
						getPresentations();
					}
					// Built once from the session anchor, this node type, the supported
					// presentations and the state structure, under the name
					// RESULT_SET_PRESENTATION. This object then listens for LIST_CHANGED on the
					// new list. Later calls skip this block and return the same list.
					requestedResultSetPresentations = RequestedPresentationList.createRequestedPresentationList(getSessionAnchor(), this, supportedPresentations, state, "RESULT_SET_PRESENTATION", false);
					((dramevel.ip.bi.@base.@event.IEventSource)requestedResultSetPresentations).registerEventListener(EventTypes.LIST_CHANGED, this);
				}
				result = requestedResultSetPresentations;
			}
			return result;
		}

		[IKVM.Attributes.LineNumberTable(75), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ProviderAttribute createAttribute(IRfcStructure metaData, IRfcStructure state, int abapVersion)
		{
			// Overrides the base factory so that attributes of this node type are
			// ProviderQvAttribute instances, built with the service and with this node type as
			// parent.
			return new ProviderQvAttribute(service, metaData, state, this, abapVersion);
		}

		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ces()
		{
		}

		static ProviderQvNodeType()
		{
			ces();
		}

		[HideFromJava]
		IProviderHierarchy? dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
		{
			// Explicit IProviderNodeType implementation, hidden from Java, that returns this
			// class's own getHierarchy result.
			return getHierarchy();
		}
	}
}
