/*
 * Reads the PRESENTATION, ATTRIBUTE_ID, CONTINUE and VALUE fields of RFC rows through field
 * accessors that are resolved once when the object is built. There are two sets of getters. One
 * set reads whatever structure the caller passes in. The other set reads the current row of the
 * table kept at construction, and setRow moves that row. The presentation field is turned from its
 * integer code into a Presentation value by RsbolConverter.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor
{

	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
	using IKVM.Attributes;

	public class MemberPresentationAccessor : global::java.lang.Object
	{
		/// <summary>
		/// Set only by the table constructor. The no-argument getters and setRow read through it,
		/// so they need an instance built from a table.
		/// </summary>
		private IRfcTable m_table;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor presentation;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor attributeId;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor continueRow;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor value;

		[LineNumberTable(new byte[] { 159, 172, 137, 103 })]
		public MemberPresentationAccessor(IRfcTable table)
			: this((IRfcStructure)table)
		{
			// The chained constructor has already built the accessors from the table viewed as a
			// structure. The table is stored afterwards for the row-based reads.
			m_table = table;
		}

		[LineNumberTable(new byte[] { 159, 182, 104, 113, 113, 113, 113 })]
		public MemberPresentationAccessor(IRfcStructure structure)
		{
			// Each accessor is resolved once by field name here, and every getter reuses it for
			// each row or structure it reads.
			presentation = structure.createFieldAccessor("PRESENTATION");
			attributeId = structure.createFieldAccessor("ATTRIBUTE_ID");
			continueRow = structure.createFieldAccessor("CONTINUE");
			value = structure.createFieldAccessor("VALUE");
		}

		[LineNumberTable(71)]
		public virtual Presentation getPresentation(IRfcStructure structure)
		{
			// The raw integer code is mapped to a Presentation value by RsbolConverter.
			return RsbolConverter.PresentationRsbolToBics(structure.getInt(presentation));
		}

		[LineNumberTable(91)]
		public virtual int getAttributeId(IRfcStructure structure)
		{
			return structure.getInt(attributeId);
		}

		[LineNumberTable(110)]
		public virtual bool getContinueValue(IRfcStructure structure)
		{
			return structure.getBoolean(continueRow);
		}

		[LineNumberTable(129)]
		public virtual string getValue(IRfcStructure structure)
		{
			return structure.getString(value);
		}

		[LineNumberTable(new byte[] { 11, 108 })]
		public virtual void setRow(int row)
		{
			// Moves the table's current row. The no-argument getters called after this read from
			// that row.
			m_table.setRow(row);
		}

		[LineNumberTable(81)]
		public virtual Presentation getPresentation()
		{
			return RsbolConverter.PresentationRsbolToBics(m_table.getInt(presentation));
		}

		[LineNumberTable(100)]
		public virtual int getAttributeId()
		{
			return m_table.getInt(attributeId);
		}

		[LineNumberTable(138)]
		public virtual string getValue()
		{
			return m_table.getString(value);
		}

		[LineNumberTable(119)]
		public virtual bool getContinueValue()
		{
			return m_table.getBoolean(continueRow);
		}

		public virtual IRfcTable getTable()
		{
			return m_table;
		}
	}
}
