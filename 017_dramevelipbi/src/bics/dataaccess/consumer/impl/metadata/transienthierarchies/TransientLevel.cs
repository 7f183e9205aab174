/*
 * Describes one level of a level-based transient hierarchy: an editable level text and grouping
 * element, plus a level number that is not kept here but is asked of the owning hierarchy
 * definition on each call. A level is tied to one definition for its whole life, so its number is
 * whatever that definition answers at the time of the call.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientLevel"})]
	public class TransientLevel : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientLevel
	{
		internal int levelNumber;
		
		internal dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ILevelBasedTransientHierarchyDefinition definition;
		
		internal string levelText;
		
		internal dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingElement groupingElement;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 168, 232, 52, 231, 77, 103})]
		public TransientLevel(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ILevelBasedTransientHierarchyDefinition definition)
		{
			this.levelNumber = -1;
			// The definition is required, because getLevelNumber depends on it.
			this.definition = definition;
		}
		public virtual void  setLevelText(string levelText)
		{
			this.levelText = levelText;
		}
		public virtual string getLevelText()
		{
			return this.levelText;
		}
		public virtual void  setGroupingElement(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingElement groupingElement)
		{
			this.groupingElement = groupingElement;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingElement getGroupingElement()
		{
			return this.groupingElement;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(52)]
		public virtual int getLevelNumber()
		{
			// Passes this level to the definition, which supplies the number; a null definition
			// given to the constructor makes this throw NullReferenceException.
			return this.definition.getLevelNumber(this);
		}
	}
}
