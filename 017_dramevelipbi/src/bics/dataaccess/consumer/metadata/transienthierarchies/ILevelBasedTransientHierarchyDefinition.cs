using System.Collections.Generic;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// Interface for the level-based hierarchy.
	/// </summary>
	public interface ILevelBasedTransientHierarchyDefinition : ITransientHierarchyDefinition, ITransientHierarchySelectionElement
	{
		/// <summary>
		/// Creates a new ITransientLevel object.
		/// </summary>
		/// <returns>
		/// A new ITransientLevel object
		/// </returns>
		ITransientLevel createTransientLevel();
		/// <summary>
		/// Adds a new level that is at the position specified by the first parameter.
		/// </summary>
		bool addTransientLevel(int position, ITransientLevel pLevel);
		/// <summary>
		/// Adds a new level that is at the position specified by the first parameter.
		/// 
		/// </summary>
		bool addTransientLevel(int position, ITransientLevel pLevel, bool transferDefinition);
		/// <summary>
		/// Returns the ITransientLevel at the position specified.
		/// 
		/// </summary>
		/// <param name="position">
		/// The position a ITransientLevel is at
		/// </param>
		/// <returns>
		/// The ITransientLevel at the position specified
		/// </returns>
		ITransientLevel getTransientLevel(int position);
		/// <summary>
		/// Removes the ITransientLevel at the position specified.
		/// 
		/// </summary>
		/// <param name="position">
		/// The position a ITransientLevel is at
		/// </param>
		/// <returns>
		/// true if the ITransientLevel was removed, otherwise false
		/// </returns>
		bool removeTransientLevel(int position);
		/// <summary>
		/// Removes the specified ITransientLevel.
		/// 
		/// </summary>
		/// <param name="pLevel">
		/// The ITransientLevel that will be removed
		/// </param>
		/// <returns>
		/// true if the specified ITransientLevel was removed
		/// </returns>
		bool removeTransientLevel(ITransientLevel pLevel);
		/// <summary>
		/// Removes all levels.
		/// </summary>
		void clearTransientLevels();
		/// <summary>
		/// Returns the level of a ITransientLevel object.
		/// 
		/// </summary>
		/// <param name="level">
		/// The ITransientLevel whose level should be returned
		/// </param>
		/// <returns>
		/// The level of the specified ITransientLevel
		/// </returns>
		int getLevelNumber(ITransientLevel level);
		/// <summary>
		/// Returns the levels in position order. The Signature attribute records the element type,
		/// ITransientLevel.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientLevel;>;")]
		java.util.List getTransientLevels();
		/// <summary>
		/// Signals the definition that all its objects are now finally applied at the definition end point and that no other addition must be done.
		/// This is currently only used for validations and must not be used by a garbage collection. It tells the transient hierarchy service "validate now!".
		/// </summary>
		bool transferDefinition();
	}
}
