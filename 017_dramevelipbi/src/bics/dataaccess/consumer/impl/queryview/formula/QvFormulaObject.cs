/*
 * Represents one operand of a formula, such as a characteristic member, key figure, hierarchy,
 * level or number, and mirrors it into a provider-side formula object. setObjectType stores the
 * operand kind both locally and on the provider. setObject then uses the local kind to decide what
 * form of the value the provider receives, so the kind should be set first. Unless deserialization
 * is in progress, setObject raises STATE_CHANGED. ToString renders the operand according to the
 * formula's member input presentation. getValueType infers a numeric or date type from the
 * provider's value.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using FormulaDefinition = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	public class QvFormulaObject : QvFormulaElement, IQvFormulaObject, IQvFormulaElement, IObject
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvFormula formula;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderQvFormulaObject providerElement;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor m_application;

		/// <summary>
		/// The consumer-side value: a string, member, hierarchy or raw value, depending on the
		/// operand kind.
		/// </summary>
		private object @object;

		/// <summary>
		/// Local copy of the kind passed to setObjectType; getObjectType reads the provider's copy
		/// instead.
		/// </summary>
		private FormulaDefinition.FormulaSignatureElement formulaSignatureElement;

		[HideFromReflection]
		protected internal new bool inDeserialization
		{
			[HideFromJava]
			get
			{
				return 	base.inDeserialization;
			}
			[HideFromJava]
			set
			{
				base.inDeserialization = value;
			}
		}

		[LineNumberTable(9)]
		public virtual object getObject()
		{
			return @object;
		}

		[LineNumberTable(new byte[]
		{
		   24, 104, 103, 103, 103
		})]
		internal QvFormulaObject(ISessionAnchor sessionAnchor, IQvFormula formula, IProviderQvFormulaObject providerElement)
		{
			this.formula = formula;
			this.providerElement = providerElement;
			m_application = sessionAnchor;
		}

		[LineNumberTable(12)]
		public override ISessionAnchor getSessionAnchor()
		{
			return m_application;
		}

		[LineNumberTable(new byte[]
		{
		   24, 127, 13, 141
		})]
		internal override void addUsedCharacteristicMembers(IModifiableListBase addedMembers)
		{
			// Only characteristic members are collected, and the contains check adds each one at
			// most once.
			if (@object != null && @object is IQvCharacteristicMember && !((java.util.List)addedMembers).contains(@object))
			{
				((IModifiableList)addedMembers).add(@object);
			}
		}

		[LineNumberTable(27)]
		public override FormulaElementType getType()
		{
			return FormulaElementType.OBJECT;
		}

		[LineNumberTable(86)]
		public virtual string getAlternativeName()
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
		   39, 131, 159, 2, 3
		})]
		public virtual string getName()
		{
			// A string value is its own name; any other value must implement IObject or the cast
			// throws.
			if (@object is string)
			{
				return (string)@object;
			}
			return ((IObject)@object).getName();
		}

		[LineNumberTable(new byte[]
		{
		   30, 103, 127, 11, 165, 159, 2, 3
		})]
		public virtual string getText()
		{
			// There is no string case here, so the value is expected to implement IObject.
			return ((IObject)@object).getText();
		}

		[LineNumberTable(82)]
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
		   36, 103
		})]
		public override object getProviderObject()
		{
			return providerElement;
		}

		[LineNumberTable(new byte[]
		{
		   45, 127, 3, 127, 12, 223, 10, 172,
		   107, 112, 113, 117, 139
		})]
		public virtual void setObject(object @object)
		{
			// The consumer value is kept as given, while the provider receives a form chosen by
			// the kind stored through setObjectType.
			this.@object = @object;
			if (FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER.Equals(formulaSignatureElement) || FormulaDefinition.FormulaSignatureElement.KEYFIGURE.Equals(formulaSignatureElement))
			{
				// Members and key figures hand over their provider counterpart through
				// IObjectProviderAccess.
				providerElement.setObject(((IObjectProviderAccess)@object).getProviderObject());
			}
			else if (FormulaDefinition.FormulaSignatureElement.HIERARCHY.Equals(formulaSignatureElement))
			{
				// Hierarchies hand over their provider metadata hierarchy.
				providerElement.setObject(((MdHierarchy)@object).getProviderMdHierarchy());
			}
			else if (FormulaDefinition.FormulaSignatureElement.TRANSIENT_HIERARCHY.Equals(formulaSignatureElement) || FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC.Equals(formulaSignatureElement))
			{
				providerElement.setObject(@object);
			}
			else
			{
				// All other kinds, including NUMBER, HIERARCHY_LEVEL and an unset kind, pass the
				// value unchanged.
				providerElement.setObject(@object);
			}
			// Restoring a formula from stored state therefore does not notify listeners.
			if (!inDeserialization)
			{
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(172)]
		public virtual void setObjectType(FormulaDefinition.FormulaSignatureElement formulaSignatureElement)
		{
			this.formulaSignatureElement = formulaSignatureElement;
			// The provider gets the same kind, so getObjectType returns what was set here.
			providerElement.setObjectType(formulaSignatureElement);
		}

		[LineNumberTable(179)]
		public virtual FormulaDefinition.FormulaSignatureElement getObjectType()
		{
			return providerElement.getObjectType();
		}

		[SourceFile("QvFormulaObject.java"), LineNumberTable(new byte[]
		{
		   38, 127, 50, 130, 235, 50, 134, 159,
		   1, 145, 159, 1, 107, 108, 108, 108,
		   108, 108, 112, 113, 113, 113, 113, 113,
		   127, 50, 130, 235, 50, 134, 235, 50,
		   137, 235, 50, 141, 107, 108, 108, 108,
		   112, 113, 227, 50, 130, 227, 50, 134,
		   227, 50, 137, 227, 50, 141, 112, 113,
		   227, 50, 137, 243, 50, 137, 227, 50,
		   141, 108, 108, 108, 108, 172, 108, 108,
		   108, 108, 112, 108, 108, 108, 227, 50,
		   137, 108, 108, 108, 112, 113, 227, 50,
		   137, 243, 50, 137, 227, 50, 141, 112,
		   113, 227, 50, 137, 243, 50, 137, 227,
		   50, 141, 112, 108, 108, 108, 112, 108,
		   108, 108, 227, 50, 137, 108, 108, 108,
		   112, 113, 227, 50, 137, 227, 50, 141,
		   112, 113, 227, 50, 137, 227, 50, 141,
		   108, 108, 108, 108, 130, 191, 3
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// In TEXT presentation, members and hierarchies show their text in quotes and fall
			// back to the name when the text is null or empty. For example, a member with empty
			// text and name X renders as "X".
			if (formula.getMemberInputPresentation() == Presentation.TEXT)
			{
				FormulaDefinition.FormulaSignatureElement formulaSignatureElement2 = formulaSignatureElement;
				if (formulaSignatureElement2 == FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER || 	formulaSignatureElement2 == FormulaDefinition.FormulaSignatureElement.KEYFIGURE )
				{
					string memberText = ((IQvCharacteristicMember)getObject()).getText();
					if (memberText == null || memberText.Length == 0)
					{
						memberText = ((IQvCharacteristicMember)getObject()).getName();
					}
					return "\"" + memberText + "\"";
				}
				if (formulaSignatureElement2 == FormulaDefinition.FormulaSignatureElement.HIERARCHY )
				{
					string name = ((IMdHierarchy)getObject()).getText();
					if (name == null || name.Length == 0)
					{
						name = ((IMdHierarchy)getObject()).getName();
					}
					return "\"" + name + "\"";
				}
				if (formulaSignatureElement2 == FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL  || formulaSignatureElement2 == FormulaDefinition.FormulaSignatureElement.NUMBER )
				{
					// Levels and numbers are printed without quotes.
					return getObject().ToString();
				}
			}
			else
			{
				FormulaDefinition.FormulaSignatureElement formulaSignatureElement3 = formulaSignatureElement;
				// Outside TEXT presentation, members and key figures use their name, never their
				// text.
				if (formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.KEYFIGURE  || formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER )
				{
					string name = ((IQvCharacteristicMember)getObject()).getName();
					return "\"" + name + "\"";
				}
				if (formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.HIERARCHY )
				{
					string name = ((IMdHierarchy)getObject()).getName();
					return "\"" + name + "\"";
				}
				if (formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL  || formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.NUMBER )
				{
					return getObject().ToString();
				}
				// Transient hierarchies and characteristics are rendered only in this branch; in
				// TEXT presentation they reach the empty-string return.
				if (formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.TRANSIENT_HIERARCHY )
				{
					string name = getObject().ToString();
					return "\"" + name + "\"";
				}
				if (formulaSignatureElement3 == FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC )
				{
					string name = getObject().ToString();
					return "\"" + name + "\"";
				}
			}
			// Unmatched kinds, including an unset kind, render as an empty string.
			return "";
		}

		[LineNumberTable(new byte[]
		{
		   38, 119, 159, 1, 176, 108, 107, 134,
		   107, 134, 107, 134, 107, 166
		})]
		public virtual ValueType getValueType()
		{
			// Only NUMBER and HIERARCHY_LEVEL operands have a value type; any other kind throws.
			if ((formulaSignatureElement != FormulaDefinition.FormulaSignatureElement.NUMBER) && (formulaSignatureElement != FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL))
			{
				throw new java.lang.UnsupportedOperationException("Formula object does not have a value type");
			}
			// The type comes from the provider's value, not from the local field. A Double maps to
			// DOUBLE and a Date maps to CALENDAR_DAY, while any type not listed here yields null.
			object value = (providerElement.getObject());
			if (value is java.lang.Double)
			{
				return ValueType.DOUBLE;
			}
			if (value is java.lang.Integer)
			{
				return ValueType.INTEGER;
			}
			if (value is java.util.Date)
			{
				return ValueType.CALENDAR_DAY;
			}
			if (value is java.lang.Long)
			{
				return ValueType.LONG;
			}
			return null;
		}

		[LineNumberTable(1), Modifiers(Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void setInDeserialization(bool inDeserializationValue)
		{
			base.setInDeserialization(inDeserializationValue);
		}
	}
}
