namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object
{

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using java.lang;
	/// <summary>
	/// <ul>
	/// <li>Enumeration for the different supported input types (cell, text, etc.)</li>
	/// <li>The types are distinguished by dimension line and cell object. Following
	/// types are supported:
	/// <ul>
	/// <li>LINE_EXTENT</li>
	/// <li>CELL_TEXT</li>
	/// <li>CELL_COMMENT</li>
	/// <li>CELL_STYLE</li>
	/// <li>CELL_FORMULA</li>
	/// </ul>
	/// </li>
	/// </ul>
	/// </summary>
	public sealed class TdObjectType : Enum
	{
		/// <summary>
		/// <ul>
		/// <li>Method to retrieve enumeration from type as string</li>
		/// <li>Matching does ignore case sensitivity</li>
		/// </ul>
		/// </summary>
		/// <param name="value"> Object-type as string </param>
		/// <returns> Corresponding TdObjectType </returns>
		public static TdObjectType getEnum(string value)
		{
			// values() hands back a fresh copy, so the loop cannot disturb the shared table of
			// constants.
			TdObjectType[] allElements = values();
			foreach (TdObjectType objectType in allElements)
			{
				// A null value matches nothing and falls through to the null return. The match is
				// against the constant name ignoring case, so "cell_text" finds CELL_TEXT.
				if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, objectType.ToString()))
				{
					return objectType;
				}
			}
			// Unknown names give null rather than an exception, unlike valueOf, so callers have to
			// check the result.
			return null;
		}

		/// <returns> Returns <seealso cref="objectClass"/> </returns>
		public TdObjectType.TdObjectDimensionType getDimensionType()
		{
			return objectClass;
		}

		/// <param name="isRange"> whether the operation covers a range of cells </param>
		/// <returns> the operation sub type, for a range the range variant of text and style </returns>
		public TdOperationSubType getOperationSubType(bool isRange)
		{
			// Only text and style have a range variant. For a range, every other type ends in the
			// exception below.
			if (isRange)
			{
				if (operationSubType == TdOperationSubType.CELL_TEXT)
				{
					return TdOperationSubType.CELL_TEXT_RANGE;
				}
				else if (operationSubType == TdOperationSubType.CELL_STYLE)
				{
					return TdOperationSubType.CELL_STYLE_RANGE;
				}
				// LINE_EXTENT, CELL_COMMENT and CELL_FORMULA reach this line whenever isRange is
				// true.
				throw Throwable.__unmap(new IllegalArgumentException("Invalid Operation Sub Type"));
			}
			// Without a range the stored sub type is returned unchanged, including for the types
			// that have no range variant.
			return operationSubType;
		}

		public static TdObjectType LINE_EXTENT
		{
			get
			{
				return TdObjectType.lineExtent;
			}
		}

		public static TdObjectType CELL_COMMENT
		{
			get
			{
				return TdObjectType.cellComment;
			}
		}

		public static TdObjectType[] values()
		{
			// A copy is returned so a caller writing into the array cannot change the order or
			// contents seen by getEnum and other lookups.
			TdObjectType[] copy = new TdObjectType[allValues.Length];
			System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
			return copy;
		}

		public static TdObjectType CELL_FORMULA
		{
			get
			{
				return TdObjectType.cellFormula;
			}
		}

		public static TdObjectType CELL_STYLE
		{
			get
			{
				return TdObjectType.cellStyle;
			}
		}

		public static TdObjectType valueOf(string name)
		{
			// Lookup is exact on the constant name and defers to the runtime enum support, unlike
			// getEnum, which ignores case and returns null.
			return (TdObjectType)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdObjectType).TypeHandle), name);
		}

		internal static TdObjectType cellText;

		internal static TdObjectType lineExtent;

		internal static TdObjectType cellComment;

		internal static TdObjectType cellFormula;

		internal static TdObjectType cellStyle;

		private static TdObjectType[] allValues;

		/// <summary>
		/// Enumeration for dimension type
		/// </summary>
		internal TdObjectType.TdObjectDimensionType objectClass;

		internal TdOperationSubType operationSubType;

		public static TdObjectType CELL_TEXT
		{
			get
			{
				return cellText;
			}
		}

		/// <param name="objectClass"> </param>
		/// <param name="operationSubType">
		///            - <seealso cref="TdOperationSubType"/> </param>
		private TdObjectType(string name, int ordinal, TdObjectType.TdObjectDimensionType objectClass, TdOperationSubType operationSubType) : base(name, ordinal)
		{
			this.objectClass = objectClass;
			this.operationSubType = operationSubType;
		}

		/// <summary>
		/// Enumeration for input-types
		/// </summary>
		static TdObjectType()
		{
			// Each ordinal has to equal the position of its constant in allValues below. Only
			// LINE_EXTENT is a line object; every other type is a cell object.
			lineExtent = new TdObjectType("LINE_EXTENT", 0, TdObjectType.TdObjectDimensionType.LINE_OBJECT, TdOperationSubType.LINE_EXTENT);
			cellText = new TdObjectType("CELL_TEXT", 1, TdObjectType.TdObjectDimensionType.CELL_OBJECT, TdOperationSubType.CELL_TEXT);
			cellComment = new TdObjectType("CELL_COMMENT", 2, TdObjectType.TdObjectDimensionType.CELL_OBJECT, TdOperationSubType.CELL_COMMENT);
			cellStyle = new TdObjectType("CELL_STYLE", 3, TdObjectType.TdObjectDimensionType.CELL_OBJECT, TdOperationSubType.CELL_STYLE);
			cellFormula = new TdObjectType("CELL_FORMULA", 4, TdObjectType.TdObjectDimensionType.CELL_OBJECT, TdOperationSubType.CELL_FORMULA);
			// This is filled through the public properties, which only works because every backing
			// field has already been assigned above.
			allValues = new TdObjectType[]{LINE_EXTENT, CELL_TEXT, CELL_COMMENT, CELL_STYLE, CELL_FORMULA};
		}

		public sealed class TdObjectDimensionType : Enum
		{
			public static TdObjectType.TdObjectDimensionType CELL_OBJECT
			{
				get
				{
					return TdObjectType.TdObjectDimensionType.cellObject;
				}
			}

			public static TdObjectType.TdObjectDimensionType LINE_OBJECT
			{
				get
				{
					return TdObjectType.TdObjectDimensionType.lineObject;
				}
			}

			public static TdObjectType.TdObjectDimensionType[] values()
			{
				// A copy, as in the outer values(), keeps the shared array from being changed.
				TdObjectType.TdObjectDimensionType[] copy = new TdObjectDimensionType[allValues.Length];
				System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
				return copy;
			}

			internal static TdObjectType.TdObjectDimensionType cellObject;

			internal static TdObjectType.TdObjectDimensionType lineObject;

			private static TdObjectType.TdObjectDimensionType[] allValues;

			private TdObjectDimensionType(string name, int ordinal) : base(name, ordinal)
			{
			}

			static TdObjectDimensionType()
			{
				cellObject = new TdObjectType.TdObjectDimensionType("CELL_OBJECT", 0);
				lineObject = new TdObjectType.TdObjectDimensionType("LINE_OBJECT", 1);
				// The ordinals 0 and 1 match the positions in this array.
				allValues = new TdObjectType.TdObjectDimensionType[]{CELL_OBJECT, LINE_OBJECT};
			}

			public static TdObjectType.TdObjectDimensionType valueOf(string name)
			{
				return (TdObjectType.TdObjectDimensionType)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdObjectType.TdObjectDimensionType).TypeHandle), name);
			}
		}
	}
}
