/*
 * Supplies the data-access event types as shared static instances arranged in a parent-child tree.
 * STATE_CHANGED, STATE_INITIALIZED and LIST_CHANGED reuse the application-level instances. The
 * other types are made with createChild, either under STATE_CHANGED or under RESULT_SET_CHANGED.
 * The static constructor fills every field once, and each property only returns its field. A
 * type's parent must therefore be assigned before the child is built.
 */
using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	[Modifiers(Modifiers.Public | Modifiers.Final)]
	public class EventTypes : java.lang.Object
	{
		/// <summary>
		/// Each field is assigned exactly once in the static constructor and is read only through
		/// the matching upper-case property below.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType stateChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType stateInitialized;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType hierarchyDueDateChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType dataChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType listChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType memberAccessModeChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType documentsChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType documentsApplicationChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType providerSortingCapabilityChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType resultSetChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType resultSetNewData;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType customParametersChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType resultSetPostProcessing;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType resultSetZeroSuppression;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType statePresentationChanged;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static dramevel.ip.bi.@base.@event.EventType clippingChanged;
		
		/// <summary>
		/// Every getter returns the same instance on each call, so a type can be compared by
		/// reference with other code that reads the same property.
		/// </summary>
		public static dramevel.ip.bi.@base.@event.EventType STATE_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.stateChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType STATE_INITIALIZED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.stateInitialized;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType HIERARCHY_DUE_DATE_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.hierarchyDueDateChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType DATA_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.dataChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType LIST_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.listChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType MEMBER_ACCESS_MODE_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.memberAccessModeChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType DOCUMENTS_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.documentsChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType DOCUMENTS_APPLICATION_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.documentsApplicationChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType PROVIDER_SORTING_CAPABILITY_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.providerSortingCapabilityChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType RESULT_SET_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType RESULT_SET_NEW_DATA
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetNewData;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType CUSTOM_PARAMETERS_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.customParametersChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType RESULT_SET_POST_PROCESSING
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetPostProcessing;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType RESULT_SET_ZERO_SUPPRESSION
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetZeroSuppression;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType STATE_PRESENTATION_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.statePresentationChanged;
			}
			
		}
		
		public static dramevel.ip.bi.@base.@event.EventType CLIPPING_CHANGED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.clippingChanged;
			}
			
		}

		/// <summary>
		/// Assignment order is significant: properties used as parents here just read their fields,
		/// so a parent must already be set when createChild is called on it.
		/// </summary>
		[LineNumberTable(new byte[]{159, 155, 170, 170, 170, 180, 180, 180, 180, 180, 180, 148, 244, 74, 244, 69, 244, 69, 244, 69, 244, 69})]
		static EventTypes()
		{
			 {
				// These two are not new types but the application-level instances themselves, so
				// listeners registered there and here see the same objects.
				dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.stateChanged = dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED;
				dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.stateInitialized = dramevel.ip.bi.@base.application.@base.EventTypes.STATE_INITIALIZED;
				{
					// LIST_CHANGED is also shared with the application level and is not placed
					// under STATE_CHANGED by this class.
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.listChanged = dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED;
					// STATE_CHANGED was assigned just above; calling createChild before that line
					// would be a call on a null reference and would throw.
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.statePresentationChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("bics.STATE_PRESENTATION_CHANGED");
					// RESULT_SET_CHANGED must be set here, before the later lines that create its
					// children from it.
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("bics.RESULT_SET_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.customParametersChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("bics.CUSTOM_PARAMETERS_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.memberAccessModeChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("bics.MEMBER_ACCESS_MODE_CHANGED");
					// This child's name is passed without the "bics." prefix that the neighbouring
					// children carry.
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.hierarchyDueDateChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("HIERARCHY_DUE_DATE_CHANGED");
					// From here on, each type created from RESULT_SET_CHANGED is two levels below
					// STATE_CHANGED: for example DATA_CHANGED sits under RESULT_SET_CHANGED, which
					// sits under STATE_CHANGED.
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.dataChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.DATA_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.clippingChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.CLIPPING_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.providerSortingCapabilityChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED.createChild("bics.PROVIDER_SORTING_CAPABILITY_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.documentsChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.DOCUMENTS_CHANGED");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetNewData = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.RESULT_SET_NEW_DATA");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetPostProcessing = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.RESULT_SET_POST_PROCESSING");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.resultSetZeroSuppression = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.RESULT_SET_ZERO_SUPPRESSION");
					dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.documentsApplicationChanged = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED.createChild("bics.DOCUMENTS_APPLICATION_CHANGED");
					return ;
				}
			}
		}

		/// <summary>
		/// Public no-argument constructor with no body; all of the class's state is static.
		/// </summary>
		[LineNumberTable((ushort) 10)]
		public EventTypes()
		{
		}
	}
}
