/*
 * Holds a query variable whose value is a selection of members on one dimension, kept as a
 * component list bound to that dimension. The value can be seeded from default values at
 * construction, replaced from another variable through update, validated by checkValue and turned
 * into dimension filter lists by getFilters. The selection's contents decide whether a value is
 * assigned, whether the variable is empty, and its equality and hash code. The copy constructor
 * and update take the other variable's selection through newDeepCopy rather than using it
 * directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.feat.logging;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.@literal;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.@literal;
using dramevel.ip.bi.bics.poly.provider.qv.variables;
using dramevel.ip.bi.bics.poly.provider.type;
using java;
using java.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableMemberBasedObject"
	})]
	public abstract class AbstractMokuVariableMemberBasedObject : AbstractMokuVariable, IMokuVariableMemberBasedObject, IMokuVariable, IProcessorVariable, IVariable, IObject, IInputEnabled, IProcessorVariableBase, IVariableBase, IEventSourceBase, IEventSource, IStateDomReader, IStateDomWriter, IPolyVariable, IPolyIdentifiable, java.lang.Comparable, IPolyVariableInfoObjectMember
	{
		// Backing store for the dimension property, assigned in both constructors.
		internal IMokuDimension dimensionField;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuValueType valueType;

		// The variable's value. Its component list is changed in place by the constructor and by
		// updateSelectionValue rather than the selection being replaced.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuComponentList selection;

		protected internal override bool hasNoAssignedValue()
		{
			// A null component list and an empty one both count as having no assigned value.
			if (selection.getComponents() != null && !selection.getComponents().isEmpty())
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			90,
			108,
			108,
			113,
			130,
			103,
			127,
			3,
			2,
			237,
			69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool updateRequired(AbstractMokuVariableMemberBasedObject mokuVar)
		{
			// Components are compared pairwise by position, so the same components in another
			// order count as a change. A size difference settles the result without comparing any
			// component.
			List components = selection.getComponents();
			List components2 = mokuVar.getSelection().getComponents();
			if (components.size() != components2.size())
			{
				return true;
			}
			for (int i = 0; i < components.size(); i++)
			{
				if (((IMokuComponent)components.get(i)).requiresUpdate((IMokuComponent)components2.get(i)))
				{
					return true;
				}
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			104,
			108,
			102,
			104
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/IMokuComponent;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void updateSelectionValue(List newComponents)
		{
			// The selection object itself is kept; only its component list is cleared and refilled
			// with the new components.
			List components = selection.getComponents();
			components.clear();
			components.addAll(newComponents);
		}

		public virtual IMokuComponentList getSelection()
		{
			return selection;
		}

		[LineNumberTable(new byte[]
		{
			11,
			105,
			108,
			108,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractMokuVariableMemberBasedObject(AbstractMokuVariableMemberBasedObject variable) : base(variable)
		{
			this.dimensionField = variable.dimension;
			this.valueType = variable.valueType;
			// The copy gets its own selection through newDeepCopy instead of sharing the source's
			// selection.
			this.selection = variable.selection.newDeepCopy();
		}

		/// <summary>
		/// Creates the variable on the given dimension. Each default value becomes one component of
		/// the selection, built by MokuComponentFactory with the given presentation; when no
		/// presentation is given, the dimension's default selection presentation is used. Values the
		/// factory cannot turn into a component are skipped.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;ZZIILcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariableValue;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;Ljava/lang/String;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractMokuVariableMemberBasedObject(dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service, string id, string text, MokuValueType valueType, bool isMandatory, bool isInputEnabled, int processingPriority, int displayPosition, IMokuDimension dimension, List defaultValues, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation, string prerequisiteVariable) : base(service, id, text, isMandatory, isInputEnabled, processingPriority, displayPosition, prerequisiteVariable)
		{
			this.dimensionField = dimension;
			this.valueType = valueType;
			this.selection = new MokuComponentList((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)dimension);
			if (defaultValues != null && !defaultValues.isEmpty())
			{
				dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation valuePresentation = presentation;
				if (valuePresentation == null)
				{
					valuePresentation = ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable)dimension).getDefaultSelectionPresentation();
				}
				// Components are added straight into the list returned by the selection's
				// getComponents.
				List components = this.selection.getComponents();
				Iterator iterator = defaultValues.iterator();
				while (iterator.hasNext())
				{
					IPolyVariableValue value = (IPolyVariableValue)iterator.next();
					IMokuComponent component = dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory.INSTANCE.newComponent((dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension)dimension, value.getLowValue(), null, value.getHighValue(), null, value.getComparisonOperator(), value.isExcluding(), (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation)valuePresentation);
					if (component != null)
					{
						components.add(component);
					}
				}
			}
		}

		protected internal IMokuDimension dimension
		{
			[HideFromJava]
			get
			{
				return dimensionField;
			}
			internal set
			{
				dimensionField = value;
			}
		}

		public virtual IMokuDimension getCharacteristic()
		{
			AbstractMokuVariableMemberBasedObject abstractMokuVariableMemberBasedObject = this;
			return abstractMokuVariableMemberBasedObject.dimension;
		}

		[LineNumberTable(new byte[]
		{
			29,
			119
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterList;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getFilters()
		{
			// Each component becomes a filter matching the node and all its descendants, and the
			// composite's dynamic filter list is returned.
			IMokuFilterComposite instance = MokuFilterComposite.getInstance(selection.getComponents(), PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS, true);
			return instance.getDynamicFiltersList();
		}

		[LineNumberTable(85)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// The reported value type is the one mapped from the stored MokuValueType.
			return valueType.getBicsValueType();
		}

		[LineNumberTable(new byte[]
		{
			159,
			119,
			163,
			107,
			130,
			108,
			130,
			107,
			130,
			127,
			21,
			127,
			0,
			102,
			159,
			45,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool checkValue(bool noMessages)
		{
			AbstractMokuVariableMemberBasedObject abstractMokuVariableMemberBasedObject = this;
			int quiet = noMessages ? 1 : 0;
			// Only input-enabled variables are checked; all others pass.
			if (isInputEnabled())
			{
				// The order matters here. The mandatory check runs first, so a mandatory variable
				// without a value fails, while an optional one without a value passes at the next
				// step.
				if (!checkMandatoryValue(quiet != 0))
				{
					return false;
				}
				if (hasNoAssignedValue())
				{
					return true;
				}
				// This applies when the query view's capabilities ask for member validation. A
				// single upgradable member whose upgrade attempt yields a literal member is
				// rejected, with an ERROR message naming the dimension text unless noMessages is
				// set.
				if (abstractMokuVariableMemberBasedObject.service.getQueryView().getStaticCapabilities().getVariableCapabilities().validateMemberValues() && selection.getSingleMember() is IMokuUpgradableMember && ((IMokuUpgradableMember)selection.getSingleMember()).tryToUpgrade() is IMokuLiteralMember)
				{
					if (quiet == 0)
					{
						((IMessageProducer)abstractMokuVariableMemberBasedObject.dimension.getQueryView().getApplication().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), MokuMessage.VARIABLE_MISSING_METADATA.getName(), new string[]
						{
							abstractMokuVariableMemberBasedObject.dimension.getText()
						});
					}
					return false;
				}
				// Otherwise the selection validates itself, reporting messages only when
				// noMessages is false.
				return selection.validate(quiet == 0);
			}
			return true;
		}

		public override bool supportsValueHelp()
		{
			// Value help is always offered for these variables.
			return true;
		}

		[LineNumberTable(122)]
		public override bool isEmpty()
		{
			return selection.getComponents().isEmpty();
		}

		[LineNumberTable(new byte[]
		{
			80,
			177,
			129,
			123,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void update(IMokuVariable updatedVar)
		{
			// updatedVar must be an AbstractMokuVariableMemberBasedObject, since it is cast
			// without a check. Nothing changes and no event is raised unless updateRequired finds
			// a difference.
			if (updateRequired((AbstractMokuVariableMemberBasedObject)updatedVar))
			{
				// The new components come from newDeepCopy of the other selection rather than its
				// live list. The change event is raised only after they are in place.
				updateSelectionValue(((AbstractMokuVariableMemberBasedObject)updatedVar).selection.newDeepCopy().getComponents());
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
		}

		[LineNumberTable(new byte[]
		{
			112,
			103,
			127,
			3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = base.hashCode();
			// For example, a base hash of 7 and a selection hash of 100 give 31 * 7 + 100 = 317; a
			// null selection adds 0.
			hash = 31 * hash + ((selection != null) ? ((java.lang.Object)selection).GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			119,
			103,
			130,
			108,
			130,
			107,
			130,
			103,
			107,
			107,
			130,
			118,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!base.equals(obj))
			{
				return false;
			}
			if (!(obj is AbstractMokuVariableMemberBasedObject))
			{
				return false;
			}
			AbstractMokuVariableMemberBasedObject abstractMokuVariableMemberBasedObject = (AbstractMokuVariableMemberBasedObject)obj;
			// Selections are compared after the base equality and type checks, and two null
			// selections count as equal.
			if (selection == null)
			{
				if (abstractMokuVariableMemberBasedObject.selection != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)selection).Equals((object)abstractMokuVariableMemberBasedObject.selection))
			{
				return false;
			}
			return true;
		}
	}
}
