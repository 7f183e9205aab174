/*
 * Defines what callers can do with one grid cell at runtime. It inherits many attribute interfaces
 * for alignment, style, borders, typed values, number presentation, selection and focus,
 * spreadsheet-style input, content, drag and drop, and reset. It adds members for the cell's kind,
 * its text, row and column spans, span state, a click action, copying, an array of exit vector
 * indices and wrapping. The nested Type class gives a closed set of three cell kinds, held as
 * shared static instances, which getType and setType pass around.
 */
namespace dramevel.ip.bi.@base.application.display.matrix
{
	using IAttributeAllBorderStyles = dramevel.ip.bi.@base.application.display.attributes.IAttributeAllBorderStyles;
	using IAttributeBackgroundColorByRgb = dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundColorByRgb;
	using IAttributeContent = dramevel.ip.bi.@base.application.display.attributes.IAttributeContent;
	using IAttributeCustomCellStyle = dramevel.ip.bi.@base.application.display.attributes.IAttributeCustomCellStyle;
	using IAttributeDateTimeValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeDateTimeValue;
	using IAttributeDecimalPlaces = dramevel.ip.bi.@base.application.display.attributes.IAttributeDecimalPlaces;
	using IAttributeDoubleValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeDoubleValue;
	using IAttributeDragDrop = dramevel.ip.bi.@base.application.display.attributes.IAttributeDragDrop;
	using IAttributeDrillState = dramevel.ip.bi.@base.application.display.attributes.IAttributeDrillState;
	using IAttributeExceptionalDisplayValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeExceptionalDisplayValue;
	using IAttributeHAlign = dramevel.ip.bi.@base.application.display.attributes.IAttributeHAlign;
	using IAttributeHierarchyLevel = dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyLevel;
	using IAttributeHierarchyType = dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyType;
	using IAttributeIntValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeIntValue;
	using IAttributeIsEnabled = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsEnabled;
	using IAttributeIsFocused = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsFocused;
	using IAttributeIsSelected = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsSelected;
	using IAttributeLongValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeLongValue;
	using IAttributePostfix = dramevel.ip.bi.@base.application.display.attributes.IAttributePostfix;
	using IAttributePrefix = dramevel.ip.bi.@base.application.display.attributes.IAttributePrefix;
	using IAttributeSemanticCellStyle = dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticCellStyle;
	using IAttributeSignPresentation = dramevel.ip.bi.@base.application.display.attributes.IAttributeSignPresentation;
	using IAttributeSortDirection = dramevel.ip.bi.@base.application.display.attributes.IAttributeSortDirection;
	using IAttributeStringValue = dramevel.ip.bi.@base.application.display.attributes.IAttributeStringValue;
	using IAttributeValueException = dramevel.ip.bi.@base.application.display.attributes.IAttributeValueException;
	using IAttributeValueType = dramevel.ip.bi.@base.application.display.attributes.IAttributeValueType;
	using IAttributeVAlign = dramevel.ip.bi.@base.application.display.attributes.IAttributeVAlign;
	using IAttributeZeroPresentation = dramevel.ip.bi.@base.application.display.attributes.IAttributeZeroPresentation;
	using IFeatureReset = dramevel.ip.bi.@base.application.display.features.IFeatureReset;
	using IXlsDateTimeInput = dramevel.ip.bi.@base.application.display.attributes.IXlsDateTimeInput;
	using IXlsDoubleInput = dramevel.ip.bi.@base.application.display.attributes.IXlsDoubleInput;
	using IXlsInput = dramevel.ip.bi.@base.application.display.attributes.IXlsInput;
	using IXlsIntegerInput = dramevel.ip.bi.@base.application.display.attributes.IXlsIntegerInput;
	using IXlsNumberInput = dramevel.ip.bi.@base.application.display.attributes.IXlsNumberInput;
	using InnerClass = IKVM.Attributes.InnerClassAttribute;
	using IAction = dramevel.ip.bi.@base.parameter.IAction;
	using Object = java.lang.Object;
	using Modifiers = IKVM.Attributes.Modifiers;
	using NameSig = IKVM.Attributes.NameSigAttribute;
	using SourceFile = IKVM.Attributes.SourceFileAttribute;
	/// <summary>
	/// The Class IMxGridCell represents a cell used to format grid cells. A cell is
	/// used to set the value and display attributes of a <a
	/// href="IMxGridCellIterator.html#_details">cell</a> dynamically at the runtime.
	/// <p>
	/// IMxGridCell hides the internal storage format of a grid, and defines how the
	/// attributes of the cells can be accessed and modified.
	/// 
	/// </summary>
	public interface IMxGridCell : dramevel.ip.bi.@base.application.display.attributes.IAttributeVAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeHAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticCellStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeCustomCellStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyType, dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyLevel, dramevel.ip.bi.@base.application.display.attributes.IAttributeSortDirection, dramevel.ip.bi.@base.application.display.attributes.IAttributeDrillState, dramevel.ip.bi.@base.application.display.attributes.IAttributeAllBorderStyles, dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundColorByRgb, dramevel.ip.bi.@base.application.display.attributes.IAttributeValueType, dramevel.ip.bi.@base.application.display.attributes.IAttributeValueException, dramevel.ip.bi.@base.application.display.attributes.IAttributeStringValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeDoubleValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeIntValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeLongValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeDateTimeValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeDecimalPlaces, dramevel.ip.bi.@base.application.display.attributes.IAttributeZeroPresentation, dramevel.ip.bi.@base.application.display.attributes.IAttributeSignPresentation, dramevel.ip.bi.@base.application.display.attributes.IAttributePrefix, dramevel.ip.bi.@base.application.display.attributes.IAttributePostfix, dramevel.ip.bi.@base.application.display.attributes.IAttributeExceptionalDisplayValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsEnabled, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsSelected, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsFocused, dramevel.ip.bi.@base.application.display.attributes.IXlsIntegerInput, dramevel.ip.bi.@base.application.display.attributes.IXlsNumberInput, dramevel.ip.bi.@base.application.display.attributes.IXlsInput, dramevel.ip.bi.@base.application.display.attributes.IXlsDateTimeInput, dramevel.ip.bi.@base.application.display.attributes.IXlsDoubleInput, dramevel.ip.bi.@base.application.display.attributes.IAttributeContent, IAttributeDragDrop, IFeatureReset
	{
		// Type behaves like an enumeration. The class is sealed and its constructor is private, so
		// the three static fields below are the only instances that can exist. Two Type values
		// with the same name are therefore the same object, and kinds can be compared by
		// reference.
		[InnerClass(null, Modifiers.Final | Modifiers.Static), SourceFile("IMxGridCell.java")]
		public sealed class Type : Object
		{
			/// <summary>
			/// Each field is created once, when Type is first initialised. The string passed in is
			/// what ToString and getName later return.
			/// </summary>
			private static readonly Type standard = new Type("STANDARD");

			private static readonly Type horizontalSelector = new Type("HORIZONTAL_SELECTOR");

			private static readonly Type verticalSelector = new Type("VERTICAL_SELECTOR");

			/// <summary>
			///Indicates a normal cell does not include any particular functionality.
			/// </summary>
			public static Type STANDARD
			{
				// The static properties only expose the prebuilt fields, so repeated reads return
				// the same instance.
				get
				{
					return standard;
				}
			}

			/// <summary>
			///Indicates a cell is rendered as a horizontal selector.
			/// </summary>
			public static Type HORIZONTAL_SELECTOR
			{
				get
				{
					return horizontalSelector;
				}
			}

			/// <summary>
			///Indicates a cell is rendered as a vertical selector.
			/// </summary>
			public static Type VERTICAL_SELECTOR
			{
				get
				{
					return verticalSelector;
				}
			}

			/// <summary>
			/// m_name is assigned only in the constructor, so a kind's name stays fixed for its
			/// whole lifetime.
			/// </summary>
			[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
			private string m_name;

			/// <summary>
			/// Because the constructor is private, no code outside Type can create kinds beyond the
			/// three declared above.
			/// </summary>
			private Type(string name)
			{
				m_name = name;
			}

			/// <summary>
			/// ToString and getName return the same stored name, so either can be used for display.
			/// For HORIZONTAL_SELECTOR both give "HORIZONTAL_SELECTOR".
			/// </summary>
			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return m_name;
			}

			public string getName()
			{
				return m_name;
			}
		}

		// copyFrom fills this cell from a source cell it is given, while deepCopy returns a new
		// cell. The interface does not say which attributes either one transfers.
		void copyFrom(IMxGridCell imgc);

		// The result is one of the three Type instances, so a reference comparison against
		// Type.STANDARD or the selector kinds is enough to test it.
		IMxGridCell.Type getType();

		void setType(IMxGridCell.Type imgct);

		// Text is passed as a plain string, alongside the typed string, number and date values
		// that the inherited attribute interfaces offer.
		void setText(string s);

		string toPlainText();

		// Span counts are declared only as int. The interface states no range for them, so
		// meanings for zero or negative values come from the implementation.
		int getRowSpan();

		int getColSpan();

		void setRowSpan(int i);

		void setColSpan(int i);

		// isPartOfSpan and isHeaderCell have no setters in this interface. Implementations decide
		// how these answers are produced.
		bool isPartOfSpan();

		bool isHeaderCell();

		// Span state is kept per axis and separately from the span counts. Changing a count
		// through setRowSpan or setColSpan is a different call from changing its MxGridSpanState.
		MxGridSpanState getColSpanState();

		void setColSpanState(MxGridSpanState mgss);

		MxGridSpanState getRowSpanState();

		void setRowSpanState(MxGridSpanState mgss);

		// The parameter is written with its full namespace while the getter uses the alias, but
		// both refer to the same IAction type.
		void setOnClickAction(dramevel.ip.bi.@base.parameter.IAction ia);

		IAction getOnClickAction();

		IMxGridCell deepCopy();

		// The exit vector indices can be replaced as a whole array with setExitVectorIndexArray,
		// or extended one index at a time with addExitVectorIndex. The interface does not say
		// whether the getter returns the stored array or a copy, so callers should not rely on
		// either.
		int[] getExitVectorIndexArray();

		void setExitVectorIndexArray(int[] iarr);

		void addExitVectorIndex(int i);

		// isWrapping and setIsWrapping read and write a single boolean wrapping flag.
		bool isWrapping();

		void setIsWrapping(bool b);
	}
}
