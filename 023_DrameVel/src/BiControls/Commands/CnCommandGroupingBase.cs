namespace BiControls.Commands
{
	using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
	using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.core.commands;
	using dramevel.ip.bi.pioneer.core.grouping;
	using dramevel.ip.bi.pioneer.core.models;
	using dramevel.ip.bi.pioneer.core.utils;
	using System;
	using System.Collections.Generic;
	using CollectionsJava = java.util;

	/// <summary>
	/// Base for grouping commands: holds the query view state captured before a change so Undo and
	/// Redo can restore it.
	/// </summary>
	[Serializable]
	public abstract class CnCommandGroupingBase : CoCommandBase
	{
		protected const string REST_NODE_NAME = "REST_H";
		protected const string NODE_TYPE_IN_ADHOC_HIERARCHIES = "1HIER_NODE_SIMPLE";

		/// <summary>
		/// Not serialized, so after deserialization Undo and Redo return false until
		/// CaptureUndoState runs again.
		/// </summary>
		[NonSerialized]
		protected GroupingUndoQueryViewStateChange mUndoQueryViewStateChange;

		protected CnCommandGroupingBase(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		protected CnCommandGroupingBase(CoCommandBase iCommand)
			: base(iCommand)
		{
		}

		/// <summary>
		/// Call before changing the characteristic; a null query view leaves any earlier captured
		/// state in place.
		/// </summary>
		protected void CaptureUndoState(CrQueryView iQueryView, IQvCharacteristic iCharacteristic)
		{
			if (null == iQueryView)
			{
				return;
			}

			this.mUndoQueryViewStateChange = 
					GroupingUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey, iCharacteristic);

			this.mUndoQueryViewStateChange.CaptureState();				
		}

		public CrUndoQueryViewStateChange UndoQueryViewStateChange => this.mUndoQueryViewStateChange;

		public override bool Undo()
		{
			if (null == this.mUndoQueryViewStateChange)
			{
				return false;
			}

			bool result = this.mUndoQueryViewStateChange.Undo();

			// Redisplay only when the state was restored, so a failed undo leaves the view as it
			// is.
			if(result)
            {
				this.mUndoQueryViewStateChange. GetQueryView().RaiseRedisplayNecessary();
			}
			

			return result;
		}

		public override bool Redo()
		{
			if (null == this.mUndoQueryViewStateChange)
			{
				return false;
			}

			bool result = this.mUndoQueryViewStateChange.Redo();

			if (result)
			{
				this.mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
			}

			
			return result;
		}

		/// <summary>
		/// Looks upward from the selected tuple that sits highest on the axis for a tuple whose
		/// element can act as the reference for a new grouping; null when none fits.
		/// </summary>
		protected IRsAxisTupleElement GetReferenceTupleElement()
		{
			CrQvCharacteristic selectedQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(this.CommandContext.FirstView.ModelObject);

			int lowesttAxisIndex = int.MaxValue;
			IRsAxisTupleElement quickestParentTupleElement = null;

			foreach (var selectedView in this.CommandContext.Views)
			{
				var sortedMemberTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(selectedView.ModelObject);

				// Assumes every selected view resolves to a tuple element; a null here would
				// throw.
				var axisIndex = sortedMemberTupleElement.getFirstTuple().getAxisIndex();
				if (axisIndex < lowesttAxisIndex)
				{
					lowesttAxisIndex = axisIndex;
					quickestParentTupleElement = sortedMemberTupleElement;
				}
			}

			if (null == quickestParentTupleElement)
			{
				return null;
			}

			// A selection that starts at axis position 0 has no tuple above it to serve as
			// reference.
			if (lowesttAxisIndex <= 0)
			{
				return null;
			}

			IRsAxisTupleElement memberTupleElement = null;

			// Stops at the first tuple above whose element is at the same level or higher; if none
			// is found, the element of tuple 0 is used.
			for (int i = lowesttAxisIndex - 1; i >= 0; i--)
			{
				memberTupleElement = quickestParentTupleElement.getAxis().getTuple(i).
					getElement (selectedQvCharacteristic.Characteristic);

				if (memberTupleElement.getDisplayLevel() <= quickestParentTupleElement.getDisplayLevel())
				{
					break;
				}
			}

			if (null == memberTupleElement)
			{
				return null;
			}

			// Only plain members and hierarchy nodes can be grouped, see CheckMemberType.
			if(!CheckMemberType(memberTupleElement.getCharacteristicMember()))
			{
				return null;
			}

			//In case of an adhoc hierarchy the reference Tuple must have the same parent node 
			if (selectedQvCharacteristic.Characteristic.isHierarchyAssigned()
				&& selectedQvCharacteristic.Characteristic.getHierarchy().isActive())
			{
				// With an active hierarchy, a sibling at the same level must share the selected
				// element's parent; a higher level passes without this check.
				if (memberTupleElement.getDisplayLevel() == quickestParentTupleElement.getDisplayLevel())
				{
					IRsAxisTupleElement parent = memberTupleElement.getParent();
					if (parent != null)
					{
						if (!parent.Equals(quickestParentTupleElement.getParent()))
						{
							return null;
						}
					}

				}
			}
			else
			{
				//Check if tuple elements in predecessor tuples are equal
				if (!CheckPredecessorTupleElements(quickestParentTupleElement, memberTupleElement))
				{
					return null;
				}
			}


			return memberTupleElement;
		}

		/// <summary>
		/// Checks if the MemberType is Member or Node. Other member types cannot be used for adhoc hierarchies
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		protected bool CheckMemberType(ICharacteristicMember member)
		{
			MemberType memberType = member.getType();

			return memberType == MemberType.MEMBER || memberType == MemberType.HIERARCHY_NODE;
		}

		/// <summary>
		/// Check if the tuple elements in the predecessor tuple are equal for the reference tuple 
		/// element and the first tuple element of the created hie
		/// </summary>
		/// <param name="firstTupleElement">first tuple element</param>
		/// <param name="referenceTupleElement">reference tuple element of the created hierarchy</param>
		/// <returns></returns>
		protected bool CheckPredecessorTupleElements (IRsAxisTupleElement firstTupleElement, IRsAxisTupleElement referenceTupleElement)
		{
			// If the first index is 0 of the first selected tuple element then only one tuple element
			// exists and the axis position is correct.
			int indexOfFirstTupleElementInTuple = firstTupleElement.getIndex();
			// Index 0 means the characteristic is the outermost on the axis, so no outer elements
			// need comparing.
			if (indexOfFirstTupleElementInTuple == 0)
			{
				return true;
			}

			//    +-----------------------------------------------------------+-----------+-----------+
			//    |                                    | +-----------------+|    29     |    30     |
			//    |                                    | |Customer | Cust 19||Data Test|Data Cust |
			//    |                                    | +-----------------++-----------+-----------+
			//    |                                    | |Customer Group 72|| 5272.8000 |748293.000|
			// +---------------------------+-----------+-----------------+----+-----------+-----------+
			// |ZPLANSTAT| +--------------+           |        149      | 678|   327     | 447,966.60|
			// |  0027   | |01 - Planned 01|           |Trading Partners |    |           |           |
			// |         | +--------------+           |        177      | 500|    18     | 301,004.40|
			// |         |              +--------------+---------------------+-----------+-----------+
			// |         |              |Plan vs Actual| Account 23 | 883    |    345    |   458     |
			// |         |              +--------------+--------------------------------------------+

			//First index is 1 of the first tuple element of the selected tuples containing the cells in the last row.
			//In the referenceTuple (used to calculate the lengths and positions of the selected tuples) tuple elements on the same index 
			//are compared. The reference tuple is the tuple of the row above. The reference ordinal positions must be the same.
			

			IRsAxisTuple selectedTuple = firstTupleElement.getFirstTuple();
			IRsAxisTuple referenceTuple = referenceTupleElement.getFirstTuple();

			// Compares only the elements outside the characteristic, from the nearest one outward,
			// and stops at the first difference.
			for (int i = indexOfFirstTupleElementInTuple - 1; i >= 0; i--)
			{
				IRsAxisTupleElement firstTupleElementOfSelectedTuple = selectedTuple.getElement(i);
				IRsAxisTupleElement firstTupleElementOfReferenceTuple = referenceTuple.getElement(i);

				//If tuple elements are not the same the tuple element positions are different
				if (!firstTupleElementOfSelectedTuple.Equals(firstTupleElementOfReferenceTuple))
				{
					return false;
				}
			}

			//If the for-Loop exits after all tuple element comparisons are equal
			return true;
		}

		/// <summary>
		/// Keeps the order of the input; an empty list gives an empty list.
		/// </summary>
		protected CollectionsJava.ArrayList ListToJavaList(List<IRsAxisTupleElement> tupleElements)
		{
			var memberList = new CollectionsJava.ArrayList();

			foreach (var selectedTupleElement in tupleElements)
			{
				memberList.add(selectedTupleElement.getCharacteristicMember());
			}

			return memberList;
		}

		protected List<object> JavaListToList(CollectionsJava.List javaList)
        {
			List<object> memberList = new List<object>();

			for (int i = 0; i < javaList.size(); i++)
            {
				memberList.Add(javaList.get(i));
            }
			return memberList;
        }

		/// <summary>
		/// True only for a non-node member with an active hierarchy that is shown without a parent
		/// row, or under a result row, while its parent in the hierarchy definition is the rest
		/// node.
		/// </summary>
		protected bool HasRestNodeParentInHierarchyDefinition(IRsAxisTupleElement iTupleElement)
		{
			ICharacteristicMember member = iTupleElement.getCharacteristicMember();
			IRsAxisTupleElement parentTupleElement = iTupleElement.getParent();

			if (member.getCharacteristic().getHierarchy() != null)
			{
				if (member.getCharacteristic().getHierarchy().isActive())
				{
					if (!member.getType().Equals(MemberType.HIERARCHY_NODE))
					{
						if (parentTupleElement == null || parentTupleElement.getCharacteristicMember().getType().Equals(MemberType.RESULT))
                        {
							INode parent = member.getCharacteristic().getHierarchy().getParent(member);
							if(parent != null && REST_NODE_NAME.Equals(parent.getName()))
                            {
								return true;
                            }
						}
						
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Null when the definition is not a regular transient hierarchy definition.
		/// </summary>
		protected IRegularTransientHierarchyDefinition GetHierarchyDefinition(ITransientHierarchy iTransientHierarchy)
		{
			return iTransientHierarchy.getTransientHierarchyDefinition() as IRegularTransientHierarchyDefinition;
		}
	}
}
