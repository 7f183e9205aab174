/*
 * Collects metadata items into an OrderedUniqueMdItemStorage keyed by item name. Items come either
 * ready-made through addItem or as raw fields through addNewItem, which builds an Item first. sort
 * reorders the storage in place, and getItems copies the current contents into a new array, so
 * call sort before getItems when sorted output is needed.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.web.metadata.definition.common;

namespace dramevel.ip.bi.web.metadata.definition.tools
{
	public class MdItemCollector : java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 153, 136, 11 }), MethodImpl(MethodImplOptions.NoInlining)]
		public MdItemCollector()
		{
			this.itemStorage = new OrderedUniqueMdItemStorage();
		}

		[LineNumberTable(new byte[]
		{
			159,
			137,
			67,
			121,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addNewItem(IMetadataProvider mdProvider, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdItemClass mdItemClass, IMdParameterReference[] parameterReferences)
		{
			// The flag becomes 0 or 1 and is turned back into a bool for the Item constructor, so
			// the value passed on equals isVisible.
			int visible = isVisible ? 1 : 0;
			// The second constructor argument is always null when items are built here.
			Item item = new Item(mdProvider, null, name, caption, description, caption_key, description_key, deliveryVersion, visible != 0, mdGroup, mdItemClass, parameterReferences);
			this.addItem(item);
		}

		[LineNumberTable(new byte[] { 159, 167, 113, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMdItem[] getItems()
		{
			// The array is sized from the current count, so it holds exactly the items stored at
			// the moment of the call.
			IMdItem[] array = new IMdItem[this.itemStorage.size()];
			this.itemStorage.toArray(array);
			return array;
		}

		[LineNumberTable(new byte[] { 159, 173, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void sort()
		{
			this.itemStorage.sort();
		}

		[LineNumberTable(new byte[] { 159, 158, 115 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addItem(IMdItem item)
		{
			// The item's name is used as its key in the storage.
			this.itemStorage.addElement(item.getName(), item);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly OrderedUniqueMdItemStorage itemStorage;
	}
}
