/*
 * Keeps a level-based transient hierarchy as a TreeMap from level number to ITransientLevel, and
 * transferDefinition copies it onto the provider-side definition held by the base class. The add
 * and remove methods keep level numbers non-negative and let one level object sit under at most
 * one number. Because the TreeMap is keyed by Integer, getTransientLevels and transferDefinition
 * visit the levels in ascending level-number order. Levels must be added before transferDefinition
 * runs: with an empty map it returns false and leaves the provider definition untouched.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	
	using IProviderLevelBasedTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderLevelBasedTransientHierarchyDefinition;
	using IProviderTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition;
	using IProviderTransientLevel = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientLevel;
	using IProviderGroupingAttribute = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderGroupingAttribute;
	using IProviderGroupingElement = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderGroupingElement;
	using IGroupingAttribute = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingAttribute;
	using IGroupingElement = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingElement;
	using ILevelBasedTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ILevelBasedTransientHierarchyDefinition;
	using ITransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition;
	using ITransientHierarchySelectionElement = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement;
	using ITransientLevel = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientLevel;
	using TransientHierarchyDefinitionType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType;
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using MapEntry = java.util.MapEntry;
	using Set = java.util.Set;
	using TreeMap = java.util.TreeMap;
	
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ILevelBasedTransientHierarchyDefinition"})]
	public class LevelBasedTransientHierarchyDefinition:TransientHierarchyDefinition, ILevelBasedTransientHierarchyDefinition
	{
		// This field is internal, so code elsewhere in the assembly can change it directly, past
		// the checks in addTransientLevel.
		[IKVM.Attributes.Signature("Ljava/util/TreeMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientLevel;>;")]
		internal TreeMap levels;
		
		// Returns false for a negative number, a null level, or a level already stored under
		// another number. Otherwise it stores the level when the number is free or
		// forceReplacement is set. Example: with level L at 2, adding L at 3 fails. Adding L at 2
		// fails unless forced, and forced it just stores L again. Adding another level M at 2
		// fails unforced, and forced it replaces L, which then drops out of the hierarchy.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 127, (byte) 99, (byte) 109, (byte) 130, (byte) 104, (byte) 110, (byte) 130, (byte) 124, (byte) 115, (byte) 130})]
		public virtual bool addTransientLevel(int levelNumber, ITransientLevel transientLevel, bool forceReplacement)
		{
			if (levelNumber < 0 || transientLevel == null)
				return false;
			
			// A result of -1 means the object is not stored yet. Any other number different from
			// levelNumber means it already sits elsewhere.
			int levNumberOfOtherLevel = getLevelNumber(transientLevel);
			if (levNumberOfOtherLevel != - 1 && levNumberOfOtherLevel != levelNumber)
				return false;
			
            if (!levels.containsKey(java.lang.Integer.valueOf(levelNumber)) || forceReplacement)
			{
                levels.put(java.lang.Integer.valueOf(levelNumber), transientLevel);
				return true;
			}
			return false;
		}
		
		// Returns the key of the entry holding this exact object, or -1. containsValue matches by
		// equals, but the loop compares references, so an equal but distinct level object ends
		// with -1 after a full scan.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 55, (byte) 113, (byte) 130, (byte) 108, (byte) 120, (byte) 108, (byte) 19, (byte) 232, (byte) 69})]
		public virtual int getLevelNumber(ITransientLevel transientLevel)
		{
			if (!levels.containsValue(transientLevel))
				return - 1;
			
			Set entrySet = levels.entrySet();
			Iterator iter = entrySet.iterator();
			while (iter.hasNext())
			{
				MapEntry mapEntry = (MapEntry) iter.next();
				if ((object) mapEntry.getValue() == (object) transientLevel)
					return ((java.lang.Integer) mapEntry.getKey()).intValue();
			}
			return - 1;
		}
		
		// Returns true only when the number was a key. The -1 that getLevelNumber gives for an
		// unknown level is not a key when levels come through addTransientLevel, because that
		// method rejects negatives.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 32, (byte) 118, (byte) 114, (byte) 130})]
		public virtual bool removeTransientLevel(int levelNumber)
		{
            if (levels.containsKey(java.lang.Integer.valueOf(levelNumber)))
			{
                levels.remove(java.lang.Integer.valueOf(levelNumber));
				return true;
			}
			return false;
		}
		
		// The provider definition is handed to the base constructor. The level map starts empty,
		// so transferDefinition returns false until levels are added.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 177, (byte) 105, (byte) 107})]
		public LevelBasedTransientHierarchyDefinition(IProviderTransientHierarchyDefinition definition):base(definition)
		{
			levels = new TreeMap();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 41)]
		public override TransientHierarchyDefinitionType getTransientHierarchyDefinitionType()
		{
			return TransientHierarchyDefinitionType.LEVEL_GROUP;
		}
		
		// The new level is bound to this definition but not registered; it becomes part of the
		// hierarchy only through addTransientLevel.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 46)]
		public virtual ITransientLevel createTransientLevel()
		{
			return new TransientLevel(this);
		}
		
		// Returns a new list in ascending level-number order, so changing the list does not change
		// the stored levels.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientLevel;>;")]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 51)]
		public virtual List getTransientLevels()
		{
			return new ArrayList(levels.values());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 56)]
		public virtual bool addTransientLevel(int levelNumber, ITransientLevel transientLevel)
		{
			return addTransientLevel(levelNumber, transientLevel, false);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 77)]
		public virtual ITransientLevel getTransientLevel(int levelNumber)
		{
			return (ITransientLevel) levels.get(java.lang.Integer.valueOf(levelNumber));
		}
		
		// A null level counts as already removed and returns true. Any other level is looked up by
		// identity, and a level that is not stored yields -1 and therefore false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 41, (byte) 102, (byte) 130, (byte) 104})]
		public virtual bool removeTransientLevel(ITransientLevel transientLevel)
		{
			if (transientLevel == null)
			{
				// nothing to remove
				return true;
			}
			
			int lvlNumber = getLevelNumber(transientLevel);
			return removeTransientLevel(lvlNumber);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 50, (byte) 107})]
		public virtual void  clearTransientLevels()
		{
			levels.clear();
		}
		
		// For each level in ascending order, it sets a default text if none is set and creates a
		// provider level with that number and text. It then copies the grouping attribute name
		// onto a new provider grouping attribute and adds the level to the provider's level list.
		// The cast of the base definition to IProviderLevelBasedTransientHierarchyDefinition
		// throws if it holds another kind of provider definition.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 69, (byte) 112, (byte) 130, (byte) 108, (byte) 108, (byte) 98, (byte) 121, (byte) 110, (byte) 110, (byte) 108, (byte) 189, (byte) 150, (byte) 105, (byte) 108, (byte) 137, (byte) 115, (byte) 110, (byte) 105, (byte) 133, (byte) 130, (byte) 240, (byte) 44, (byte) 235, (byte) 86})]
		public virtual bool transferDefinition()
		{
			LevelBasedTransientHierarchyDefinition impl = this;

			if (levels.size() == 0)
			{
				// Level set is empty ...
				return false;
			}

			// Transfer LEVELS ...
			IProviderLevelBasedTransientHierarchyDefinition providerHierDef = (IProviderLevelBasedTransientHierarchyDefinition) impl.definition;
			Set entrySet = levels.entrySet();

			// This stays 1 only while every add to the provider's level list returns true.
			// Example: with three levels where the second add returns false, it becomes 0, the
			// third level is still created and added, and the method returns false.
			int result = 1;
			Iterator iter = entrySet.iterator();
			while (iter.hasNext())
			{
				MapEntry mapEntry = (MapEntry) iter.next();
				java.lang.Integer levelNumber = (java.lang.Integer) mapEntry.getKey();
				ITransientLevel transientLevel = (ITransientLevel) mapEntry.getValue();

				// name the LEVEL ...
				if (transientLevel.getLevelText() == null)
				{
                    // A level without text is named from its number, so level 2 becomes LEVEL_2.
                    // The text is also written back to the consumer-side level.
                    transientLevel.setLevelText("LEVEL_" + levelNumber);
				}

                IProviderTransientLevel provLevel = providerHierDef.createLevel(levelNumber.intValue(), transientLevel.getLevelText());

				// Transfer GROUPING ELEMENT ...
				IGroupingElement grouping = transientLevel.getGroupingElement();
                // Only grouping attributes can be transferred. Any other grouping element,
                // including null, returns false at once: provider levels already added for lower
                // numbers stay in place, and this level's provider level is created but not added.
                if (grouping is IGroupingAttribute)
				{
					IGroupingAttribute groupingAttribute = (IGroupingAttribute) grouping;

                    // The cast relies on the provider level returning a grouping attribute when
                    // GROUPING_ATTRIBUTE is requested.
                    IProviderGroupingAttribute provGrouping = (IProviderGroupingAttribute) provLevel.createGroupingElement(IProviderGroupingElement.GroupingElementType.GROUPING_ATTRIBUTE);
					provGrouping.setAttributeName(groupingAttribute.getAttributeName());
					provLevel.setGroupingElement(provGrouping);
				}
				else
				{
					return false; // undefined case
				}

				result &= providerHierDef.getLevels().add(provLevel) ? 1 : 0;
			}

			return result != 0;
		}				
	}
}
