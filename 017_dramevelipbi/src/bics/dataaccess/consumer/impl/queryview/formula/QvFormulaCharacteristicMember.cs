/*
 * A formula element standing for one characteristic member. The consumer-side member is kept here,
 * and its provider counterpart is pushed into the wrapped provider formula element. The session
 * anchor and the member presentation come from the owning formula. setMember keeps the two sides
 * in step and raises STATE_CHANGED, addUsedCharacteristicMembers lets the formula collect the
 * members it uses, and ToString renders the member as a quoted literal.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCharacteristicMember" })]
	public class QvFormulaCharacteristicMember : QvFormulaElement, IQvFormulaCharacteristicMember, 
		IQvFormulaElement
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderQvFormulaCharacteristicMember providerElement;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvFormulaInternal formula;

		// Consumer-side member; null until setMember is first called, and it is what getMember and
		// ToString read.
		private IQvCharacteristicMember characteristicMember;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 179, 104, 103, 103 })]
		internal QvFormulaCharacteristicMember(IQvFormulaInternal formula, IProviderQvFormulaCharacteristicMember
			 providerElement) : base()
		{
			this.providerElement = providerElement;
			this.formula = formula;
		}

		public virtual IQvCharacteristicMember getMember()
		{
			return characteristicMember;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(44)]
		public override ISessionAnchor getSessionAnchor()
		{
			return formula.getSessionAnchor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 10, 108, 103, 113, 171, 127, 6, 108, 101, 145, 101, 
			140, 139 })]
		public virtual void setMember(IQvCharacteristicMember member)
		{
			// Reference comparison: setting the same member again neither touches the provider nor
			// raises an event.
			if (characteristicMember != member)
			{
				characteristicMember = member;
				object objectProviderAccess = ((IObjectProviderAccess)characteristicMember).getProviderObject
					();
				// The provider side only receives a member whose provider object is a provider
				// characteristic member; anything else clears it.
				if (objectProviderAccess is IProviderQvCharacteristicMember)
				{
					// A literal member is withheld from the provider when its characteristic
					// cannot take single-member literals. The provider then sees no member while
					// this element still reports the literal.
					if (member.getType() == MemberType.LITERAL_MEMBER && !member.getCharacteristic()
						.getSelectionStateCapabilities().supportsSingleMemberLiterals())
					{
						providerElement.setMember(null);
					}
					else
					{
						providerElement.setMember((IProviderQvCharacteristicMember)objectProviderAccess);
					}
				}
				else
				{
					providerElement.setMember(null);
				}
				// Raised once per actual change, whichever branch set the provider member.
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 41, 124, 141 })]
		internal override void addUsedCharacteristicMembers(IModifiableListBase list)
		{
			// Null members are skipped, and a member already in the list is not added twice.
			if (characteristicMember != null && !((java.util.List)list).contains(characteristicMember))
			{
				((IModifiableList)list).add(characteristicMember);
			}
		}

		public override object getProviderObject()
		{
			return providerElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[] { 59, 130, 181, 140, 113, 140, 133, 204, 127, 20 })]
		public override string ToString()
		{
			string member;
			// In text presentation a null or empty text falls back to the technical name;
			// otherwise the name is used directly.
			if (formula.getMemberInputPresentation() == Presentation.TEXT)
			{
				member = getMember().getText();
				if (member == null || java.lang.String.instancehelper_length(member) == 0)
				{
					member = getMember().getName();
				}
			}
			else
			{
				member = getMember().getName();
			}
			java.lang.CharSequence quote;
			quote.__ref = "'";
			java.lang.CharSequence escapedQuote;
			escapedQuote.__ref = "\\'";
			// Single quotes are backslash-escaped before wrapping, e.g. a member named O'Neil
			// renders as 'O\'Neil'.
			string memberEscaped = java.lang.String.instancehelper_replace(member, quote, escapedQuote);
			return java.lang.String.valueOf((object)new java.lang.StringBuilder("'").append(
				memberEscaped).append("'"));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override void setInDeserialization(bool deserializing)
		{
			// Only forwards to the base implementation.
			base.setInDeserialization(deserializing);
		}

		[HideFromReflection]
		protected internal new bool inDeserialization
		{
			[HideFromJava]
			get
			{
				return base.inDeserialization;
			}
			[HideFromJava]
			set
			{
				base.inDeserialization = value;
			}
		}
	}
}
