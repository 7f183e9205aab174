/*
 * A relational variable holding IObject values: a getter and a setter for one object, a lookup by
 * string, and an IUnmodifiableList of objects.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariable" })]
	public interface IRelationalObjectVariable : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariable, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		global::dramevel.ip.bi.@base.application.@base.IObject getObject();

		void setObject(global::dramevel.ip.bi.@base.application.@base.IObject io);

		global::dramevel.ip.bi.@base.application.@base.IObject getObject(string s);

		// The Signature attribute types the list's elements as a wildcard of IObject subtypes, so
		// Java code can read them as IObject.
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getObjects();
	}
}
