using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	
	/// <summary>
	/// A BusinessObjectContext provides a context for a group of nodes. It connects a Global Shared Object with an InfoObject
	/// and defines the stucture and / or operations that are valid for this type of nodes.
	/// <br />
	/// Read-only representation of a business object context as contained in the root element of a keyfigure hierarchy.
	/// </summary>
	public interface IMdBusinessObjectContext
	{
		/// <summary>
		/// Identifies the business object context and the node it applies to; each name is paired
		/// with its own namespace.
		/// </summary>
		string getName();
		string getNamespace();
		string getNodeName();
		string getNodeNamespace();
		/// <summary>
		/// Gives the CCTS name and namespace of the context, as a separate pair from the node name.
		/// </summary>
		string getCCTSName();
		string getCCTSNamespace();
		/// <summary>
		/// Gives the system alias used for object-based navigation from nodes in this context.
		/// </summary>
		string getObjectBasedNavigationSystemAlias();
		/// <summary>
		/// Returns the info object that this context connects to the global shared object.
		/// </summary>
		IMdInfoObject getInfoObject();
	}
}
