/*
 * Edits selections per IField: remove one, set a single ISelectionComponent, or set a List.
 * supportsMultiComponentSelection provides a per-field check beside the list overload.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface ISelectionSupport
	{
		global::java.util.List getSelectableFields();

		void removeSelection(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		void setSelection(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionComponent isc);

		bool supportsMultiComponentSelection(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		/// <summary>
		/// This overload takes an untyped java.util.List, so its declaration fixes no element type,
		/// unlike the other setSelection, which takes an ISelectionComponent.
		/// </summary>
		void setSelection(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if, global::java.util.List l);
	}
}
