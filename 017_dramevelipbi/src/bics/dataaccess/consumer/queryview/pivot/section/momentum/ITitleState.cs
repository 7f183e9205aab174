/*
 * Defines the kinds of title a pivot section can hold, and the interface through which a title
 * reports its kind, position, presentation, axis, characteristic and flags. Type is a closed set
 * of shared instances: its constructors are private and the static constructor builds all 22 of
 * them once, so kinds are compared by reference. Each composite kind carries a classification
 * array listing the kinds it also counts as. Every is... query goes through isTypeOf, which
 * follows that array recursively, so a char-hierarchy anchor, for example, also counts as a
 * hierarchy.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;

	public interface ITitleState
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("ITitleState.java")]
		public class Type : global::java.lang.Object
		{
			/// <summary>
			/// Backing fields for the read-only properties below. Each is assigned once in the
			/// static constructor and is null only while that constructor is still building the
			/// set, which is why its order matters.
			/// </summary>
			internal static ITitleState.Type newLine;

			internal static ITitleState.Type characteristicAttributePresentation;

			internal static ITitleState.Type scalingFactors;

			internal static ITitleState.Type characteristicPresentation;

			internal static ITitleState.Type charHierarchyPresentation;

			internal static ITitleState.Type characteristicAnchor;

			internal static ITitleState.Type charHierarchyAnchor;

			internal static ITitleState.Type universalHierarchyAnchor;

			internal static ITitleState.Type presentation;

			internal static ITitleState.Type anchor;

			internal static ITitleState.Type primary;

			internal static ITitleState.Type attribute;

			internal static ITitleState.Type hierarchy;

			internal static ITitleState.Type characteristic;

			internal static ITitleState.Type characteristicAttributeAnchor;

			internal static ITitleState.Type charHierarchy;

			internal static ITitleState.Type charHierarchyAttributeAnchor;

			internal static ITitleState.Type charHierarchyAttributePresentation;

			internal static ITitleState.Type universalHierarchy;

			internal static ITitleState.Type universalHierarchyPresentation;

			internal static ITitleState.Type universalHierarchyAttributeAnchor;

			internal static ITitleState.Type universalHierarchyAttributePresentation;

			/// <summary>
			/// Text returned by ToString; set once by the constructor.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private string typeConstant;

			/// <summary>
			/// Kinds this one also counts as, searched by isTypeOf. It stays null for the six base
			/// kinds (presentation, anchor, primary, attribute, hierarchy, characteristic) and for
			/// scaling factors and new line.
			/// </summary>
			private ITitleState.Type[] classification;

			/// <summary>
			/// Private, so the only instances are the 22 built in the static constructor; this form
			/// leaves classification null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 107, 104, 103 })]
			private Type(string typeConstant)
			{
				this.typeConstant = typeConstant;
			}

			/// <summary>
			/// Builds a composite kind. The array reference is stored as given, and every entry
			/// must already exist when this runs.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 118, 105, 103 })]
			private Type(string typeConstant, ITitleState.Type[] classification)
				: this(typeConstant)
			{
				this.classification = classification;
			}

			/// <summary>
			/// Read-only access to the shared instances. The static constructor reads composite
			/// parts through these properties, so each returns whatever its backing field holds at
			/// that moment.
			/// </summary>
			public static ITitleState.Type NEW_LINE
			{
				[HideFromJava]
				get { return ITitleState.Type.newLine; }
			}

			public static ITitleState.Type CHARACTERISTIC_ATTRIBUTE_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.characteristicAttributePresentation; }
			}

			public static ITitleState.Type SCALING_FACTORS
			{
				[HideFromJava]
				get { return ITitleState.Type.scalingFactors; }
			}

			public static ITitleState.Type CHARACTERISTIC_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.characteristicPresentation; }
			}

			public static ITitleState.Type CHAR_HIERARCHY_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.charHierarchyPresentation; }
			}

			public static ITitleState.Type CHARACTERISTIC_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.characteristicAnchor; }
			}

			public static ITitleState.Type CHAR_HIERARCHY_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.charHierarchyAnchor; }
			}

			public static ITitleState.Type UNIVERSAL_HIERARCHY_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.universalHierarchyAnchor; }
			}

			public static ITitleState.Type PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.presentation; }
			}

			public static ITitleState.Type ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.anchor; }
			}

			public static ITitleState.Type PRIMARY
			{
				[HideFromJava]
				get { return ITitleState.Type.primary; }
			}

			public static ITitleState.Type ATTRIBUTE
			{
				[HideFromJava]
				get { return ITitleState.Type.attribute; }
			}

			public static ITitleState.Type HIERARCHY
			{
				[HideFromJava]
				get { return ITitleState.Type.hierarchy; }
			}

			public static ITitleState.Type CHARACTERISTIC
			{
				[HideFromJava]
				get { return ITitleState.Type.characteristic; }
			}

			public static ITitleState.Type CHARACTERISTIC_ATTRIBUTE_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.characteristicAttributeAnchor; }
			}

			public static ITitleState.Type CHAR_HIERARCHY
			{
				[HideFromJava]
				get { return ITitleState.Type.charHierarchy; }
			}

			public static ITitleState.Type CHAR_HIERARCHY_ATTRIBUTE_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.charHierarchyAttributeAnchor; }
			}

			public static ITitleState.Type CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.charHierarchyAttributePresentation; }
			}

			public static ITitleState.Type UNIVERSAL_HIERARCHY
			{
				[HideFromJava]
				get { return ITitleState.Type.universalHierarchy; }
			}

			public static ITitleState.Type UNIVERSAL_HIERARCHY_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.universalHierarchyPresentation; }
			}

			public static ITitleState.Type UNIVERSAL_HIERARCHY_ATTRIBUTE_ANCHOR
			{
				[HideFromJava]
				get { return ITitleState.Type.universalHierarchyAttributeAnchor; }
			}

			public static ITitleState.Type UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION
			{
				[HideFromJava]
				get { return ITitleState.Type.universalHierarchyAttributePresentation; }
			}

			/// <summary>
			/// Answers whether this kind is type, or counts as it directly or through nested
			/// classifications. Trace for CHHI_ANCHOR and HIERARCHY: CHHI_ANCHOR is not HIERARCHY,
			/// and its classification is CHAR_HIERARCHY, PRIMARY, ANCHOR. CHAR_HIERARCHY is not
			/// HIERARCHY either, but its own classification holds HIERARCHY, so the result is true.
			/// The search always ends, because each classification lists only kinds created earlier
			/// and so no cycle can form.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				160, 73, 103, 98, 107, 117, 103, 162,
				108, 226, 58, 232, 75
			})]
			private bool isTypeOf(ITitleState.Type type)
			{
				// A kind always counts as itself, including kinds that have no classification.
				if (type == this)
				{
					return true;
				}
				// A null classification belongs to a base kind, to scaling factors or to new line,
				// and such a kind matches nothing but itself.
				if (this.classification != null)
				{
					ITitleState.Type[] array = this.classification;
					int i = 0;
					int count = array.Length;
					while (i < count)
					{
						ITitleState.Type type2 = array[i];
						if (type2 == type)
						{
							return true;
						}
						// Recursing lets a kind inherit whatever its parts count as. For
						// CHAR_ANCHOR and CHARACTERISTIC, the direct comparison already succeeds
						// at the first entry.
						if (type2.isTypeOf(type))
						{
							return true;
						}
						i++;
					}
				}
				// Reached when no entry matched. Example: CHHI_ANCHOR queried for CHARACTERISTIC
				// fails, because CHAR_HIERARCHY lists only HIERARCHY, so char-hierarchy kinds
				// never count as characteristic.
				return false;
			}

			/// <summary>
			/// Builds every kind in dependency order: the six base kinds first, then the
			/// characteristic composites, then CHAR_HIERARCHY and UNIVERSAL_HIERARCHY ahead of the
			/// kinds that list them. Moving a line above a kind it references would put null into
			/// the array, and isTypeOf would then throw when it calls isTypeOf on that entry.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				159, 175, 239, 69, 239, 71, 239, 69, 239, 69, 239, 71, 239, 69, 255, 14,
				69, 255, 14, 69, 255, 14, 69, 255, 14, 71, 253, 69, 255, 14, 69, 255,
				14, 69, 255, 14, 69, 255, 14, 71, 253, 69, 255, 14, 69, 255, 14, 69,
				255, 14, 69, 255, 14, 71, 239, 69
			})]
			static Type()
			{
				ITitleState.Type.presentation = new ITitleState.Type("PRESENTATION");
				ITitleState.Type.anchor = new ITitleState.Type("ANCHOR");
				ITitleState.Type.primary = new ITitleState.Type("PRIMARY");
				ITitleState.Type.attribute = new ITitleState.Type("ATTR");
				ITitleState.Type.hierarchy = new ITitleState.Type("HIERARY");
				ITitleState.Type.characteristic = new ITitleState.Type("CHAR");
				ITitleState.Type.characteristicAnchor = new ITitleState.Type("CHAR_ANCHOR", new ITitleState.Type[] { ITitleState.Type.CHARACTERISTIC, ITitleState.Type.PRIMARY, ITitleState.Type.ANCHOR });
				ITitleState.Type.characteristicPresentation = new ITitleState.Type("CHAR_PRESENT", new ITitleState.Type[] { ITitleState.Type.CHARACTERISTIC, ITitleState.Type.PRIMARY, ITitleState.Type.PRESENTATION });
				ITitleState.Type.characteristicAttributeAnchor = new ITitleState.Type("CHAR_ATTR_ANCHOR", new ITitleState.Type[] { ITitleState.Type.CHARACTERISTIC, ITitleState.Type.ATTRIBUTE, ITitleState.Type.ANCHOR });
				ITitleState.Type.characteristicAttributePresentation = new ITitleState.Type("CHAR_ATTR_PRESENT", new ITitleState.Type[] { ITitleState.Type.CHARACTERISTIC, ITitleState.Type.ATTRIBUTE, ITitleState.Type.PRESENTATION });
				// CHHI is itself classified as HIERARCHY, and it must be built before the four
				// CHHI_ kinds below that list it.
				ITitleState.Type.charHierarchy = new ITitleState.Type("CHHI", new ITitleState.Type[] { ITitleState.Type.HIERARCHY });
				ITitleState.Type.charHierarchyAnchor = new ITitleState.Type("CHHI_ANCHOR", new ITitleState.Type[] { ITitleState.Type.CHAR_HIERARCHY, ITitleState.Type.PRIMARY, ITitleState.Type.ANCHOR });
				ITitleState.Type.charHierarchyPresentation = new ITitleState.Type("CHHI_PRESENT", new ITitleState.Type[] { ITitleState.Type.CHAR_HIERARCHY, ITitleState.Type.PRIMARY, ITitleState.Type.PRESENTATION });
				ITitleState.Type.charHierarchyAttributeAnchor = new ITitleState.Type("CHHI_ATTR_ANCHOR", new ITitleState.Type[] { ITitleState.Type.CHAR_HIERARCHY, ITitleState.Type.ATTRIBUTE, ITitleState.Type.ANCHOR });
				ITitleState.Type.charHierarchyAttributePresentation = new ITitleState.Type("CHHI_ATTR_PRESENT", new ITitleState.Type[] { ITitleState.Type.CHAR_HIERARCHY, ITitleState.Type.ATTRIBUTE, ITitleState.Type.PRESENTATION });
				// UNHI likewise counts as HIERARCHY and must come before the four UNHI_ kinds that
				// list it.
				ITitleState.Type.universalHierarchy = new ITitleState.Type("UNHI", new ITitleState.Type[] { ITitleState.Type.HIERARCHY });
				ITitleState.Type.universalHierarchyAnchor = new ITitleState.Type("UNHI_ANCHOR", new ITitleState.Type[] { ITitleState.Type.UNIVERSAL_HIERARCHY, ITitleState.Type.PRIMARY, ITitleState.Type.ANCHOR });
				ITitleState.Type.universalHierarchyPresentation = new ITitleState.Type("UNHI_PRESENT", new ITitleState.Type[] { ITitleState.Type.UNIVERSAL_HIERARCHY, ITitleState.Type.PRIMARY, ITitleState.Type.PRESENTATION });
				ITitleState.Type.universalHierarchyAttributeAnchor = new ITitleState.Type("UNHI_ATTR_ANCHOR", new ITitleState.Type[] { ITitleState.Type.UNIVERSAL_HIERARCHY, ITitleState.Type.ATTRIBUTE, ITitleState.Type.ANCHOR });
				ITitleState.Type.universalHierarchyAttributePresentation = new ITitleState.Type("UNHI_ATTR_PRESENT", new ITitleState.Type[] { ITitleState.Type.UNIVERSAL_HIERARCHY, ITitleState.Type.ATTRIBUTE, ITitleState.Type.PRESENTATION });
				// Scaling factors and new line get no classification, so each counts only as
				// itself.
				ITitleState.Type.scalingFactors = new ITitleState.Type("SCALING");
				ITitleState.Type.newLine = new ITitleState.Type("NEW_LINE");
			}

			/// <summary>
			/// True for PRIMARY and for the six anchor and presentation kinds of characteristic,
			/// char hierarchy and universal hierarchy that list it; attribute kinds do not list it.
			/// </summary>
			[LineNumberTable(228), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isPrimary()
			{
				return this.isTypeOf(ITitleState.Type.PRIMARY);
			}

			/// <summary>
			/// True for ATTRIBUTE and for the six kinds whose constant contains _ATTR_.
			/// </summary>
			[LineNumberTable(237), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isAttribute()
			{
				return this.isTypeOf(ITitleState.Type.ATTRIBUTE);
			}

			/// <summary>
			/// True only for CHARACTERISTIC and the four CHAR_ kinds; CHHI and UNHI kinds never
			/// reach it.
			/// </summary>
			[LineNumberTable(246), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isCharacteristic()
			{
				return this.isTypeOf(ITitleState.Type.CHARACTERISTIC);
			}

			/// <summary>
			/// True for HIERARCHY, CHHI and UNHI, and through these two for all eight CHHI_ and
			/// UNHI_ kinds.
			/// </summary>
			[LineNumberTable(255), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isHierarchy()
			{
				return this.isTypeOf(ITitleState.Type.HIERARCHY);
			}

			/// <summary>
			/// True for CHHI and its four composites; universal-hierarchy kinds are not included.
			/// </summary>
			[LineNumberTable(264), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isCharacteristicHierarchy()
			{
				return this.isTypeOf(ITitleState.Type.CHAR_HIERARCHY);
			}

			/// <summary>
			/// True for PRESENTATION and the six kinds whose constant ends in _PRESENT.
			/// </summary>
			[LineNumberTable(210), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isPresentation()
			{
				return this.isTypeOf(ITitleState.Type.PRESENTATION);
			}

			/// <summary>
			/// True for ANCHOR and the six kinds whose constant ends in _ANCHOR.
			/// </summary>
			[LineNumberTable(219), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isAnchor()
			{
				return this.isTypeOf(ITitleState.Type.ANCHOR);
			}

			/// <summary>
			/// True for UNHI and its four composites only.
			/// </summary>
			[LineNumberTable(273), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isUniversalHierarchy()
			{
				return this.isTypeOf(ITitleState.Type.UNIVERSAL_HIERARCHY);
			}

			/// <summary>
			/// Returns the constant given at construction, for example "CHHI_ANCHOR" for
			/// CHAR_HIERARCHY_ANCHOR.
			/// </summary>
			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return this.typeConstant;
			}

			/// <summary>
			/// True only for SCALING_FACTORS itself, since no other kind lists it.
			/// </summary>
			[LineNumberTable(282), MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool isScalingFactor()
			{
				return this.isTypeOf(ITitleState.Type.SCALING_FACTORS);
			}
		}

		/// <summary>
		/// Returns one of the shared Type instances, to be compared by reference or through its
		/// is... queries.
		/// </summary>
		ITitleState.Type getType();

		IQvAttribute getAttribute();

		string getAttributeName();

		int getIndex();

		Presentation getPresentation();

		int getPresentationIndex();

		bool isFirstElementOfType();

		Axis getAxisType();

		bool isLastCharacteristic();

		Presentation getPresentationResolved();

		IQvCharacteristic getCharacteristic();

		bool isFirstElementOfBlock();

		void incrementAnchorCellSpan();

		string getTitle();

		object getDragDropObject();

		void setCellInstance(IPivotCell ipc);

		IQvAxis getAxis();

		bool isFirst();

		void setIsFirst(bool b);

		void setFirstElementOfBlock(bool b);

		void setFirstElementOfType(bool b);

		void setIsLastCharacteristic(bool b);

		bool isReadOnlyEnforced();

		void setReadOnlyEnforced(bool b);
	}
}
