using System;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{

	using IRfcFieldAccessor = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor;

	/// <summary>
	/// acts as a holder for a <seealso cref="JCoRecord"/>. Stores information about the last accessed <i>field name</i> and it's
	/// index within jco to speed up the next access.
	/// </summary>
	public class Jco3FieldAccessor : java.lang.Object, IRfcFieldAccessor
	{
		private readonly string structureDdicName;
		private readonly string structureFieldDdicName;
		private IRfcProxy rfcProxy;
		private int index;
		private readonly int lastComponentId;

		/// <summary>
		/// Looks up the field position once and keeps it, so later reads can reuse it when the
		/// structure's component id and proxy match.
		/// </summary>
		public Jco3FieldAccessor(Jco3Structure structure, string structureFieldDdicName)
		{
			this.structureDdicName = structure.getDDicName();
			this.structureFieldDdicName = structureFieldDdicName;

			this.rfcProxy = structure.rfcProxy;
		int index;
		// A component id of -1 or a missing proxy means a base structure, whose position is found
		// by name alone; otherwise the lookup is scoped to the component.
		if (structure.getComponentId() == -1 || structure.rfcProxy == null)
		{
			index = ((dramevel.conn.jco.JCoRecord)structure.jcoRecord).getRecordMetaData().indexOf(this.structureDdicName);
		}
		else
		{
			index = ((dramevel.conn.jco.JCoRecord)structure.jcoRecord).getRecordMetaData().getIndexOf(structure.getComponentId(), this.structureDdicName);
		}
		// A field that is not present fails at construction rather than on first access.
		if (index == -1)
		{
			throw new System.ArgumentException("JCoRecord does not contain a field named '" + this.structureDdicName + "'");
		}
			this.index = index;
		}

	/// <summary>
	/// If <paramref name="structure"/> is not a base structure, the index will only be determined once and cached.
	/// Therefore, the <paramref name="structure"/> should always be the same element.
	/// </summary>
	/// <returns> index of this field accessor, may never be called with a different element, if
	///         index was determined via non base structure </returns>
	internal virtual int getIndex(Jco3Structure structure)
	{
		// Base structures are always looked up again by name, so no cached value is used for them.
		if (structure.getComponentId() == -1 || structure.rfcProxy == null)
		{
			return ((dramevel.conn.jco.JCoRecord)structure.jcoRecord).getRecordMetaData().indexOf(this.structureDdicName);
		}
		// The cached index is reused only while both the component id and the proxy match.
		if (structure.getComponentId() == lastComponentId && this.rfcProxy == structure.rfcProxy)
		{
			return this.index;
		}
		// Only the proxy is remembered here; the index returned below is not stored back.
		this.rfcProxy = structure.rfcProxy;

		return ((dramevel.conn.jco.JCoRecord)structure.jcoRecord).getRecordMetaData().getIndexOf(structure.getComponentId(),this.structureDdicName);
	}

		public virtual string getStructureDDicName()
		{
			return structureDdicName;
		}

		public virtual string getStructureFieldDDicName()
		{
			return structureFieldDdicName;
		}
	}

}
