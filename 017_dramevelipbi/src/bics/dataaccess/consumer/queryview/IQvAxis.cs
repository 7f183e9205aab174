/*
 * Describes one axis of a query view: its name and text, its characteristics with structure and
 * non-structure counts, and its hierarchy state and drill level. It also covers result alignment
 * and symmetric drill mode, while custom parameters and zero suppression come from inherited
 * interfaces.
 */
using java;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
	using ICustomParameterContainer = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using Alignment = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment;


	/// <summary>
	/// represents an axis of the analytic query
	/// 
	/// </summary>
	public interface IQvAxis : IObject, IQvContext, ICustomParameterContainer, IQvZeroSuppression
	{


		/// <summary>
		/// Aliases of the Axis constants of the same names, so values from getAxisName can be
		/// compared without importing Axis.
		/// </summary>
		static readonly Axis COLUMNS = Axis.COLUMNS;
		static readonly Axis ROWS = Axis.ROWS;
		static readonly Axis FREE = Axis.FREE;

		/// <summary>
		/// The top and bottom result positions map to the TOP and BOTTOM alignment constants.
		/// </summary>
		static readonly global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment RESULT_POSITION_TOP = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
		static readonly global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment RESULT_POSITION_BOTTOM = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;

		Axis getAxisName();

		int countCharacteristics();

		bool isHierarchyActive();

		bool hasSymmetricDrillMode();

		IQvAxis getOtherDrillAxis();

		int countNonStructures();

		int countStructures();

		/// <summary>
		/// Returns a restricted modifiable list, while getCharacteristicsExt returns an
		/// IUnmodifiableList instead.
		/// </summary>
		IRestrictedModifiableList /* of IQvCharacteristic */ getCharacteristics();

		int getHierarchyDrillLevel();

		/// <summary>
		/// Pairs with getHierarchyDrillLevel and resetDrillOperations, which also act on the axis
		/// drill state.
		/// </summary>
		void setHierarchyDrillLevel(int i);

		Alignment getResultAlignment();


		/// <summary>
		/// Looks a characteristic up by integer position; the overload further down looks it up by
		/// string.
		/// </summary>
		IQvCharacteristic getQvCharacteristic(int i);

		string getAxisText();

		bool hasAxisText();

		void setAxisText(string s);

		/// <summary>
		/// supportsHierarchy reports whether the axis offers hierarchies at all, apart from this
		/// on/off state.
		/// </summary>
		void setHierarchyState(bool b);

		bool supportsHierarchy();

		IUnmodifiableList /* <? extends IQvCharacteristic */ getCharacteristicsExt();

		IQvCharacteristic getQvCharacteristic(string s);

		/// <summary>
		/// supportsResultAlignment reports whether this setting applies to the axis.
		/// </summary>
		void setResultAlignment(Alignment a);

		bool supportsResultAlignment();

		void resetDrillOperations();

		/// <summary>
		/// Mode that is read back through hasSymmetricDrillMode.
		/// </summary>
		void setSymmetricDrillMode(bool b);
	}
}
