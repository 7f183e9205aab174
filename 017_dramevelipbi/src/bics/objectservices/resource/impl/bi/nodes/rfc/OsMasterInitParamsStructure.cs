/*
 * Holds one row of init parameters for an object services master node: object type, display mode,
 * parameter name, value and value text. The static create method reads these five fields from the
 * current row of an RFC table, used through its structure view, and stores them through the
 * setters. The getters only return what was stored. ToString lays the fields out one per line for
 * display.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.util.builder.bi;

using IKVM.Attributes;

using ikvm.runtime;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterInitParamsStructureBase" })]
	public class OsMasterInitParamsStructure : java.lang.Object, IOsMasterInitParamsStructureBase, IOsMasterInitParamsStructure
	{
		// Stored and returned unchanged; no getter or setter converts or validates it.
		private string displayMode;

		private string name;

		private string objectType;

		private string value;

		private string valueText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			177,
			134,
			113,
			113,
			113,
			113,
			145
		})]
		public static IOsMasterInitParamsStructureBase create(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable)
		{
			// Fields start null and are filled only from the table; nothing here checks the values
			// read.
			OsMasterInitParamsStructure osMasterInitParamsStructure = new OsMasterInitParamsStructure();
			// The table is read through its structure view, so values come from whichever row is
			// current at the time of the call.
			osMasterInitParamsStructure.setObjectType(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getString("OBJ_TYPE"));
			osMasterInitParamsStructure.setDisplayMode(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getString("DISP_MODE"));
			osMasterInitParamsStructure.setName(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getString("NAME"));
			osMasterInitParamsStructure.setValue(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getString("VALUE"));
			// The TEXT column becomes the value text.
			osMasterInitParamsStructure.setValueText(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getString("TEXT"));
			return osMasterInitParamsStructure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public OsMasterInitParamsStructure()
		{
		}

		public virtual void setObjectType(string s)
		{
			objectType = s;
		}

		public virtual void setDisplayMode(string s)
		{
			displayMode = s;
		}

		public virtual void setName(string s)
		{
			name = s;
		}

		public virtual void setValue(string s)
		{
			value = s;
		}

		public virtual void setValueText(string s)
		{
			valueText = s;
		}

		public virtual string getDisplayMode()
		{
			return displayMode;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getObjectType()
		{
			return objectType;
		}

		public virtual string getValue()
		{
			return value;
		}

		public virtual string getValueText()
		{
			return valueText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			82,
			112,
			108,
			109,
			108,
			108,
			109,
			108,
			108,
			109,
			108,
			108,
			109,
			108,
			108,
			109
		})]
		public override string ToString()
		{
			// The builder comes from the factory for this class and is finished by
			// resolveAndRelease at the end.
			BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsMasterInitParamsStructure).TypeHandle));
			biStringBuilder.append("Object type:       ");
			biStringBuilder.append(objectType);
			// Each field is followed by a newline except the last, so the text has no trailing
			// line break.
			biStringBuilder.append("\n");
			biStringBuilder.append("Display mode: ");
			biStringBuilder.append(displayMode);
			biStringBuilder.append("\n");
			biStringBuilder.append("Param name: ");
			biStringBuilder.append(name);
			biStringBuilder.append("\n");
			biStringBuilder.append("Param value: ");
			biStringBuilder.append(value);
			biStringBuilder.append("\n");
			biStringBuilder.append("Param Value Text: ");
			biStringBuilder.append(valueText);
			return biStringBuilder.resolveAndRelease();
		}
	}
}
