/*
 * Presents a file provider characteristic as a relational hierarchy node type. Key field,
 * presentations, attributes, name and text all come from that characteristic. The hierarchy fills
 * a name-keyed member cache through addMember, and getMember reads from it.
 * createNotAssignedNodeType builds a separate node type for a characteristic named
 * NOT_ASSIGNED_KEY with the text "Not Assigned", which reuses the original key field. There is no
 * alternative name and no selection capabilities, and the member list, literal member and
 * selection factory methods all return null.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy;
using java;
using java.util;
using IKVM.Attributes;
using HashMap = java.util.HashMap;
using List = java.util.List;
using Map = java.util.Map;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy
{
	[Implements(new String[] {"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType", "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMemberAccessSupport"})]
	[Modifiers(Modifiers.Super)]
	internal sealed class FileProviderNodeType : java.lang.Object, IRelationalNodeType, IAttribute, IField, IObject, IRelationalMemberAccessSupport
	{
		[LineNumberTable(new byte[] {159, 176, 104, 103, 107})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileProviderNodeType(FileProviderHierarchy hierarchy, FileProviderCharacteristic characteristic)
		{
			this.characteristic = characteristic;
			this.memberCache = new HashMap();
		}
		
		[LineNumberTable(new byte[] {159, 167, 118, 114})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FileProviderNodeType createNotAssignedNodeType(FileProviderHierarchy hierarchy, FileProviderCharacteristic characteristic)
		{
			// The new characteristic belongs to the same provider as the given one but gets its
			// own fixed name and text.
			FileProviderCharacteristic notAssigned = new FileProviderCharacteristic(characteristic.getProvider(), FileProviderNodeType.NOT_ASSIGNED_KEY, "Not Assigned");
			// Apart from what the constructor sets up, the only field given to the new
			// characteristic is the source key field, registered under Presentation.KEY.
			notAssigned.addField(Presentation.KEY, characteristic.getKeyField());
			return new FileProviderNodeType(hierarchy, notAssigned);
		}
		
		[LineNumberTable(new byte[] {159, 182, 115})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void  addMember(FileProviderHierarchyMember member)
		{
			// Members are keyed by name, so a second member with the same name replaces the first.
			this.memberCache.put(member.getName(), member);
		}
		
		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IField getKeyField()
		{
			return this.characteristic.getKeyField();
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[LineNumberTable(new byte[] {0, 113, 112, 140, 112, 140})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getPresentations()
		{
			// Copying the list means the two additions below never change the characteristic's own
			// list. For example, [KEY, TEXT] becomes [KEY, TEXT, DISPLAY_KEY].
			ArrayList presentations = new ArrayList(this.characteristic.getPresentations());
			if (!presentations.contains(Presentation.DISPLAY_KEY))
				presentations.add(Presentation.DISPLAY_KEY);
			if (!presentations.contains(Presentation.TEXT))
				presentations.add(Presentation.TEXT);
			return presentations;
		}
		
		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IField getPresentationField(Presentation nt)
		{
			return this.characteristic.getPresentationField(nt);
		}
		
		[LineNumberTable(67)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasAttributes()
		{
			return this.characteristic.hasAttributes();
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
		[LineNumberTable(72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getAttributes()
		{
			return this.characteristic.getAttributes();
		}
		
		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// The node type's value type is the value type of the key field, and its length below
			// is the key field's length.
			return this.characteristic.getKeyField().getValueType();
		}
		
		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getFieldLength()
		{
			return this.characteristic.getKeyField().getFieldLength();
		}
		
		[LineNumberTable(87)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getName()
		{
			return this.characteristic.getName();
		}
		
		public bool hasAlternativeName()
		{
			return false;
		}
		
		public string getAlternativeName()
		{
			return null;
		}
		
		[LineNumberTable(102)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getText()
		{
			return this.characteristic.getText();
		}
		
		public IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return null;
		}
		
		[LineNumberTable(113)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRelationalMember getMember(string name)
		{
			// Looks only in the cache and returns null when no member with that name has been
			// added.
			return (IRelationalMember) this.memberCache.get(name);
		}
		
		[LineNumberTable(new byte[] {67, 107})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  clearMemberCache()
		{
			// Replacing the map drops every cached member, so getMember returns null until members
			// are added again.
			this.memberCache = new HashMap();
		}
		
		[Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		public List getMembers(int dimension)
		{
			return null;
		}
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/selections/IRelationalSelection;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		public List getMembers(IRelationalSelection relationalSelection)
		{
			return null;
		}
		
		public IRelationalLiteralMember createLiteralMember()
		{
			return null;
		}
		
		public IRelationalSelection createSelectionComponent(Selection.ComponentType component)
		{
			return null;
		}
		
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(146)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// A characteristic named COUNTRY gives "Node Type COUNTRY".
			return new java.lang.StringBuilder("Node Type ").append(this.characteristic.getName()).ToString();
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private FileProviderCharacteristic characteristic;
		
		// Maps each member name to the hierarchy member added through addMember.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderHierarchyMember;>;")]
		private Map memberCache;

		internal const string NOT_ASSIGNED_KEY = "1HIER_REST";
	}
}
