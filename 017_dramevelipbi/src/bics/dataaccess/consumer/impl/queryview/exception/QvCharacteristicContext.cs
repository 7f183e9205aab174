/*
 * Represents one characteristic's part of a query-view exception: an operator, an optional
 * selection and an optional level that decide which result-set tuple elements the exception
 * applies to. Tuple elements are checked in stages. checkSelectionSpace, then checkSelectionState,
 * then checkListGeometry, then checkMember each advance the shared checkState, and each later
 * stage returns false unless the earlier one succeeded. A stage can also set validBySelectionSpace
 * or validBySelectionState, which makes every later stage pass at once. The setters refuse changes
 * when the owning exception is not changeable, unless this is a default context, and they report
 * each real change to the exception through setChanged.
 */
using System;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.exceptions;
using CharacteristicContextOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.service.xml.IStateDomWriter", "dramevel.ip.bi.base.service.xml.IStateDomReader", "dramevel.ip.bi.base.application.base.IObject" })]
	public class QvCharacteristicContext : java.lang.Object, IQvCharacteristicContext, dramevel.ip.bi.@base.application.@base.IObject, IEventListener, IStateDomWriter, IStateDomReader
	{
		// Stage markers kept in checkState. The numbers do not follow call order: the space check
		// sets 2, a passed state check sets 1, then geometry sets 3 and member sets 4.
		internal const int CHECK_STATE_INITIAL = 0;

		internal const int CHECK_STATE_SELECTION_STATE = 1;

		internal const int CHECK_STATE_SELECTION_SPACE = 2;

		internal const int CHECK_STATE_LIST_GEOMETRY = 3;

		internal const int CHECK_STATE_MEMBER = 4;

		// Set by checkSelectionSpace when the characteristic's selection space alone proves the
		// context matches; once true, the later stages pass without their own tests.
		private bool validBySelectionSpace;

		// Set by checkSelectionState when the selection state proves the match; it short-circuits
		// the geometry and member stages like validBySelectionSpace.
		private bool validBySelectionState;

		private int checkState;

		// True for contexts built with the default flag; these skip the changeability check in
		// setOperator, setSelection and setLevel, but not in onEvent.
		private bool defaultContext;

		private readonly QvException exception;

		private readonly IQvCharacteristicInternal characteristic;

		private CharacteristicContextOperator @operator;

		private IComponent selection;

		private ILevel level;

		// When the new operator does not support a selection, the current selection is dropped and
		// its STATE_CHANGED listener removed, so the context stops reacting to a selection it no
		// longer uses.
		public virtual void setOperator(CharacteristicContextOperator @operator)
		{
			if (!defaultContext && !exception.isChangeable())
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Reference comparison, so setting the same operator again neither clears the
			// selection nor marks the exception changed.
			if ((object)this.@operator != (object)@operator)
			{
				this.@operator = @operator;
				if (!this.@operator.supportsSelection())
				{
					if (selection != null)
					{
						((IEventSource)selection).unregisterEventListener(EventTypes.STATE_CHANGED, this);
					}
					selection = null;
				}
				exception.setChanged();
			}
		}

		public virtual IQvException getException()
		{
			return exception;
		}

		public virtual IQvCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		internal QvCharacteristicContext(QvException excptn, IQvCharacteristicInternal chtrstc)
		{
			validBySelectionSpace = false;
			validBySelectionState = false;
			checkState = 0;
			defaultContext = false;
			exception = excptn;
			characteristic = chtrstc;
			@operator = exception.getDefaultCharacteristicContextOperator();
		}

		// Same as the two-argument constructor, except the caller chooses whether this is a
		// default context.
		internal QvCharacteristicContext(QvException excptn, IQvCharacteristicInternal chtrstc, bool @default)
		{
			validBySelectionSpace = false;
			validBySelectionState = false;
			checkState = 0;
			defaultContext = false;
			exception = excptn;
			characteristic = chtrstc;
			@operator = exception.getDefaultCharacteristicContextOperator();
			defaultContext = @default;
		}

		internal virtual int getCheckState()
		{
			return checkState;
		}

		// First stage, with no precondition; it resets validBySelectionSpace and moves checkState
		// to 2. It returns false only when a selection exists and fails the test below. Any other
		// case, including an empty or multi-member selection space or another operator, passes
		// without proving validity.
		internal virtual bool checkSelectionSpace()
		{
			int result = 1;
			validBySelectionSpace = false;
			checkState = 2;
			// For SINGLE_MEMBER the test asks whether the selection contains the selection space's
			// single member. For example, with the space fixed to one plain member that the
			// selection also contains, the context is valid right here.
			if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_MEMBER)
			{
				IComponentList componentList = characteristic.getSelectionSpace();
				if (componentList != null && componentList.isSingleMemberSelection())
				{
					IInfoObjectMember infoObjectMember = componentList.getSingleMember();
					if ((object)infoObjectMember.getType() == MemberType.MEMBER || (object)infoObjectMember.getType() == MemberType.SERVER_BASED_FORMULA || (object)infoObjectMember.getType() == MemberType.FORMULA || (object)infoObjectMember.getType() == MemberType.RESTRICTION)
					{
						if (selection != null)
						{
							validBySelectionSpace = selection.containsMember(infoObjectMember, true);
							result = (validBySelectionSpace ? 1 : 0);
						}
						else
						{
							result = 1;
						}
					}
				}
			}
			else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER)
			{
				IComponentList componentList = characteristic.getSelectionSpace();
				if (componentList != null && componentList.isSingleMemberSelection(true))
				{
					IInfoObjectMember infoObjectMember = componentList.getSingleMember();
					if (infoObjectMember.getType().isSingleMember() || infoObjectMember.getType().isNode())
					{
						if (selection != null)
						{
							// The direction is reversed here: the selection space must contain the
							// selection's single member.
							validBySelectionSpace = componentList.containsMember(selection.getSingleMember(), true);
							result = (validBySelectionSpace ? 1 : 0);
							// A node on a drill axis still passes this stage but is not taken as
							// proof, so the later stages must still check each tuple element.
							if (infoObjectMember.getType().isNode() && characteristic.getAxis().getAxisName().isDrillAxis())
							{
								validBySelectionSpace = false;
							}
						}
						else
						{
							result = 1;
						}
					}
				}
			}
			return result != 0;
		}

		// Runs only after checkSelectionSpace; it returns false when checkState is below 2 and the
		// space stage did not already prove validity. On success it sets checkState to 1, which
		// checkListGeometry requires.
		internal virtual bool checkSelectionState()
		{
			int result = 1;
			if (validBySelectionSpace)
			{
				result = 1;
			}
			else
			{
				if (checkState < 2)
				{
					return false;
				}
				validBySelectionState = false;
				// ANY and RESULT never fail this stage, and neither do operators not listed, since
				// result starts at 1.
				if ((object)@operator == (object)CharacteristicContextOperator.ANY)
				{
					result = 1;
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.RESULT)
				{
					result = 1;
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_MEMBER)
				{
					IComponentList componentList = characteristic.getSelectionState();
					if (componentList != null && componentList.isSingleMemberSelection())
					{
						IInfoObjectMember infoObjectMember = componentList.getSingleMember();
						if (infoObjectMember.getType().isSingleMember())
						{
							if (selection != null)
							{
								validBySelectionState = selection.containsMember(infoObjectMember);
								result = (validBySelectionState ? 1 : 0);
							}
							else
							{
								result = 1;
							}
						}
					}
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER)
				{
					IComponentList componentList = characteristic.getSelectionState();
					if (componentList != null && componentList.isSingleMemberSelection(true))
					{
						IInfoObjectMember infoObjectMember = componentList.getSingleMember();
						if (infoObjectMember.getType().isSingleMember() || infoObjectMember.getType().isNode())
						{
							// The selection state counts as proof when any one of the selection's
							// single members lies in it, because the flags are ORed together. A
							// selection that holds more than single members skips the test and
							// passes.
							if (selection != null && selection.isOnlySingleMembersSelection(true))
							{
								List singleMembers = selection.getSingleMembers();
								for (int i = 0; i < singleMembers.size(); i++)
								{
									IInfoObjectMember infoObjectMember2 = (IInfoObjectMember)singleMembers.get(i);
									validBySelectionState |= componentList.containsMember(infoObjectMember2, true);
								}
								result = (validBySelectionState ? 1 : 0);
								if (infoObjectMember.getType().isNode() && characteristic.getAxis().getAxisName().isDrillAxis())
								{
									validBySelectionState = false;
								}
							}
							else
							{
								result = 1;
							}
						}
					}
				}
			}
			if (result != 0)
			{
				checkState = 1;
			}
			return result != 0;
		}

		// Third stage; it needs checkState of at least 1 unless an earlier stage proved validity.
		// Operators not named below leave result at 0 and fail.
		internal virtual bool checkListGeometry()
		{
			int result = 0;
			if (validBySelectionSpace || validBySelectionState)
			{
				result = 1;
			}
			else
			{
				if (checkState < 1)
				{
					return false;
				}
				if ((object)@operator == (object)CharacteristicContextOperator.ANY)
				{
					result = 1;
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.RESULT)
				{
					// RESULT fails only on a drill axis whose result visibility is HIDDEN; with no
					// axis or a non-drill axis it passes.
					if (characteristic.getAxis() == null || !characteristic.getAxis().getAxisName().isDrillAxis())
					{
						result = 1;
					}
					else
					{
						result = ((object)characteristic.getResultVisibility() != Visibility.HIDDEN) ? 1 : 0;
					}
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_MEMBER || (object)@operator == (object)CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER || (object)@operator == (object)CharacteristicContextOperator.LEVEL)
				{
					if (characteristic.getAxis() != null && characteristic.getAxis().getAxisName().isDrillAxis())
					{
						result = 1;
					}
				}
			}
			if (result != 0)
			{
				checkState = 3;
			}
			return result != 0;
		}

		// Tells callers whether checkMember must still run per tuple element. It is skipped once
		// validity is proven, for ANY with no selection, and for RESULT when the characteristic
		// has no axis or sits on the FREE axis.
		internal virtual bool memberCheckNecessary()
		{
			if (validBySelectionSpace || validBySelectionState)
			{
				return false;
			}
			if ((object)@operator == (object)CharacteristicContextOperator.ANY && selection == null)
			{
				return false;
			}
			if ((object)@operator == (object)CharacteristicContextOperator.RESULT)
			{
				if (characteristic.getAxis() == null)
				{
					return false;
				}
				if ((object)characteristic.getAxis().getAxisName() == Axis.FREE)
				{
					return false;
				}
			}
			return true;
		}

		// Last stage; it needs checkState 3 unless validity was already proven, and sets
		// checkState to 4 on success. The member is first replaced by its perma object, so the
		// selection and type tests below work on that object.
		public virtual bool checkMember(IRsAxisTupleElement tupleElement)
		{
			int result = 0;
			IQvCharacteristicMember iQvCharacteristicMember = tupleElement.getCharacteristicMember();
			if (!iQvCharacteristicMember.isPermaObject())
			{
				iQvCharacteristicMember = iQvCharacteristicMember.getPermaObject();
			}
			if (validBySelectionSpace || validBySelectionState)
			{
				result = 1;
			}
			else
			{
				if (checkState < 3)
				{
					return false;
				}
				if ((object)@operator == (object)CharacteristicContextOperator.ANY)
				{
					if (selection != null)
					{
						result = (selection.containsMember((IInfoObjectMember)iQvCharacteristicMember, true) ? 1 : 0);
					}
					else
					{
						result = 1;
					}
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.RESULT)
				{
					// RESULT matches only result members, whatever the selection holds.
					result = ((object)iQvCharacteristicMember.getType() == MemberType.RESULT) ? 1 : 0;
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_MEMBER)
				{
					if (iQvCharacteristicMember.getType().isSingleMember())
					{
						if (selection == null)
						{
							result = 1;
						}
						else
						{
							result = (selection.containsMember((IInfoObjectMember)iQvCharacteristicMember, true) ? 1 : 0);
						}
					}
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER)
				{
					if ((object)iQvCharacteristicMember.getType() == MemberType.MEMBER || (object)iQvCharacteristicMember.getType() == MemberType.FORMULA || (object)iQvCharacteristicMember.getType() == MemberType.RESTRICTION || (object)iQvCharacteristicMember.getType() == MemberType.SERVER_BASED_FORMULA || iQvCharacteristicMember.getType().isNode())
					{
						if (selection == null)
						{
							result = 1;
						}
						else
						{
							// Unlike the other branches, containsMember is called with false here.
							result = (selection.containsMember((IInfoObjectMember)iQvCharacteristicMember, false) ? 1 : 0);
						}
					}
				}
				else if ((object)@operator == (object)CharacteristicContextOperator.LEVEL)
				{
					// A node matches when its level is the very same object as the configured
					// level; a null level then matches only nodes whose level is also null.
					if (iQvCharacteristicMember.getType().isNode())
					{
						result = ((object)iQvCharacteristicMember.getNode().getLevel() == (object)level) ? 1 : 0;
					}
					else if (level != null && tupleElement.getParent() != null && tupleElement.getParent().getCharacteristicMember().getType().isNode())
					{
						int parentLevel = tupleElement.getParent().getCharacteristicMember().getNode().getLevel()
							.getLevelNumber() + 1;
						result = ((parentLevel == level.getLevelNumber()) ? 1 : 0);
					}
					// A level match is further narrowed by the selection when one is set.
					if (result != 0 && selection != null)
					{
						result = (selection.containsMember((IInfoObjectMember)iQvCharacteristicMember, true) ? 1 : 0);
					}
				}
			}
			if (result != 0)
			{
				checkState = 4;
			}
			return result != 0;
		}

		public virtual CharacteristicContextOperator getOperator()
		{
			return @operator;
		}

		// A selection must belong to this characteristic, or an InvalidSelection exception names
		// its info object. Passing null clears the selection.
		public virtual void setSelection(IComponent selection)
		{
			if (!defaultContext && !exception.isChangeable())
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			if (selection != null && (object)selection.getInfoObject() != (object)characteristic)
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("InvalidSelection", new object[1] { selection.getInfoObject().ToString() }));
			}
			// The old selection's listener is removed before the new one is registered, so this
			// context listens only to its current selection.
			if (this.selection != null)
			{
				((IEventSource)this.selection).unregisterEventListener(EventTypes.STATE_CHANGED, this);
			}
			this.selection = selection;
			if (this.selection != null)
			{
				((IEventSource)this.selection).registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			exception.setChanged();
		}

		public virtual IComponent getSelection()
		{
			return selection;
		}

		// Two contexts are equal when they share the same exception and characteristic by
		// reference; operator, selection and level are ignored.
		public override bool equals(object obj)
		{
			if (!(obj is IQvCharacteristicContext))
			{
				return false;
			}
			IQvCharacteristicContext iQvCharacteristicContext = (IQvCharacteristicContext)obj;
			if ((object)exception == (object)iQvCharacteristicContext.getException() && (object)characteristic == (object)iQvCharacteristicContext.getCharacteristic())
			{
				return true;
			}
			return false;
		}

		// Uses only the characteristic, which equal contexts always share, so it agrees with
		// equals.
		public override int hashCode()
		{
			return characteristic.GetHashCode();
		}

		// Called when the registered selection fires STATE_CHANGED. It throws when the exception
		// is not changeable, even for a default context.
		public virtual void onEvent(IEvent @event)
		{
			if (!exception.isChangeable())
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			exception.setChanged();
		}

		// A level must belong to a hierarchy of this characteristic. Setting a level also switches
		// the operator to LEVEL through setOperator, which repeats the changeability check and may
		// drop the selection, before the level is stored.
		public virtual void setLevel(ILevel level)
		{
			if (!defaultContext && !exception.isChangeable())
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			if (level != null && (object)level.getHierarchy().getCharacteristic() != (object)characteristic)
			{
				BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Changing nothing is a no-op; either a different operator or a different level object
			// marks the exception changed.
			if ((object)this.@operator != (object)CharacteristicContextOperator.LEVEL || (object)this.level != (object)level)
			{
				setOperator(CharacteristicContextOperator.LEVEL);
				this.level = level;
				exception.setChanged();
			}
		}

		public virtual ILevel getLevel()
		{
			return level;
		}

		// The serializer comes from a factory keyed by the session anchor of the exception's
		// selector, so a context whose exception has no selector cannot be written.
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			((IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getException().getSelector().getSessionAnchor())).serializeQvCharacteristicContext(this, domWriter, mode);
		}

		// Parsing is handed to the same kind of session-bound factory; the returned flag comes
		// straight from the parser.
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			return ((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getException().getSelector().getSessionAnchor())).parseQvCharacteristicContext(this, domReader, defaultState);
		}

		public virtual string getName()
		{
			return getCharacteristic().getName();
		}

		public virtual string getText()
		{
			return getCharacteristic().getText();
		}

		// The text form is the serialized state that StateDomConverterServices builds from this
		// writer.
		public override string ToString()
		{
			return StateDomConverterServices.getString((IStateDomWriter)this, 5L);
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		// Only the LEVEL operator is reported as incompatible; every other operator returns true.
		internal virtual bool isWindowingCompatible()
		{
			if ((object)@operator != (object)CharacteristicContextOperator.LEVEL)
			{
				return true;
			}
			return false;
		}
	}
}
