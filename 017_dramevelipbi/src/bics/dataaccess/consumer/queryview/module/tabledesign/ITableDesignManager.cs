using java;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.@base.service.xml;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;

    /// <summary>
    /// Attribute mirrors the Java interfaces implemented; keep it consistent with the base list.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModule", "dramevel.ip.bi.base.event.IEventSource" })]
	public interface ITableDesignManager : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModule, IEventSource
	{
		// Root element of the table design state returned by getStateXml and consumed by the
		// setStateXml overloads.
		new const string XML_TAG = "TABLE_DESIGN";

		// ##################################################
		// ######## Table Design Module related methods #####
		// ##################################################

		/// <summary>
		/// Returns the matrix containing cell information.
		/// </summary>
		/// <returns> cell matrix </returns>
		ITableDesignMatrix getMatrix();

		/// <summary>
		/// Returns all available operations. Operations can be active and inactive depending on the current state of the manager.
		/// The first operation in the collection runtime is the default at the same time.
		/// </summary>
		/// <returns> operations collection </returns>
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdNamedOperationCollection<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		ITdNamedOperationCollection getOperations();

		/// <summary>
		/// Returns the current style manager.
		/// </summary>
		/// <returns> style manager </returns>
		ITableDesignStyleManager getStyleManager();

		/// <summary>
		/// Returns the table design state XML representation. In order to create query views based on this state
		/// this representation needs to be passed to the information provider service.
		/// </summary>
		/// <returns> table design xml state </returns>
		string getStateXml();

		/// <summary>
		/// Returns the formula manager.
		/// </summary>
		/// <returns> formula manager </returns>
		ITableDesignFormulaManager getFormulaManager();

		/// <summary>
		/// Returns the query view.
		/// </summary>
		/// <returns> query view </returns>
		ITableDesignQueryView getQueryView();

		/// <summary>
		/// Returns the address manager of the Table Design Module. Address Manager handles addresses of grid elements and allows to examine properties
		/// of these elements and handling of members in these areas.
		/// </summary>
		/// <returns> Table Design Address Manager </returns>
		ITableDesignAddressManager getAddressManager();

		// ### End of TableDesignModule related methods ####

		/// <summary>
		/// Saves the current view.
		/// </summary>
		/// <param name="viewId"> view identification </param>
		/// <param name="desc"> view description </param>
		/// <param name="isStatic"> saves view as static (not yet supported) </param>
		/// <param name="isAdHocQuery"> saves view as temporary (no global query in catalog) </param>
		/// <returns> true if successful </returns>
		bool saveView(string viewId, string desc, bool isStatic, bool isAdHocQuery);


		// Both setStateXml overloads replace the state, whereas addStateXml takes the same string
		// form and adds to the current state.
		void setStateXml(IDomReader reader);

		void setStateXml(string state);

		void addStateXml(string state);

		// Utilities are obtained from the manager rather than created on their own.
		ITableDesignUtilities getUtilities();

		// Builder for a manager: set the query view and the pivot table settings, then call build.
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract), SourceFile("ITableDesignManager.java")]
		public interface ITableDesignManagerCandidate
		{
			void setQueryView(IQueryView queryView);

			void setPivotTableSettings(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings ptSettings);

			/// <summary>
			/// Returns the configured manager; build relies on the setters having been called
			/// first.
			/// </summary>
			ITableDesignManager build();
		}
	}

}
