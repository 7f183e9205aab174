/*
 * Represents the key figures of a relational query view as one structure. The constructor turns
 * each supplied key figure into a member data cell with its own member index and record-storage
 * context id. It also records the longest member name and text, and marks the member list as
 * complete. getSelectedMembers reads the query view's selection state and narrows the members to
 * the component that refers to this structure. Several fixed presentation lists and selection
 * capabilities describe what callers may ask for, and many interface methods return constant
 * answers. Member and length queries depend on the constructor having run, since it adds the
 * members and computes the lengths.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{
			"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure", 
			"dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic", 
			"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSuppor" + 
			"t"
		})]
	public class RelStructure : global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport
	{
		internal global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer currencyUnitContainer;
		// Shared by all instances and fixed in the static constructor as KEY, DISPLAY_KEY, TEXT in
		// that order. It is a fixed-size list from Arrays.asList, so adding to or removing from it
		// throws.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::java.util.List PRESENTATIONS;
		// Built once from PRESENTATIONS in the static constructor and returned unchanged by
		// getSelectionStateCapabilities.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities SELECTION_STATE_CAPABILITIES;
		// Holds only TEXT after construction, with room reserved for two entries. The getter
		// returns this same list, so changes a caller makes to it show up here.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		internal global::java.util.List memberAccessPresentations;
		// Like memberAccessPresentations, starts with TEXT only and is handed out directly by
		// getResultSetPresentations.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		internal global::java.util.List resultSetPresentations;
		// The localized caption returned by getText, while getName and ToString return the fixed
		// literal instead.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string keyfigureText;
		// Length of the longest member name across all key figures; stays 0 when the key figure
		// list is empty. getPresentationLength returns it for key presentations.
		internal int memberKeyLength;
		// Length of the longest member text across all key figures, 0 for an empty list; used for
		// non-key presentations.
		internal int memberTextLength;
		// Created on first use by getMemberAccessSelectionCapabilities and reused afterwards.
		private global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities memberAccessSelectionCapabilities;
		
		// Returns the members allowed by the query view's current selection state. The query view
		// must implement IProviderSelectorSelectionStateSupport, otherwise the cast fails with an
		// InvalidCastException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				42, 108, 107, 137, 145, 101, 108, 108, 234, 61, 
				232, 70
			})]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2" +
			"queryview/RelStructureMemberDataCell;>;")]
		public virtual global::java.util.List getSelectedMembers()
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection selection = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport)queryView).getSelectionState();
			// A selection covering everything needs no filtering, so every member is returned.
			if (selection.isAll())
			{
				return getMembers();
			}
			// Walks the components of the selection's cartesian product. The first component whose
			// info object is this very instance decides the result, and any later matches are
			// never looked at.
			global::java.util.Iterator iterator = selection.getCartesianProduct().getComponents().iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent component = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)iterator.next();
				// Reference comparison, so only a component bound to this exact structure object
				// counts, not an equal one.
				if ((object)component.getInfoObject() == (object)this)
				{
					return getMembers((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)component);
				}
			}
			// No component refers to this structure, which is treated the same as a selection of
			// all members.
			return getMembers();
		}
		
		// Builds one member per key figure. Context ids are taken consecutively starting at
		// nextRecordStorageContextId; the parameter is a copied int, so the caller's counter does
		// not advance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				9, 105, 113, 108, 113, 108, 113, 119, 103, 162, 
				101, 127, 0, 103, 109, 109, 136, 109, 109, 232, 
				55, 232, 76, 103, 107
			})]
		public RelStructure(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView queryView, global::dramevel.ip.bi.@base.service.localization.ILocalization localization, global::java.util.List keyfigures, int nextRecordStorageContextId)
			 : base(queryView)
			
		{
			// Adds drill-down to the capability set inherited from the base class.
			capabilities.add((global::java.lang.Object)global::dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN);
			memberAccessPresentations = new global::java.util.ArrayList(2);
			memberAccessPresentations.add((global::java.lang.Object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			resultSetPresentations = new global::java.util.ArrayList(2);
			resultSetPresentations.add((global::java.lang.Object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			// The lookup is keyed by the runtime class, so a subclass would fetch the text under
			// its own class rather than RelStructure.
			keyfigureText = localization.getLocalizedString(((global::java.lang.Object)this).getClass(), "Keyfigures");
			global::java.util.Iterator iterator = keyfigures.iterator();
			int index = 0;
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure keyfigure = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure)iterator.next();
				// Example: with three key figures and nextRecordStorageContextId 10, the members
				// get indexes 0, 1, 2 and context ids 10, 11, 12.
				int memberIndex = index;
				index = index + 1;
				int contextId = nextRecordStorageContextId;
				nextRecordStorageContextId = nextRecordStorageContextId + 1;
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell member = new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell(this, keyfigure, memberIndex, contextId);
				addMember(member);
				// Keeps the maximum name length seen so far. For example, names "A" and "REVENUE"
				// leave memberKeyLength at 7.
				int length = member.getName().Length;
				if (memberKeyLength < length)
				{
					memberKeyLength = length;
				}
				// The same running maximum for texts. Texts "Qty" and "Net revenue" give 11.
				length = member.getText().Length;
				if (memberTextLength < length)
				{
					memberTextLength = length;
				}
			}
			// Set after the loop, so the structure claims a complete member list even when no key
			// figures were passed.
			hasAllMembers = true;
			currencyUnitContainer = new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer();
		}
		
		// Returns the base class member cache as is, with no selection applied; getSelectedMembers
		// is the filtered variant.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(319)]
		public override global::java.util.List getMembers()
		{
			return getMemberCache();
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;" +
			">;")]
		public virtual global::java.util.List getPresentations()
		{
			return PRESENTATIONS;
		}
		
		// PRESENTATIONS must be assigned first, because the selection capabilities are built from
		// it on the next line.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				159, 178, 159, 9
			})]
		static RelStructure()
		{
			PRESENTATIONS = global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, 
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, 
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT
			});
			SELECTION_STATE_CAPABILITIES = new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectBase.SelectionCapabilities(PRESENTATIONS);
		}
		
		// Result rows are always reported as hidden. setResultVisibility ignores its argument and
		// returns false, so this never changes.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(112)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN;
		}
		
		public virtual bool setResultVisibility(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility)
		{
			return false;
		}
		
		// No result-set sorting is offered; callers receive null.
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting()
		{
			return null;
		}
		
		// Member values are always treated as strings.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(136)]
		public override global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return global::dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}
		
		public override bool haveMembersText()
		{
			return true;
		}
		
		public override string getBaseInfoObjectName()
		{
			return null;
		}
		
		// A fixed technical name, independent of locale. getText supplies the localized caption.
		public override string getName()
		{
			return "Keyfigures";
		}
		
		public override bool hasAlternativeName()
		{
			return false;
		}
		
		public override string getAlternativeName()
		{
			return null;
		}
		
		public override string getText()
		{
			return keyfigureText;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic getBaseMdCharacteristic()
		{
			return null;
		}
		
		public virtual bool isSharedCharacteristic()
		{
			return false;
		}
		
		// Always true; it marks this characteristic as the key figure structure.
		public virtual bool containsKeyfigures()
		{
			return true;
		}
		
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return "Keyfigures";
		}
		
		public virtual bool supportsSelectionState()
		{
			return true;
		}
		
		// Returns the shared static capabilities built from PRESENTATIONS.
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			return SELECTION_STATE_CAPABILITIES;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;" +
			">;")]
		public virtual global::java.util.List getMemberAccessPresentations()
		{
			return memberAccessPresentations;
		}
		
		public virtual void retrievePresentations(global::java.util.Collection presentations)
		{
		}
		
		public virtual void retrievePresentations(global::java.util.Collection presentations, global::java.util.Collection members)
		{
		}
		
		public virtual bool isCompound()
		{
			return false;
		}
		
		public virtual bool isDocumentRelevant()
		{
			return false;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;" +
			">;")]
		public virtual global::java.util.List getResultSetPresentations()
		{
			return resultSetPresentations;
		}
		
		// Key presentations report the longest member name and every other presentation the
		// longest text. For example, with the name "REVENUE" and the text "Net revenue", KEY gives
		// 7 and TEXT gives 11.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				160, 183, 107, 135
			})]
		public virtual int getPresentationLength(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			if (presentation.isKeyPresentation())
			{
				return memberKeyLength;
			}
			return memberTextLength;
		}
		
		// Built lazily from getPresentations rather than the static list, so a subclass that
		// overrides getPresentations changes what this returns. The instance is cached after the
		// first call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				160, 194, 107, 145
			})]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			if (memberAccessSelectionCapabilities == null)
			{
				memberAccessSelectionCapabilities = new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectBase.SelectionCapabilities(getPresentations());
			}
			return memberAccessSelectionCapabilities;
		}
		
		// No member formatter is provided; callers receive null.
		public override global::dramevel.ip.bi.@base.service.formatter.IFormatter getMemberFormatter()
		{
			return null;
		}
		
		public virtual void resetForInitializationAfterVariableSubmit()
		{
		}
		
		// Explicit implementation, reachable only through IProviderMemberAccessSupport. It passes
		// the component type to __nb25c60f9d71b21872d1df348 and returns that result unchanged.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			return __nb25c60f9d71b21872d1df348(componentType);
		}
		
		// Explicit interface implementation that returns the result of __n483697d0bc6e995ff2bb84d9
		// unchanged.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
		{
			return __n483697d0bc6e995ff2bb84d9();
		}
		
		// Explicit interface implementation that returns the result of __nfd8df682f42d3816ab092b51
		// unchanged.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return __nfd8df682f42d3816ab092b51();
		}
	}
}
