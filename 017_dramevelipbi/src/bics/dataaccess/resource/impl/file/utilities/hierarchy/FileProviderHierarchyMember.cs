/*
 * Represents one member of a hierarchy built by a file provider and acts as the shared base for
 * leaf types, exposing members through IRelationalMember. Each member keeps its parent, node type,
 * name, position index and an array of presentation strings indexed by Presentation.getIndex().
 * getPath walks the parent chain recursively to list the ancestors from the root down. getName
 * turns that list into a bracketed path string, and getObjectKey and ToString reuse it.
 * setRecordDetails fills the presentations from records for the node type's non-key fields, and
 * getValue reads them back with fallbacks for TEXT and DISPLAY_KEY.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy 
{
	
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember"
	})]
	internal abstract class FileProviderHierarchyMember : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember
	{
		// Builds a key such as [A\B\C] for a member C whose parent is B under root A. Each
		// ancestor's internal name is followed by a backslash, then this member's own name is
		// added, all inside brackets; a root member yields [C]. The builder is borrowed from a
		// factory, sized to the path length plus one, and handed back by resolveAndRelease, so it
		// must not be touched after that call.
		[LineNumberTable(new byte[] { 159, 185, 103, 120, 108, 120, 109, 12, 200, 109, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			global::java.util.List path = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).getPath();
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember).TypeHandle), ((global::java.util.Collection)path).size() + 1);
			biStringBuilder.append("[");
			global::java.util.Iterator iterator = ((global::java.util.Collection)path).iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember fileProviderHierarchyMember = (dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)iterator.next());
				biStringBuilder.append(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)fileProviderHierarchyMember).getInternalName());
				// The backslash follows every ancestor, so the last one separates the direct
				// parent from this member's name.
				biStringBuilder.append("\\");
			}
			// Uses the name field rather than getInternalName, so overriding getInternalName
			// changes only the ancestor segments and never this member's own segment.
			biStringBuilder.append(((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).name);
			biStringBuilder.append("]");
			return biStringBuilder.resolveAndRelease();
		}

		// Returns a new ArrayList of ancestors ordered from the root down to the direct parent,
		// excluding this member; a root yields an empty list. The recursion depth equals the
		// member's depth, and each call builds a fresh list, so callers may modify the result.
		[LineNumberTable(new byte[] { 6, 107, 136, 108, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderHierarchyMember;>;")]
		public virtual global::java.util.List getPath()
		{
			if (((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).parent == null)
			{
				return new global::java.util.ArrayList();
			}

			global::java.util.List list = ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).parent.getPath();
			// Adding the parent after the recursive call returns places it last, which gives
			// root-first order: for C under B under A, B.getPath() is [A], and this call yields
			// [A, B].
			list.add((object)((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).parent);
			return list;
		}

		// Segment used when this member appears as an ancestor in getName. It returns the plain
		// name here and is virtual, so a subclass can change only that segment.
		internal virtual string getInternalName()
		{
			return ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).name;
		}

		// The key is the full bracketed path, so two members with the same name under different
		// parents get different keys.
		[LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getObjectKey()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).getName();
		}

		// Sizes the presentation array to 11 slots, so every Presentation.getIndex() used with it
		// must be below 11. Only the KEY slot is filled here, with the name; the others stay null
		// until setRecordDetails or setText writes them.
		[LineNumberTable(new byte[] { 159, 171, 232, 60, 237, 69, 103, 103, 103, 114, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileProviderHierarchyMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNode parent, global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNodeType nodeType, string name, int index)
		{
			this.presentations = new string[11];
			this.parent = parent;
			this.nodeType = nodeType;
			this.name = name;
			this.presentations[global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY.getIndex()] = name;
			this.index = index;
		}

		// Returns the stored presentation when its slot is not null. Otherwise TEXT falls back to
		// the name, DISPLAY_KEY falls back to the object key (the bracketed path), and any other
		// presentation yields null. Example: member C under root B with no text set returns C for
		// TEXT and [B\C] for DISPLAY_KEY.
		[LineNumberTable(new byte[] { 21, 114, 142, 107, 135, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			if ((object)((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).presentations[presentation.getIndex()] != null)
			{
				return ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).presentations[presentation.getIndex()];
			}
			if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
			{
				return ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).name;
			}
			if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)
			{
				return ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).getObjectKey().ToString();
			}
			return null;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType getNodeType()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).nodeType;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNode getParent()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).parent;
		}
		
		// Copies presentation values from records for each presentation the node type lists. A
		// presentation with no field is skipped, and so is the node type's key field (compared by
		// reference), which keeps the KEY slot set from the name. A text presentation whose field
		// is null in the record gets Not Assigned; any other value is stored from getString. A
		// TEXT value written earlier by setText is overwritten whenever the node type lists TEXT
		// with a field.
		[LineNumberTable(new byte[] { 43, 177, 101, 108, 109, 102, 133, 113, 119, 114, 101, 244, 54, 232, 78 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setRecordDetails(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords records)
		{
			global::java.util.Iterator iterator = ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).nodeType.getPresentations().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)iterator.next();
				dramevel.ip.bi.bics.dataaccess.provider.relational.IField presentationField = ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).nodeType.getPresentationField(presentation);
				if (presentationField == null)
				{
				}
				else if (presentationField != ((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).nodeType.getKeyField())
				{
					// Only text presentations get the Not Assigned placeholder. A null non-text
					// field still goes through getString, and its result then depends on IRecords.
					if (((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)presentation).isTextPresentation() && ((dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords)records).isNullValue(presentationField))
					{
						((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).presentations[presentation.getIndex()] = "Not Assigned";
					}
					else
					{
						((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).presentations[presentation.getIndex()] = ((dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords)records).getString(presentationField);
					}
				}
			}
		}

		// Writes the TEXT slot directly, so getValue returns this value instead of falling back to
		// the name.
		[LineNumberTable(new byte[] { 63, 114 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setText(string text)
		{
			((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).presentations[global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT.getIndex()] = text;
		}

		// Position passed at construction; the field is not changed afterwards.
		public virtual int getIndex() {
			return index;
		}

		// Same bracketed path as getName, so string output shows where the member sits in the
		// hierarchy.
		[LineNumberTable(122)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).getName();
		}

		// Each subclass reports its own member type; FileProviderLeaf returns MEMBER.
		[HideFromReflection]
		public abstract global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();

		// Indexed by Presentation.getIndex(). A null entry means the value is not set, which is
		// what makes getValue fall back.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string[] presentations;

		// Null for a root member, which is what ends the recursion in getPath.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNode parent;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNodeType nodeType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int index;
		
		private const string NOT_ASSIGNED_TEXT = "Not Assigned";
	}
}
