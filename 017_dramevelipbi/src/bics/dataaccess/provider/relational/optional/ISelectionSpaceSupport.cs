/*
 * Describes a selection space through a complex-selection flag, a list of selection fields, the
 * ISelectionComponent list for each field, and a no-argument setup call.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface ISelectionSpaceSupport
	{
		bool isComplexSelection();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
		global::java.util.List getProviderSelectionFields();

		/// <summary>
		/// The Signature attribute types the result as a list of ISelectionComponent for the given
		/// IField.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/ISelectionComponent;>;")]
		global::java.util.List getProviderSelections(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		void setupSelectionSpace();
	}
}
