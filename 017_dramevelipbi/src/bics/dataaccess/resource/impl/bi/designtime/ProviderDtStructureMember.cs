/*
 * Models one member of a design-time structure as a node in a parent/child hierarchy, built from
 * the metadata row given to the constructor. Parent links are not stored: getParent resolves the
 * PARENT_ID value through the owning structure on every call, while children are added from
 * outside through addChild. The level number is computed on first use by walking up the parents,
 * then cached and used as an index into the structure hierarchy's level list. The key figure is
 * likewise created lazily from the BASED_ON_NAME and BASED_ON_TEXT fields. The explicit interface
 * members forward through the Bridge methods to the concrete getters, so interface callers reach
 * the same logic.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember", "dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IBIProviderObject" })]
	public partial class ProviderDtStructureMember : ProviderDtObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject, global::dramevel.ip.bi.@base.application.@base.IObjectExt
	{
		// Stays null until the first addChild call, and readers treat null as no children, so
		// getType, getChildrenCount and getChildren each check for it.
		internal java.util.List children;

		// Cache filled by getKeyFigure; while BASED_ON_NAME is null or empty it stays null, so
		// every call reads the metadata again.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtKeyFigure keyFigure;

		// -1 means not yet computed; getLevelNumber replaces it with the member's depth, where 0
		// is a root.
		internal int levelNumber;

		// Owning structure, used to resolve parent ids and to reach the hierarchy levels, and
		// returned both as the info object and as the node type.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure structure;

		public virtual bool hasParent()
		{
			// Runs the full getParent lookup on each call, including the self-reference check.
			if ((object)getParent() != null)
			{
				return true;
			}
			return false;
		}

		public virtual int getId()
		{
			// Read from the metadata row on each call; getParent compares it with PARENT_ID.
			return metaData.getInt("ID");
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure getInfoObject()
		{
			return structure;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtKeyFigure getKeyFigure()
		{
			if ((object)keyFigure == null)
			{
				string basedOnName = metaData.getString("BASED_ON_NAME");
				// Only a non-empty name creates a key figure; the text is passed as read and may
				// be null.
				if (basedOnName != null && global::java.lang.String.instancehelper_length(basedOnName) > 0)
				{
					keyFigure = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtKeyFigure(basedOnName, metaData.getString("BASED_ON_TEXT"));
				}
			}
			return keyFigure;
		}

		protected internal ProviderDtStructureMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure structure, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow metaData)
			: base(metaData)
		{
			// The sentinel must be set here so the first getLevelNumber call computes the depth
			// instead of returning a stale value.
			levelNumber = -1;
			this.structure = structure;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember getParent()
		{
			int parentId = metaData.getInt("PARENT_ID");
			// Both zero and the member's own id mean root. For example, a row with ID 5 and
			// PARENT_ID 5 returns null here, which also stops getLevelNumber from calling itself
			// on the same member.
			if (parentId == 0 || parentId == getId())
			{
				return null;
			}
			// The result of getMember is cast to this class, so an object of any other type raises
			// an invalid cast.
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember)structure.getMember(parentId);
		}

		// Does not check for duplicates, so adding the same child twice lists it twice. The
		// child's parent is not set here, because it always comes from its own metadata.
		internal virtual void addChild(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember child)
		{
			if ((object)children == null)
			{
				children = new global::java.util.ArrayList();
			}
			children.add((object)child);
		}

		internal virtual int getLevelNumber()
		{
			// For a chain A (root) ← B ← C, calling this on C asks B, which asks A. A gets 0, B
			// gets 1 and C gets 2, and each result is cached so later calls return at once.
			if (levelNumber == -1)
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember parent = getParent();
				if ((object)parent == null)
				{
					levelNumber = 0;
				}
				else
				{
					levelNumber = parent.getLevelNumber() + 1;
				}
			}
			return levelNumber;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtStructureLevel getLevel()
		{
			// The depth is used as an index into the hierarchy's level list, so a member deeper
			// than the number of levels makes List.get throw.
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtStructureLevel)structure.getHierarchy().getLevels().get(getLevelNumber());
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			// The type depends on the children added so far, so a member reports MEMBER until
			// addChild has been called for it.
			if (children != null && children.size() > 0)
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE;
			}
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
		}

		public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Key presentations return the technical name, or the alternative name when the
			// presentation is also a display presentation and one exists; every other presentation
			// returns the text.
			if (presentation.isKeyPresentation())
			{
				if (presentation.isDisplayPresentation() && hasAlternativeName())
				{
					return getAlternativeName();
				}
				return getName();
			}
			return getText();
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute attribute)
		{
			// Attribute members are not provided; the result is null for any attribute.
			return null;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType getNodeType()
		{
			// The owning structure serves as the node type for every member.
			return structure;
		}

		public virtual int getChildrenCount()
		{
			if ((object)children == null)
			{
				return 0;
			}
			return children.size();
		}

		// drillLevel is ignored. The internal list itself is returned, so callers that change it
		// change this member's children, while the empty case returns an immutable list.
		public virtual global::java.util.List getChildren(int drillLevel)
		{
			if ((object)children == null)
			{
				return global::java.util.Collections.emptyList();
			}
			return children;
		}

		public virtual global::java.util.Date getDate()
		{
			// None of the typed value accessors below applies to a structure member, so each one
			// throws UnsupportedOperationException.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		public virtual long getTimeSpan()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		public virtual double getDouble()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		public virtual int getInt()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[global::IKVM.Attributes.NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject getInfoObjectBridge()
		{
			// Exposes getInfoObject under the interface return type; the explicit interface
			// implementations below call these Bridge methods.
			return getInfoObject();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode getParentBridge()
		{
			// Widens the result of getParent to the node interface; null passes through for roots.
			return getParent();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel getLevelBridge()
		{
			// Same as getLevel, so it throws when the depth exceeds the number of hierarchy
			// levels.
			return getLevel();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getKeyFigure", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtKeyFigure;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtKeyFigure getKeyFigureBridge()
		{
			// Returns the cached key figure, or null when no name is present.
			return getKeyFigure();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtKeyFigure global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember.getKeyFigure()
		{
			// The interface call goes through the Bridge method to the concrete getter, so it uses
			// the same cache.
			return getKeyFigureBridge();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember.getInfoObject()
		{
			return getInfoObjectBridge();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode.getParent()
		{
			// Runs the same PARENT_ID lookup as the public getParent.
			return getParentBridge();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode.getLevel()
		{
			return getLevelBridge();
		}
	}
}
