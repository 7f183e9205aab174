using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// This interface is implemented by characteristics in order to support transient hierarchies.
	/// </summary>
	public interface ITransientHierarchyManager
	{
		/// <summary>
		/// Indicates whether a characteristic supports the creation, update and
		/// deletion of transient hierarchies.
		/// </summary>
		/// <returns>
		/// true if transient hierarchies are supported, otherwise false
		/// </returns>
		bool supportsTransientHierarchies();
		/// <summary>
		/// Creates a new transient hierarchy. The type of the hierarchy
		/// defines the way the transient hierarchy definition is represented.
		/// 
		/// 
		/// </summary>
		ITransientHierarchy createTransientHierarchy(string id, string type);
		/// <summary>
		/// Returns a list of String objects containing the
		/// supported types of transient hierarchy definitions (a.k.a. implementation types)
		/// that is supported by this manager.
		/// 
		/// </summary>
		/// <returns>
		/// A list containing the available implementations for the definitions
		/// of a transient hierarchy, otherwise an empty list.
		/// </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;")]
		java.util.List getSupportedTransientHierarchyDefinitions();
		/// <summary>
		/// Adds the first parameter to the list of transient hierarchies
		/// that are maintained by a characteristic.
		/// 
		/// </summary>
		bool addTransientHierarchy(ITransientHierarchy transientHierarchy);
		/// <summary>
		/// Adds the first parameter to the list of transient hierarchies.
		/// that are maintained by a characteristic.
		/// 
		/// 
		/// </summary>
		bool addTransientHierarchy(ITransientHierarchy transientHierarchy, bool start);
		/// <summary>
		/// Deletes the specified transient hierarchy for the characteristic.
		/// 
		/// 
		/// </summary>
		bool deleteTransientHierarchy(ITransientHierarchy transientHierarchy, bool leafSubstitution);
		/// <summary>
		/// Deletes the specified transient hierarchy for the characteristic.
		/// If no substitution shall be set for the leaves of the respective hierarchy
		/// the second call method is to be used.
		/// 
		/// </summary>
		bool deleteTransientHierarchy(ITransientHierarchy transientHierarchy);
		/// <summary>
		/// Updates the transient hierarchy for the charact. If no substitution shall
		/// be set for the leaves of the respective hierarchy, the second call method with
		/// the flag isleafSubstitution is to be used.
		/// 
		/// </summary>
		bool updateTransientHierarchy(ITransientHierarchy transientHierarchy);
		/// <summary>
		/// Updates the specified transient hierarchy for the characteristic.
		/// 
		/// 
		/// </summary>
		string updateTransientHierarchy(ITransientHierarchy transientHierarchy, bool leafSubstitution);
		/// <summary>
		/// Tries to retrieve a <code>IMdHierarchy</code> object representing the read-only
		/// meta data representation of the requested hierarchy. The hierarchy name can either be
		/// the generated name or the user-defined one.
		/// 
		/// 
		/// </summary>
		/// <param name="transientHierarchyName">
		///  the name of the hierarchy to get, either the systemgenerated or the user-defined one
		/// </param>
		/// <returns>
		/// a IMdHierarchy object representing the meta data representation of the requested hierarchy, otherwise null
		/// </returns>
		IMdHierarchy getTransientHierarchy(string transientHierarchyName);
		/// <summary>
		/// Retrieve the list of transient hierarchies that have been created and added in a chain of commands.
		/// The second parameter determines whether all transient hierarchies, i.e. not only the ones created
		/// in the chain of commands, shall be returned. Whenever a user defined name is passed as the first
		/// parameter substehe second parameter has to be false.
		/// 
		/// 
		/// </summary>
		[Signature("(Z)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
		IUnmodifiableList getTransientHierarchies(bool returnAll);
	}
}
