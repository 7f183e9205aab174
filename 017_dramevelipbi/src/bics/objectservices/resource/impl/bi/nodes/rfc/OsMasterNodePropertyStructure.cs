/*
 * Holds one property record taken from an RFC table: a key, a name, a displayed value and an
 * optional raw value, all as strings. The static create method fills a new instance by reading
 * named fields through the table's IRfcStructure view. ToString renders the four fields as
 * labelled lines.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNodePropertyStructureBase" })]
	public class OsMasterNodePropertyStructure : Object, IOsMasterNodePropertyStructureBase, IOsMasterNodePropertyStructure
	{
		private string propertyKey;

		private string propertyName;

		private string propertyValue;

		// Stays null when the table has no PROP_VALUE_INT field, because create sets it only when
		// that field exists.
		private string propertyRawValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 175, 134, 113, 113, 113, 144, 177 })]
		public static IOsMasterNodePropertyStructureBase create(IRfcTable rfcTable)
		{
			// A fresh object is filled one field at a time with getString calls and returned under
			// the base interface.
			OsMasterNodePropertyStructure osMasterNodePropertyStructure = new OsMasterNodePropertyStructure();
			osMasterNodePropertyStructure.setPropertyKey(((IRfcStructure)rfcTable).getString("PROP_KEY"));
			osMasterNodePropertyStructure.setPropertyName(((IRfcStructure)rfcTable).getString("PROP_NAME"));
			osMasterNodePropertyStructure.setPropertyValue(((IRfcStructure)rfcTable).getString("PROP_VALUE"));
			// hasField guards the optional field, so a table without PROP_VALUE_INT still converts
			// and simply leaves the raw value unset.
			if (((IRfcStructure)rfcTable).hasField("PROP_VALUE_INT"))
			{
				osMasterNodePropertyStructure.setPropertyRawValue(((IRfcStructure)rfcTable).getString("PROP_VALUE_INT"));
			}
			return osMasterNodePropertyStructure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public OsMasterNodePropertyStructure()
		{
		}

		public virtual void setPropertyKey(string propertyKey)
		{
			this.propertyKey = propertyKey;
		}

		public virtual void setPropertyName(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public virtual void setPropertyValue(string propertyValue)
		{
			this.propertyValue = propertyValue;
		}

		public virtual void setPropertyRawValue(string propertyRawValue)
		{
			this.propertyRawValue = propertyRawValue;
		}

		public virtual string getPropertyKey()
		{
			return propertyKey;
		}

		public virtual string getPropertyName()
		{
			return propertyName;
		}

		public virtual string getPropertyValue()
		{
			return propertyValue;
		}

		public virtual string getPropertyRawValue()
		{
			return propertyRawValue;
		}

		[LineNumberTable(new byte[] { 58, 112, 108, 109, 108, 108, 109, 108, 108, 109, 108, 108, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder is obtained from BiStringBuilderFactory keyed by this class, and the
			// text is taken from it with resolveAndRelease, after which this method no longer uses
			// the builder.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsMasterNodePropertyStructure).TypeHandle));
			nextAvailable.append("Property Key:       ");
			nextAvailable.append(propertyKey);
			nextAvailable.append("\n");
			nextAvailable.append("Property Name: ");
			nextAvailable.append(propertyName);
			nextAvailable.append("\n");
			nextAvailable.append("Property Value: ");
			nextAvailable.append(propertyValue);
			nextAvailable.append("\n");
			// Unlike the lines before it, the raw-value line gets no trailing newline, so the text
			// ends directly after that value.
			nextAvailable.append("Property Raw Value: ");
			nextAvailable.append(propertyRawValue);
			return nextAvailable.resolveAndRelease();
		}
	}
}
