/*
 * Adapts relational hierarchy data to the consumer-facing level and member interfaces. RelLevel
 * wraps one relational level: it reads the level's number and text straight from it, and turns
 * each of its relational members into a member object by handing it to the owning RelHierarchy.
 * AbstractQvCharacteristicConsumerMember is a base for characteristic members. Subclasses supply
 * type, name, text and internal id, and the class builds key or text values, display strings,
 * identifiers and the selection component from those plus the characteristic given to its
 * constructor. Many capabilities return fixed defaults (null, false, an empty list, this) or throw
 * UnsupportedOperationException. The selector-typed members at the end forward to the
 * query-view-typed virtual methods, so a subclass override is seen through either interface.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel" })]
	public class RelLevel : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel
	{
		// Owning hierarchy; getNodes uses it as the factory for member objects, so a level can
		// only produce members through the hierarchy it was built with.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private RelHierarchy hierarchy;
		// Relational level being wrapped; it is the source of the number, the text and the raw
		// node list. Both fields are assigned only in the constructor.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLevel providerLevel;
		// Passes the wrapped level's number through unchanged; no offset or range check is applied
		// here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(24)]
		public virtual int getLevelNumber()
		{
			return providerLevel.getLevelNumber();
		}
		// Internal, so only code in the same assembly can create levels. Neither argument is
		// checked for null; a null providerLevel fails on the first getter call, and a null outer
		// fails in getNodes once a node is found.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			159,
			104,
			103,
			103
		})]
		internal RelLevel(RelHierarchy outer, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLevel providerLevel)
		{
			this.hierarchy = outer;
			this.providerLevel = providerLevel;
		}
		// Passes the wrapped level's text through unchanged, null included.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(29)]
		public virtual string getLevelText()
		{
			return providerLevel.getLevelText();
		}
		// Builds a new list on every call by converting each relational member in the level's node
		// order. For example, a level with three nodes yields a three-element list whose entries
		// are the hierarchy's member objects for those nodes, in the same order. An empty node
		// list yields an empty list without touching the hierarchy.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			176,
			108,
			108,
			120,
			51,
			168
		})]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelInfoObjectMember;>;")]
		public virtual java.util.List getNodes()
		{
			java.util.List nodes = providerLevel.getNodes();
			// Capacity is preset to the source size so the list never needs to grow. Because it is
			// a separate list, callers that change the result leave the provider's own list
			// untouched.
			java.util.List result = new java.util.ArrayList(nodes.size());
			java.util.Iterator it = nodes.iterator();
			while (it.hasNext())
			{
				// Every element must be an IRelationalMember; any other element makes the cast
				// throw, and no list is returned.
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember node = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember)((object)it.next());
				// Conversion is left to the hierarchy, so how members are created or shared is
				// decided there and not in the level.
				result.add(this.hierarchy.createMember(node));
			}
			return result;
		}
	}
}
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	/// <summary>
	/// Most methods are virtual, so a subclass can replace any default below. The explicit
	/// interface implementations at the end still reach those overrides.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember" })]
	public abstract class AbstractQvCharacteristicConsumerMember : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember
	{
		// Characteristic this member belongs to. The constructor does not check it for null.
		// Characteristic, info object and query-view lookups all read it, and the query-view and
		// global-identifier lookups dereference it.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic;
		// Subclasses supply these four values; getValue, getDisplayString and both identifier
		// methods are built from them.
		[global::IKVM.Attributes.HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();
		[global::IKVM.Attributes.HideFromReflection]
		public abstract string getName();
		[global::IKVM.Attributes.HideFromReflection]
		public abstract string getText();
		[global::IKVM.Attributes.HideFromReflection]
		public abstract int getInternalId();
		// Returns the same characteristic as getCharacteristic and getQvCharacteristic, typed here
		// as an info object.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject getInfoObject()
		{
			return this.characteristic;
		}
		// Chooses between key and text by presentation. KEY or KEY_NOT_COMPOUND gives getName();
		// every other presentation gives getText(). For example, with name "A1" and text "North",
		// KEY gives "A1" and any other constant gives "North".
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			32,
			118,
			137
		})]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Compares by reference, so only the shared constant instances count as key
			// presentations. Null and any other value fall through to the text.
			if (object.ReferenceEquals(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) || object.ReferenceEquals(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND))
			{
				return this.getName();
			}
			return this.getText();
		}
		// Returns PARTIALLY_CONTAINED for every component and path, null included; neither
		// argument is read.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(123)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, string memberPath)
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.PARTIALLY_CONTAINED;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic()
		{
			return this.characteristic;
		}
		// Display string is the plain text. Every getDisplayString overload below ends here,
		// whatever presentation type or attribute flag it is given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(174)]
		public virtual string getDisplayString()
		{
			return this.getText();
		}
		// No attribute members are offered; null comes back for any attribute, and the
		// selector-typed forwarder returns the same null.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return null;
		}
		// The member is its own persistent form; this matches isPermaObject returning true and
		// retrievePermaObject also returning this.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getPermaObject()
		{
			return this;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember retrievePermaObject()
		{
			return this;
		}
		// No hierarchy node is linked to the member, so callers must allow for null.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getNode()
		{
			return null;
		}
		// Same result as getQueryView; both fetch the query view from the characteristic on each
		// call.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(292)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
		{
			return this.getCharacteristic().getQueryView();
		}
		// Protected so only subclasses build members. The characteristic is stored as given and is
		// never replaced afterwards.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			173,
			104,
			103
		})]
		protected internal AbstractQvCharacteristicConsumerMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
		{
			this.characteristic = characteristic;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic()
		{
			return this.characteristic;
		}
		// Key built from two parts: the member type's name, then the member name. The exact string
		// format is left to ComponentSerializer.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(61)]
		public virtual string getMemberIdentifier()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(this.getType().getName(), this.getName());
		}
		// Like getMemberIdentifier but with the info object's name between type name and member
		// name, so two members with equal names in different characteristics get different keys.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(66)]
		public virtual string getGlobalMemberIdentifier()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(this.getType().getName(), this.getInfoObject().getName(), this.getName());
		}
		// Members of this kind carry no time span; the call throws instead of returning a value.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(74)]
		public virtual long getTimeSpan()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		// Presentation type is ignored; the result equals getValue(presentation).
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(94)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return this.getValue(presentation);
		}
		// No alternative name is kept; hasAlternativeName returns false to match, so callers
		// checking it first never see the null.
		public virtual string getAlternativeName()
		{
			return null;
		}
		public virtual bool hasAlternativeName()
		{
			return false;
		}
		// Path is passed as null; the two-argument overload ignores it anyway.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(118)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			return this.containedInSelection(component, null);
		}
		// Builds a single-member selection component for this member through the characteristic.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			81,
			118,
			103
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember createSelection()
		{
			// Two casts here: the characteristic must also be a selector IInfoObject, and the
			// component it creates for SINGLE_MEMBER must be an ISingleMember. If either does not
			// hold, the cast throws.
			dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember newMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)this.getCharacteristic()).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
			// The member itself is put into the component before it is returned.
			newMember.set(this);
			return newMember;
		}
		// Base value equals the normal value for this member kind.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(149)]
		public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return this.getValue(presentation);
		}
		// Presentation type is ignored here as well.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(158)]
		public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return this.getValue(presentation);
		}
		// No date value; returns null.
		public virtual java.util.Date getDate()
		{
			return null;
		}
		// Presentation type is ignored; result equals getDisplayString().
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(182)]
		public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return this.getDisplayString();
		}
		// Attribute flag is ignored because no attribute members exist.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(190)]
		public virtual string getDisplayString(bool omitAttributes)
		{
			return this.getDisplayString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(199)]
		public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
		{
			return this.getDisplayString();
		}
		// Numeric and boolean reads are not supported; getDouble, getInt, getLong and getBoolean
		// all throw UnsupportedOperationException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(207)]
		public virtual double getDouble()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(215)]
		public virtual int getInt()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(223)]
		public virtual long getLong()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(231)]
		public virtual bool getBoolean()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		// Throws; callers should check hasDocuments first, which returns false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(239)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		public virtual bool hasDocuments()
		{
			return false;
		}
		// Collections.emptyList is immutable, so adding to the returned list throws.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(255)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		public virtual java.util.List getRRIReceivers()
		{
			return java.util.Collections.emptyList();
		}
		// Member is never marked as a report-to-report sender, generic or not. processGenericRRI
		// matches with null, and subComponentsHaveDifferentRRIReceivers returns false.
		public virtual bool isGenericRRISender()
		{
			return false;
		}
		public virtual bool isRRISender()
		{
			return false;
		}
		public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			return null;
		}
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return false;
		}
		// Reads the query view from the characteristic on every call. A null characteristic makes
		// this and getSelector throw.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(297)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			return this.getCharacteristic().getQueryView();
		}
		// No sub type is kept; hasSubType returns false to match.
		public virtual dramevel.ip.bi.@base.application.@base.SemanticValueType getSubType()
		{
			return null;
		}
		public virtual bool hasSubType()
		{
			return false;
		}
		// Never highlighted.
		public virtual bool isHighlighted()
		{
			return false;
		}
		// True fits getPermaObject and retrievePermaObject returning this.
		public virtual bool isPermaObject()
		{
			return true;
		}
		// No input string for selection is kept; null here and false from
		// hasInputStringForSelection.
		public virtual string getInputStringForSelection()
		{
			return null;
		}
		public virtual bool hasInputStringForSelection()
		{
			return false;
		}
		// Key type is fixed at REGULAR_KEY for every member of this class unless a subclass
		// overrides it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(365)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
		}
		// Returns the characteristic at the selector-level type. It goes through the virtual
		// getCharacteristic, so an override there changes this result too.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getSelectorCharacteristic()
		{
			return this.getCharacteristic();
		}
		// Widens getAttributeMember to the selector attribute-member type; still null unless a
		// subclass overrides.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember getSelectorAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return this.getAttributeMember(attribute);
		}
		// Both permaObject forwarders lead back to getPermaObject, so the info-object and
		// characteristic views of the persistent member agree.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getInfoObjectMemberPermaObject()
		{
			return this.getPermaObject();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember getCharacteristicMemberPermaObject()
		{
			return this.getPermaObject();
		}
		// Widens getInfoObject to the selector info-object type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getSelectorInfoObject()
		{
			return this.getInfoObject();
		}
		// Both retrieve forwarders lead back to retrievePermaObject.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retrieveInfoObjectMemberPermaObject()
		{
			return this.retrievePermaObject();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember retrieveCharacteristicMemberPermaObject()
		{
			return this.retrievePermaObject();
		}
		// Widens getNode to the selector node type; null by default.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getNode", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode getSelectorNode()
		{
			return this.getNode();
		}
		// Widens the query view from getSelector to the selector type used by IContext.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getContextSelector()
		{
			return this.getSelector();
		}
		// Explicit implementation for callers typed as ICharacteristicMember; it reaches
		// getCharacteristic through the forwarder above.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
		{
			return this.getSelectorCharacteristic();
		}
		// Reaches the virtual getNode, so a subclass that supplies a node is seen through this
		// interface too.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
		{
			return this.getSelectorNode();
		}
		// Keeps ICharacteristicMember callers on the same persistent object as query-view callers.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return this.getCharacteristicMemberPermaObject();
		}
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return this.retrieveCharacteristicMemberPermaObject();
		}
		// Routes IInfoObjectMember callers to the virtual getAttributeMember.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return this.getSelectorAttributeMember(attribute);
		}
		// Routes IInfoObjectMember callers to the virtual getInfoObject, which returns the stored
		// characteristic.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return this.getSelectorInfoObject();
		}
		// IInfoObjectMember persistence lookups end at retrievePermaObject and getPermaObject,
		// returning this by default.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return this.retrieveInfoObjectMemberPermaObject();
		}
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return this.getInfoObjectMemberPermaObject();
		}
		// IContext callers get the query view by way of getContextSelector and getSelector.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return this.getContextSelector();
		}
	}
}
