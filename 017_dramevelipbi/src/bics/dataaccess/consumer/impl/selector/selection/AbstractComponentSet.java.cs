/*
 * Base class for a selection component that combines several child components on one info object
 * as a union or an intersection. The children live in the protected components list. validate
 * walks that list and checks each child in turn, then asks each child to validate itself, and
 * finally calls providerValidate. getDisplayString joins the children's low members with OR or
 * AND. String input, reading state from the DOM and literal resolution throw
 * UnsupportedOperationException, writing state does nothing, and single-member queries report
 * none.
 */
using System;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.service.xml;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	/// <summary>
	/// Abstract implementation of the component set interface.
	/// </summary>
	/// <remarks>
	/// Abstract implementation of the component set interface.
	/// </remarks>
	/// <seealso cref="IUnion"/>
	/// <seealso cref="IIntersect"/>
	public abstract class AbstractComponentSet : Component, IUnion, IIntersect
	{
		/// <summary>
		/// Children of the set, in display and comparison order; validate and getDisplayString
		/// expect each entry to be an IComponentBase that is also an IRange.
		/// </summary>
		protected internal IObjectListWithProviderObjects components;

		public virtual IObjectListWithProviderObjects getComponents()
		{
			return components;
		}

		public override IInfoObject getInfoObject()
		{
			return infoObject;
		}

		/// <summary>
		/// After clearing, getDisplayString returns null and validate reduces to providerValidate.
		/// </summary>
		public virtual void clear()
		{
			components.clear();
		}

		// The validation checks if all inner components have the same characteristic as
		// the component set.
		// It finally checks if all components have a valid selection.
		// It also checks if the presentations of all range components, they must be the same
		public override bool validate(ISelectionCapabilities capabilities, bool raiseMessages, bool autoCorrect)
		{
			int raiseMsg = (raiseMessages ? 1 : 0);
			Presentation homogeneousPresentation = null;
			for (Iterator it = components.iterator(); it.hasNext(); )
			{
				IComponent component = (IComponent) it.next();
				// A child from another selector instance throws instead of producing a message and
				// returning false.
				if (component.getInfoObject().getSelector() != infoObject.getSelector())
				{
					throw new UnsupportedOperationException("Component needs to be of the same selector instance!");
				}
				IComponentBase comp = (IComponentBase) component;
				// Sharing the selector is not enough: a child on a different info object throws
				// BicsBaseRuntimeException.
				if (comp.getInfoObject() == infoObject)
				{
					if (comp.isRangeSelection())
					{
						IRange range = (IRange) comp;
						// Homogeneity is judged only on each range's low member. The first literal
						// low sets the reference presentation, and later ones must be that same
						// instance (reference comparison). Example: lows in presentations key,
						// key, text fail at the third child.
						IInfoObjectMember member = range.getLow();
						if (member is ILiteralMember)
						{
							if (homogeneousPresentation == null)
							{
								homogeneousPresentation = ((ILiteralMember) member).getPresentation();
							}
							else if (homogeneousPresentation != ((ILiteralMember) member).getPresentation())
							{
								if (raiseMsg != 0)
								{
									getMessageManagerBase().addMessage(Level.ERROR, getClass(), "Inhomogeneous presentations ");
								}
								return false;
							}
						}
						else
						{
							// A range whose low member is not a literal is rejected without a
							// message.
							return false;
						}
					}
					else
					{
						if (raiseMsg != 0)
						{
							getMessageManagerBase().addMessage(Level.ERROR, getClass(), "Not allowed component for union and interset", new object[]{ infoObject.getText()});
						}
						return false;
					}
				}
				else
				{
					throw new BicsBaseRuntimeException("InvalidSelection", new object[]{ "Inhomogeneous union/intersect components" });
				}
				// Each child is validated against the characteristic's own selection-state
				// capabilities, not the capabilities argument, and with autoCorrect off. The cast
				// requires infoObject to be an ICharacteristic.
				bool isValid = comp.validate(((ICharacteristic) infoObject).getSelectionStateCapabilities(), raiseMsg != 0, false);
				if (!isValid)
				{
					return false;
				}
			}
			// Runs only after every child has passed; for an empty set it is the only check.
			return providerValidate(raiseMsg != 0);
		}

		/// <summary>
		/// A set is never reported as a single-member selection, so this group of getters returns
		/// false or null.
		/// </summary>
		public override bool isSingleMemberSelection(bool allowNode)
		{
			return false;
		}

		public override IInfoObjectMember getSingleMember()
		{
			return null;
		}

		public override bool isOnlySingleMembersSelection(bool allowNodes)
		{
			return false;
		}

		public override List getSingleMembers()
		{
			return null;
		}

		public override string getDisplayString(PresentationType presentationType, bool omitAttributes)
		{
			int shouldOmitAttributes = (omitAttributes ? 1 : 0);
			string retVal = "";
			// An empty set yields null, not an empty string.
			if (getComponents().size() == 0)
			{
				return null;
			}
			string unionIntersectSign = null;
			if (getType().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION))
			{
				unionIntersectSign = " OR ";
			}
			else if (getType().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERSECT))
			{
				unionIntersectSign = " AND ";
			}
			int position = 0;
			for (Iterator it = getComponents().iterator(); it.hasNext(); )
			{
				IComponent comp = (IComponent) it.next();
				// Each child is cast to IRange, and only its sign and low member are shown.
				// Example: a union of including A and excluding B gives "A OR !B".
				IRange range = (IRange) comp;
				IInfoObjectMember low = range.getLow();
				dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign rSign = range.getSign();
				string sign = "";
				if (rSign == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING)
				{
					sign = "!";
				}
				retVal += sign + low.getDisplayString(presentationType, shouldOmitAttributes != 0);
				// position counts the children written so far, so the separator goes between
				// children and never after the last.
				position++;
				if (position < getComponents().size())
				{
					retVal += unionIntersectSign;
				}
			}
			return retVal;
		}

		public override bool supportsStringInput()
		{
			return false;
		}

		public override ISelOptLine getInputSelOptLine()
		{
			throw new UnsupportedOperationException();
		}

		public override void prepareSetInput(ISelOptLine selOptLine, IComponentList readAheadSelections)
		{
			throw new UnsupportedOperationException();
		}

		public override bool setInput(ISelOptLine selOptLine)
		{
			throw new UnsupportedOperationException();
		}

		public override bool validateInput(ISelOptLine selOptLine)
		{
			throw new UnsupportedOperationException();
		}

		public override bool isRangeSelection()
		{
			return false;
		}

		public override bool isNodeSelection()
		{
			return false;
		}

		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
		}

		public override bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			throw new UnsupportedOperationException();
		}

		public override bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection)
		{
			throw new UnsupportedOperationException();
		}

		public override bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowNotExistingValues)
		{
			throw new UnsupportedOperationException();
		}

		public override bool supportsSetState()
		{
			return false;
		}

		public override bool resolveLiterals(List members)
		{
			throw new UnsupportedOperationException();
		}

		/// <summary>
		/// Two sets are equal when they share the info object and type and hold equal children in
		/// the same order. The cast assumes that the same type implies an AbstractComponentSet.
		/// </summary>
		protected internal override bool equals(IComponent obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (obj != null && obj is IComponent)
			{
				IComponent componentSetObj = (IComponent) obj;
				if (componentSetObj.getInfoObject() != getInfoObject())
				{
					return false;
				}
				if (componentSetObj.getType() == getType())
				{
					AbstractComponentSet componentSet = (AbstractComponentSet) componentSetObj;
					if (getComponents().size() == componentSet.getComponents().size())
					{
						bool isEqual = true;
						for (Iterator it1 = getComponents().iterator(), it2 = componentSet.getComponents().iterator(); isEqual && it1.hasNext(); )
						{
							object value1 = it1.next();
							object value2 = it2.next();
							// If exactly one side is null, the sets are unequal, and the loop
							// stops because its condition tests isEqual. If both are null, isEqual
							// is left as it was; otherwise Equals decides.
							if (value1 != value2)
							{
								if (value1 == null || value2 == null)
								{
									isEqual = false;
									continue;
								}
							}
							if (value1 != null)
							{
								isEqual = value1.Equals(value2);
							}
						}
						if (isEqual)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
