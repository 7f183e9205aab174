/*
 * Represents a metadata group that also carries an item class. getForModel resolves the group
 * within a given model: it reuses a group of the same name there, or creates a copy through
 * createDynamicInstance and adds it to that model. ToString renders the base description plus the
 * item class on separate lines.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.web.metadata.definition.common
{
	[Implements(new string[] {"dramevel.ip.bi.metadata.IMdGroup"})]
	public partial class Group : AbstractMetadataObject, IMdGroup, IMdName
	{
		// May be null; ToString prints it as "[null]" in that case.
		internal MdItemClass itemClass;

		public Group(IMetadataProvider mdProvider, IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdItemClass itemClass)
			: base(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup)
		{
			this.itemClass = itemClass;
		}

		protected internal MdItemClass mdItemClass
		{
			[HideFromJava]
			get
			{
				return itemClass;
			}
			internal set
			{
				itemClass = value;
			}
		}

		// Copies every attribute of this group, including its parent group and item class, into a
		// new Group bound to the given provider and model; it does not add the copy anywhere
		// itself.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 24, 127, 31 })]
		protected internal virtual IMdGroup createDynamicInstance(IMetadataProvider mdProvider, IMdModel model)
		{
			Group group = new Group(mdProvider, model, name, caption, description, caption_key, description_key, getDeliveryVersion(), isVisible(), getMdGroup(), getItemClass());
			return group;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(48)]
		public override bool isVisible()
		{
			return base.isVisible();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(43)]
		public override IMdGroup getMdGroup()
		{
			return base.getMdGroup();
		}

		public virtual MdItemClass getItemClass()
		{
			Group group = this;
			return group.mdItemClass;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 165, 102, 109, 102, 162, 110, 108, 130 })]
		public virtual IMdGroup getForModel(IMdModel model)
		{
			// A null model returns this group unchanged; otherwise a group already present under
			// the same name wins over creating a copy.
			if ((model != null))
			{
				IMdGroup group = model.getMdGroup(getName());
				if ((group != null))
				{
					return group;
				}
				// The model is cast to MdModel to register the copy, so a model of any other type
				// causes an invalid cast here.
				group = createDynamicInstance(getMdProvider(), model);
				((MdModel)(object)model).addMdGroup(group);
				return group;
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(53)]
		public override bool isDelivered(int version)
		{
			return base.isDelivered(version);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 11, 139, 112, 114, 147, 127, 2, 156 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			Group group = this;
			// Separators come from the system line.separator property, so the line endings of the
			// output depend on the platform.
			string lineSeparator = java.lang.System2.getProperty("line.separator");
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Group).TypeHandle));
			nextAvailable.append("[Group]").append(lineSeparator);
			nextAvailable.append(base.ToString()).append(lineSeparator);
			string itemClass = (((object)group.mdItemClass == null) ? "[null]" : ((object)group.mdItemClass).ToString());
			nextAvailable.append("  [Item Class] = '").append(itemClass).append("'");
			return nextAvailable.resolveAndRelease();
		}

		public virtual void cleanUpVersions(int maxDeliveryVersion)
		{
		}
	}
}
