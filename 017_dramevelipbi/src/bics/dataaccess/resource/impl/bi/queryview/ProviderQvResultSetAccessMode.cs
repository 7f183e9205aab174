/*
 * Represents one access mode for reading a query view result set, together with its display text.
 * The constructor turns the short codes "0", "2" and "1" and the empty name into symbolic names,
 * and keeps the code it was given as an alternative name. Any other name is stored unchanged with
 * no alternative.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using dramevel.ip.bi.@base.application.@base;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using java;

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode" })]
	public class ProviderQvResultSetAccessMode : java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		private string name;
		// Raw code the mode was built from; it stays null when the name was not translated.
		private string alternativeName;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string text;
		[LineNumberTable(new byte[] { 159, 164, 136, 112, 107, 103, 117, 107, 103, 117, 107, 103, 117, 107, 103, 101, 135, 103 })]
		public ProviderQvResultSetAccessMode(string name, string text)
		{
			// For example, name "2" gives the name MASTER_DATA and the alternative name "2".
			if (global::java.lang.String.instancehelper_equals(name, "0"))
			{
				this.name = "BOOKED_VALUES";
				this.alternativeName = name;
			}
			else if (global::java.lang.String.instancehelper_equals(name, "2"))
			{
				this.name = "MASTER_DATA";
				this.alternativeName = name;
			}
			else if (global::java.lang.String.instancehelper_equals(name, "1"))
			{
				this.name = "CHARACTERISTIC_RELATIONSHIPS";
				this.alternativeName = name;
			}
			else
			{
				if (global::java.lang.String.instancehelper_equals(name, ""))
				{
					this.name = "DEFAULT";
					this.alternativeName = name;
				}
				else
				{
					// A name such as "MASTER_DATA" passed in directly is kept as it is, so
					// hasAlternativeName returns false for it.
					this.name = name;
				}
			}
			this.text = text;
		}
		public virtual string getName()
		{
			return this.name;
		}
		public virtual string getText()
		{
			return this.text;
		}
		public virtual bool hasAlternativeName()
		{
			if (this.alternativeName != null)
			{
				return true;
			}
			return false;
		}
		public virtual string getAlternativeName()
		{
			return this.alternativeName;
		}
	}
}
