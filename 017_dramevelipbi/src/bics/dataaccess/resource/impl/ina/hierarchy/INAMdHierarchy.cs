/*
 * Describes one hierarchy of a characteristic from a JSON object, exposing its name, its
 * description and whether its structure is fully balanced. The name, the text and the level-based
 * flag are read once in the constructor. The capability list is built on first request from the
 * connection of the owning characteristic's query view and is then cached. Member access is
 * answered by the owning characteristic, which receives this object, and the provider-interface
 * methods all route to getMemberAccessHierarchy.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy",
		"dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyMemberAccessSupport"
	})]
	public partial class INAMdHierarchy : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyMemberAccessSupport
	{
		// The owning characteristic. It supplies both the connection used for capability checks
		// and the member-access hierarchy.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvHierarchyCharacteristic characteristic;

		private bool levelBased;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.json.api.IJsonObject json;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		// Null until getSupportedCapabilities first runs. After that it holds one or three entries
		// for the lifetime of this object.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdHierarchyCapability;>;")]
		private java.util.List capabilities;

		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvHierarchyCharacteristic getCharacteristic()
		{
			return this.characteristic;
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual bool isLevelBased()
		{
			return this.levelBased;
		}

		[LineNumberTable(127)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy getMemberAccessHierarchy()
		{
			// The characteristic receives this object and produces the member-access hierarchy;
			// nothing is cached here.
			return this.characteristic.getMemberAccessHierarchy(this);
		}

		public virtual string getText()
		{
			return this.text;
		}

		[LineNumberTable(new byte[]
		{
			159, 183, 232, 55, 231, 74, 103, 103, 
			118, 118, 127, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAMdHierarchy(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvHierarchyCharacteristic characteristic, dramevel.ip.bi.bics.json.api.IJsonObject json)
		{
			this.levelBased = false;
			this.characteristic = characteristic;
			this.json = json;
			// The name also serves as the alternative name and the hierarchy name returned further
			// down.
			this.name = this.json.getString("Name");
			this.text = this.json.getString("Description");
			// The constant string is the receiver, so only the exact, case-sensitive
			// "FullyBalanced" makes the hierarchy level-based.
			this.levelBased = java.lang.String.instancehelper_equals("FullyBalanced", (object)this.json.getString("Structure"));
		}

		// Fixed at 0 for every hierarchy built this way.
		public virtual int getDefaultDrillLevel()
		{
			return 0;
		}

		public virtual bool hasAlternativeName()
		{
			return true;
		}

		[LineNumberTable(69)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return this.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(79)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// Goes through getSupportedCapabilities, so the list is built before the check. A
			// capability of another type is simply not contained.
			return this.getSupportedCapabilities().contains((object)capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdHierarchyCapability;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			34, 107, 107, 113, 127, 0, 113, 177
		})]
		public virtual java.util.List getSupportedCapabilities()
		{
			// Built once and cached, so a change in server capabilities after the first call is
			// not reflected. Example: a server that supports EXPAND_HIERARCHY_BOTTOM_UP gives
			// NODE_ALIGNMENT_TOP, NODE_ALIGNMENT_BOTTOM and MAINTAINS_HIERARCHY_LEVEL_CACHE;
			// otherwise only NODE_ALIGNMENT_TOP is present.
			if (this.capabilities == null)
			{
				this.capabilities = (java.util.List)new java.util.ArrayList();
				this.capabilities.add((object)dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
				if (((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this.characteristic).getQueryView().getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.EXPAND_HIERARCHY_BOTTOM_UP))
				{
					this.capabilities.add((object)dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
					this.capabilities.add((object)dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.MAINTAINS_HIERARCHY_LEVEL_CACHE);
				}
			}
			// The cached list itself is returned, so a caller that adds to it changes what
			// supports reports.
			return this.capabilities;
		}

		[LineNumberTable(97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getHierarchyName()
		{
			return this.getName();
		}

		// No version or validity range is known, so these methods return null.
		public virtual string getVersion()
		{
			return null;
		}

		public virtual java.util.Date getValidFrom()
		{
			return null;
		}

		public virtual java.util.Date getValidTo()
		{
			return null;
		}

		public virtual bool supportsMemberAccess()
		{
			return true;
		}

		// The argument is ignored, and supportsMemberAccess keeps returning true.
		public virtual void setSupportsMemberAccess(bool supports)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMemberAccessHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy getProviderMemberAccessHierarchy()
		{
			// Both this bridge and the explicit interface method below end in
			// getMemberAccessHierarchy, so overriding that one method changes all three.
			return this.getMemberAccessHierarchy();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyMemberAccessSupport.getMemberAccessHierarchy()
		{
			return this.getProviderMemberAccessHierarchy();
		}
	}
}
