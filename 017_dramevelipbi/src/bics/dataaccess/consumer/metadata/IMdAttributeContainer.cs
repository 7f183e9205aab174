using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of an object that provides attributes.
	/// <p>
	/// Target of mdAttrProvider-dependency
	/// </p>
	/// </summary>
	public interface IMdAttributeContainer
	{
		/// <summary>
		/// Gets the attributes. No guarantee is given, that the returned list exactly matches one from an equal object as provided by IServer.
		/// </summary>
		/// <returns> the attributes once created, possibly empty </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdAttribute;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdAttributes();
		/// <summary>
		/// Gets the meta data representation of an attribute in this container.
		/// </summary>
		/// <param name="attrName"> the name of the attribute to search for inside this container </param>
		/// <returns> the meta data representation of the attribute or null </returns>
		IMdAttribute getMdAttribute(string attrName);
	}
}
