/*
 * A list of requested objects that is both modifiable and restricted-modifiable. It is set up in
 * one call from an application, a list of value helper suppliers, a setupChanging flag and the
 * requested objects themselves. A synchronizer can be attached, and isResultSetChanging reports
 * whether the result set is changing.
 */
using List = java.util.List;

using IApplication = dramevel.ip.bi.@base.application.IApplication;
using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;
using ISynchronizer = dramevel.ip.bi.bics.dataaccess.consumer.@base.ISynchronizer;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public interface IRequestedObjectsBase : IModifiableListBase, IRestrictedModifiableListBase {

		void setSynchronizer(ISynchronizer sync);

		bool isResultSetChanging();

		void setupRequestedObjects(IApplication application, IUnmodifiableList valueHelperSuppliers,
				bool setupChanging, List requestedObjects);
	}
}
