/*
 * Defines the consumer-side contract for a characteristic. On top of many inherited container,
 * metadata, event and session interfaces, it adds hierarchy assignment with a due date, selection
 * state, space and effective selection, flat-mode and selection-capability queries, presentation
 * lookup by type and member lookup by key. The nested HierarchySelectionValidation is a two-valued
 * Java-style enum. It is passed to the two-argument setHierarchy to choose how the current
 * selection is handled when the hierarchy changes.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
	/// <summary>
	/// Only three direct super-interfaces are named in this attribute, while the C# base list below
	/// spells out the full set of interfaces the type exposes.
	/// </summary>
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer",
		"dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic",
		"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager"
	})]
	public interface ICharacteristic : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager
	{
		// Reports whether a hierarchy is currently set; getHierarchy and getMdHierarchy give the
		// assigned hierarchy and a metadata hierarchy chosen by name and version.
		bool isHierarchyAssigned();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy();

		// Selection state and selection space are separate lists. supportsSelectionState and
		// getSelectionStateCapabilities describe what the state side allows.
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionState();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionSpace();

		global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition getAdHocDefinition(string name);

		bool supportsFlatMode();

		// The one-argument overload takes no HierarchySelectionValidation; the two-argument
		// overload below adds one to say whether the existing selection is adapted or deleted.
		void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy);

		// The due date is set and read as a java.util.Date through this setter and
		// getHierarchyDueDate.
		void setHierarchyDueDate(global::java.util.Date dueDate);

		global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(string hierarchyName, string hierarchyVersion);

		bool supportsSelectionState();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getSelectionStateCapabilities();

		// The Signature records the element type that the C# return type erases: the list holds
		// IMdHierarchy entries.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
			"consumer/metadata/IMdHierarchy;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchies();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getEffectiveSelection();

		void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation validation);

		global::java.util.Date getHierarchyDueDate();

		// The Signature shows that the returned restricted modifiable list holds Presentation
		// values for the given PresentationType.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Lcom/sap/ip/bi/bics/da" +
			"taaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/con" +
			"stants/Presentation;>;")]
		global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getPresentationsForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType);

		// Looks a member up by its key as rendered in the given presentation, so the same key may
		// need a matching presentation to resolve.
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember getMember(string key, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation);

		// Java-style enum with exactly two constants. Instances are created only in the static
		// constructor, so identity comparison between values works.
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic$Hierar" +
			"chySelectionValidation;>;")]
		[SourceFile("ICharacteristic.java")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Final | Modifiers.Static | Modifiers.Public | Modifiers.Enum)]
		public sealed class HierarchySelectionValidation : global::java.lang.Enum
		{
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation deleteSelection;

			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation adaptSelection;

			/// <summary>
			/// Ordered array of every constant; it backs values() and is never handed out directly.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[] enumValues;

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation DELETE_SELECTION
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.deleteSelection;
				}
			}

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation ADAPT_SELECTION
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.adaptSelection;
				}
			}

			/// <summary>
			/// Private, so the static constructor makes the only instances; KeepAlive just keeps
			/// this object reachable until the constructor ends.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(211)]
			private HierarchySelectionValidation(string name, int ordinal) : base(name, ordinal)
			{
				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// Ordinals follow construction, not field declaration: ADAPT_SELECTION is 0 and
			/// DELETE_SELECTION is 1.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				160,
				98,
				203,
				133,
				203,
				229,
				53
			})]
			static HierarchySelectionValidation()
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.adaptSelection = new global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation("ADAPT_SELECTION", 0);
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.deleteSelection = new global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation("DELETE_SELECTION", 1);
				// The array is filled through the properties, which read the fields set just
				// above; building it earlier would store nulls.
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.enumValues = new global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[]
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.ADAPT_SELECTION,
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.DELETE_SELECTION
				};
			}

			/// <summary>
			/// Returns a fresh copy each call, so a caller that changes the returned array leaves
			/// enumValues and later values() results unchanged.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[] values()
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[] source = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.enumValues;
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[] copy = new global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation[source.Length];
				global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
				return copy;
			}

			/// <summary>
			/// Delegates to java.lang.Enum.valueOf with this type's class object. The name must
			/// match a constant exactly, such as "ADAPT_SELECTION"; any other name makes
			/// Enum.valueOf throw IllegalArgumentException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation valueOf(string name)
            {
                return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation).TypeHandle), name);
            }
		}
	}
}
