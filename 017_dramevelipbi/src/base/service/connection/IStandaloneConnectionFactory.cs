using java;
using System;

namespace dramevel.ip.bi.@base.service.connection
{

	using IObjectFactory = dramevel.ip.bi.@base.service.objectfactory.IObjectFactory;

	using ObjectType = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType;

	using Properties = java.util.Properties;

	/// <summary>
	/// <p>
	/// Factory to create and register IStandaloneConnection instances.
	///  </p>
	/// 
	/// </summary>
	public interface IStandaloneConnectionFactory
	{
		/// <summary>
		/// Object type under which a standalone connection factory is registered.
		/// </summary>
		static readonly ObjectType STANDALONE_CONNECTION_FACTORY_OBJECT_TYPE = ObjectType.create("STANDALONE_CONNECTION_FACTORY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IStandaloneConnectionFactory).TypeHandle), null);

		void setPool(IConnectionPool icp);

		ISystemDescription[] getAdditionalVirtualSystems();

		/// <summary>
		/// Creates a new instance of a bi plugin connection. </summary>
		// throws ConnectionException
		object createConnection(string s, java.util.Properties p);

		/// <summary>
		/// Variant of the deprecated prepareLandscapeSystem that reports a boolean result.
		/// </summary>
		bool prepareLandscapeSystem2(string alias, Properties properties);

		/// <summary>
		/// Servers are started and stopped by a string key.
		/// </summary>
		bool startServer(string s);

		void stopServer(string s);

		/// <summary>
		/// Closes the factory itself; closeConnection below closes a single alias.
		/// </summary>
		void close();

		/// <summary>
		/// Closes registered connection based on stored connection alias-IConnection name and sets the state inactive.
		/// <code>
		/// service.closeConnection();
		/// </code> </summary>
		/// <param name="connectionAlias"> specifies the connection alias </param>
		void closeConnection(string s);

		/// <summary>
		/// Creates a new instance of a bi plugin connection. This is needed for aliases like
		/// "VIRTUAL_SBW".
		/// </summary>
		/// <param name="alias"> the alias of the connection </param>
		/// <param name="userSettings"> additional connection settings
		///  </param>
		// throws ConnectionException
		object createConnection(string alias, Properties userSettings, Properties systemSettings);

		/// <summary>
		/// Returns the current object factory. This method is only used for the BICS.
		/// </summary>
		[Obsolete]
		IObjectFactory getObjectFactory();

		/// <summary>
		/// Counterpart of setPool.
		/// </summary>
		IConnectionPool getPool();

		/// <summary>
		/// Provides the connection state of a connection alias and connection for supporting packages and clients. </summary>
		/// <param name="connectionAlias"> The alias name of the connection to be checked </param>
		/// <param name="connection"> The connection in order to check if it is alive or died for some network reasons. </param>
		bool isAlive(string connectionAlias, object connection);

		/// <summary>
		/// Tells a landscape factory apart from a plain standalone one.
		/// </summary>
		bool isLandscapeFactory();

		/// @deprecated Use prepareLandscapeSystem2 instead 
		[Obsolete]
		void prepareLandscapeSystem(string string1, Properties properties);

		/// @deprecated 
		[Obsolete]
		void setObjectFactory(IObjectFactory iof);
	}
}
