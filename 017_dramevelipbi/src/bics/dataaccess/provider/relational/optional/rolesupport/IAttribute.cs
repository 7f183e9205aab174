/*
 * Describes an attribute through fields: a key IField, the list of Presentations it offers, one
 * IField per Presentation, and an attribute list with a boolean check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	public interface IAttribute
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField getKeyField();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		global::java.util.List getPresentations();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField getPresentationField(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

		bool hasAttributes();

		/// <summary>
		/// Unlike getPresentations, this list carries no Signature attribute, so its element type
		/// is not stated.
		/// </summary>
		global::java.util.List getAttributes();
	}
}
