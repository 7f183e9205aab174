/*
 * Declares the table-design query view, which puts a table design manager and a grid matrix on top
 * of an underlying query view while itself acting as a full IQueryView.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	/// <summary>
	/// The base list names many service, state, event, selector and result-set interfaces beside
	/// IQueryView, and any implementing class must satisfy all of them.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView" })]
    public interface ITableDesignQueryView : IQueryView, dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.application.service.ISupportInfoWriter, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple, IQvCharacteristicContainer {

		// Returns the underlying query view. Because this type is itself an IQueryView, a single
		// reference gives access to both the wrapper and the view it wraps.
		IQueryView getBaseQueryView();

		ITableDesignManager getTableDesignManager();

		// The matrix is an IMxGridMatrix from the display layer, not a result set type.
		dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix getMatrix();

	}

}
