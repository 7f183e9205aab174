/*
 * Adds a visibility flag, a delivery version and a group reference to the MdName base. The
 * delivery version decides whether an object counts as delivered for a given version, and ToString
 * extends the base text with the group name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.definition;
//package dramevel.ip.bi.metadata.impl;
namespace dramevel.ip.bi.metadata.impl
{
	public abstract class AbstractMetadataObject : MdName
	{
		private bool visible;
		private int deliveryVersion;
		private IMdGroup mdGroup;

		[LineNumberTable(new byte[]{ 159, 137, 99, 243, 59, 231, 70, 104, 103, 
			104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMetadataObject(IMetadataProvider mdProvider, IMdModel mdModel, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup) : base(mdProvider, mdModel, name, caption, description, caption_key, description_key)
		{
			// visible starts true and the parameter then overrides it. The shorter constructor
			// leaves it true, with deliveryVersion 0 and no group.
			visible = true;
			this.deliveryVersion = deliveryVersion;
			visible = isVisible;
			this.mdGroup = mdGroup;
		}

		[LineNumberTable(new byte[]{ 159, 170, 234, 52, 231, 77})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMetadataObject(IMetadataProvider mdProvider, IMdModel mdModel) : base(mdProvider, mdModel)
		{
			visible = true;
		}

		public virtual void setDeliveryVersion(int deliveryVersion)
		{
			this.deliveryVersion = deliveryVersion;
		}

		public virtual int getDeliveryVersion()
		{
			return deliveryVersion;
		}

		public virtual bool isDelivered(int version)
		{
			// Delivered when the object's version is at or below the one asked for: with
			// deliveryVersion 3, versions 5 and 3 give true and version 2 gives false.
			if (deliveryVersion <= version)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]{ 159, 189, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setInitialDeliveryVersion(int deliveryVersion)
		{
			// Goes through the virtual setter, so a subclass override of setDeliveryVersion also
			// applies to the initial value.
			setDeliveryVersion(deliveryVersion);
		}

		protected internal virtual int getGlobalDeliveryVersion()
		{
			return 9999;
		}

		protected internal virtual int getGlobalItemOrderPosition(int i)
		{
			return i;
		}

		protected internal virtual void setMdGroup(IMdGroup mdGroup)
		{
			this.mdGroup = mdGroup;
		}

		public virtual IMdGroup getMdGroup()
		{
			return mdGroup;
		}

		public virtual bool isVisible()
		{
			return visible;
		}

		public virtual void setVisible(bool isVisible)
		{
			visible = isVisible;
		}

		[LineNumberTable(new byte[]{ 26, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setMdItemGroup(IMdGroup mdGroup)
		{
			// Delegates to setMdGroup, so overriding that setter also changes this path.
			setMdGroup(mdGroup);
		}

		//behavioral methods
		[LineNumberTable(new byte[]{
			31, 139, 112, 179, 127, 2, 156
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The line separator comes from the Java system property, so the break between the
			// base text and the group line follows the platform the code runs on.
			string lineSeparator = java.lang.System2.getProperty("line.separator");
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(AbstractMetadataObject).TypeHandle));
			nextAvailable.append(base.ToString()).append(lineSeparator);
			// A missing group prints as [null] instead of throwing.
			string value = ((mdGroup != null) ? mdGroup.getName() : "[null]");
			nextAvailable.append("  [MdGroup] = '").append(value).append("'");
			return nextAvailable.resolveAndRelease();
		}
	}
}
