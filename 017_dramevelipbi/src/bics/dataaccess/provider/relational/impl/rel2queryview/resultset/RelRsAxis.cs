/*
 * Builds the flat tuple list for one relational query axis. Records come in through addRecord,
 * which threads each record's members into a shared tree starting at rootElements, one level per
 * characteristic in axis order. An existing element is reused, so records with equal leading
 * members share elements. A structure position branches over every selected structure member, and
 * a hierarchy leaf pulls its missing ancestor members into the same sibling list.
 * getOriginalTuples then walks the tree depth first into tuples, adding result tuples before or
 * after each group according to its node alignment. collapse can then filter that list to the
 * hierarchies' initial drill levels, and from then on getTuples returns the filtered list.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using IProviderQvCharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;
	using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	internal sealed class RelRsAxis : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis
	{
		/// <summary>
		/// Axis definition whose characteristic order fixes the position of every element in a
		/// tuple.
		/// </summary>
		private RelAxis qvAxis;

		/// <summary>
		/// Count of characteristics on the axis, structure included; it is the length of every
		/// tuple and of the characteristics array.
		/// </summary>
		private int numberOfCharacteristics;

		private RelStructure structure;

		/// <summary>
		/// -1 when the axis has no structure; positions are never negative, so comparisons with
		/// charPos then never match.
		/// </summary>
		private int structurePosition;

		/// <summary>
		/// Indexed by axis position; the slot at structurePosition stays null, which createTuples
		/// and collapse rely on to skip the structure.
		/// </summary>
		private RelCharacteristic[] characteristics;

		/// <summary>
		/// Last characteristic on the axis; addMember counts an element toward size only when its
		/// member belongs to this object.
		/// </summary>
		private IProviderInfoObject lastObjectOnAxis;

		private global::java.util.ArrayList tuples;

		/// <summary>
		/// Filtered tuples set by collapse; while non-null, getTuples returns them instead of the
		/// full list.
		/// </summary>
		private global::java.util.List adjustedHierarchyTuples;

		/// <summary>
		/// False whenever records were added since the last flattening, so getOriginalTuples knows
		/// it must rebuild.
		/// </summary>
		private bool tuplesSet;

		/// <summary>
		/// Before flattening, a capacity hint for the tuple list; during flattening, the running
		/// index given to each new tuple.
		/// </summary>
		private int size;

		/// <summary>
		/// Elements for the first characteristic; each element keeps its own list of elements for
		/// the next position.
		/// </summary>
		private global::java.util.List rootElements;

		/// <summary>
		/// Source of element ids; starts at 1 on reset and keeps increasing across rebuilds, so ids
		/// are not reused until the next reset.
		/// </summary>
		private int tupleElementIdCounter;

		/// <summary>
		/// Only the result tuples of the last flattening, each also contained in tuples, in the
		/// same order.
		/// </summary>
		private global::java.util.List resultTuples;

		/// <summary>
		/// Reads its characteristic layout from the axis at once, so the axis must already hold its
		/// characteristics.
		/// </summary>
		internal RelRsAxis(RelAxis qvAxis)
		{
			this.qvAxis = qvAxis;
			reset();
		}

		/// <summary>
		/// Re-reads the characteristic layout and empties the tree and tuple state, keeping list
		/// instances where they exist. The adjusted list is set to null so getTuples falls back to
		/// the full list.
		/// </summary>
		internal void reset()
		{
			global::java.util.List charcs = qvAxis.getCharacteristics();
			numberOfCharacteristics = charcs.size();

			structure = null;
			structurePosition = -1;
			characteristics = new RelCharacteristic[numberOfCharacteristics];

			lastObjectOnAxis = null;
			for (int i = 0; i < numberOfCharacteristics; i++)
			{
				IRelCharacteristic charac = (IRelCharacteristic) charcs.get(i);
				if (charac is RelStructure)
				{
					structure = (RelStructure) charac;
					structurePosition = i;
				}
				else
				{
					characteristics[i] = (RelCharacteristic) charac;
				}
				// Overwritten on each pass, so it ends as the last characteristic in axis order.
				lastObjectOnAxis = charac;
			}

			if (tuples != null)
			{
				tuples.clear();
			}
			if (adjustedHierarchyTuples != null)
			{
				adjustedHierarchyTuples.clear();
				adjustedHierarchyTuples = null;
			}
			tuplesSet = false;
			size = 0;

			if (rootElements != null)
			{
				rootElements.clear();
			}
			else
			{
				rootElements = new global::java.util.ArrayList();
			}
			tupleElementIdCounter = 1;
		}

		/// <summary>
		/// Adds one record's member path to the tree and marks the flattened tuples stale; an axis
		/// without characteristics ignores records.
		/// </summary>
		internal void addRecord(RelRsRecordStorage recordStorage, RelRsRecordTupleContextContainer tupleContext)
		{
			tuplesSet = false;

			if (numberOfCharacteristics > 0)
			{
				addRecordCharacteristicInfo(recordStorage, tupleContext, null, 0);
			}
		}

		/// <summary>
		/// Recursive descent over axis positions: each step finds or adds the element for this
		/// record's member under parentElement and continues from it at the next position. The
		/// tuple context is set to each element reached, so afterwards it points at the last
		/// element visited for the record.
		/// </summary>
		private void addRecordCharacteristicInfo(RelRsRecordStorage recordStorage, RelRsRecordTupleContextContainer tupleContext, RelRsAxisTupleElementBase parentElement, int charPos)
		{
			if (charPos == structurePosition)
			{
				// Advanced before the loop so each structure member continues with the next
				// characteristic.
				charPos++;
				global::java.util.List structMembers = structure.getSelectedMembers();
				global::java.util.Iterator structMembersIt = structMembers.iterator();

				while (structMembersIt.hasNext())
				{
					RelStructureMemberDataCell structMember = (RelStructureMemberDataCell) structMembersIt.next();
					tupleContext.setStructureFocus(structMember);

					// The structure member is also registered under every element further up
					// parentElement's previous-object chain, so each of those elements lists it
					// among its next elements too.
					if (parentElement != null)
					{
						RelRsAxisTupleElementBase prevObject;
						for (prevObject = parentElement.getPreviousObjectElement(); prevObject != null; prevObject = prevObject.getPreviousObjectElement())
						{
							addMember(prevObject, structMember);
						}
					}

					RelRsAxisTupleElementBase actualParentElement = addMember(parentElement, structMember);
					tupleContext.setAxisTupleElement((RelRsAxisTupleElement) actualParentElement);
					if (charPos < numberOfCharacteristics)
					{
						// Each structure member gets its own subtree for the remaining positions,
						// so a record with two selected structure members contributes two paths.
						addRecordCharacteristicInfo(recordStorage, tupleContext, actualParentElement, charPos);
					}
				}
			}
			else
			{
				RelCharacteristicMember charMember;
				charMember = recordStorage.getCharacteristicMember(characteristics[charPos]);
				parentElement = addMember(parentElement, charMember);
				tupleContext.setAxisTupleElement((RelRsAxisTupleElement) parentElement);
				charPos++;
				if (charPos < numberOfCharacteristics)
				{
					addRecordCharacteristicInfo(recordStorage, tupleContext, parentElement, charPos);
				}
			}
		}

		/// <summary>
		/// Returns the child of parentElement, or the root element, that already holds the member,
		/// compared by reference; otherwise creates one. Hierarchy leaves go through
		/// createElementForHierarchyMember so their ancestor nodes appear too; other members are
		/// appended in arrival order.
		/// </summary>
		private RelRsAxisTupleElementBase addMember(RelRsAxisTupleElementBase parentElement, IRelCharacteristicMemberBase member)
		{
			global::java.util.List childElements;
			if (parentElement == null)
			{
				childElements = rootElements;
			}
			else
			{
				childElements = parentElement.getNextObjectElements();
			}

			// check, if element for this member is already referenced by the parent element
			RelRsAxisTupleElementBase alreadyReferencedElement = getTupleElementForMember(member, childElements);
			if (alreadyReferencedElement != null)
			{
				return alreadyReferencedElement;
			}

			RelRsAxisTupleElementBase memberTupleElement;
			if (member is dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelLeaf)
			{
				memberTupleElement = createElementForHierarchyMember(parentElement, (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelLeaf) member);
			} 
			else
			{
				memberTupleElement = new RelRsAxisTupleElement(parentElement, member, tupleElementIdCounter++);
				// Only elements at the last position end a path, so size counts distinct complete
				// paths: for an axis of country and product, two countries with three products
				// each give 6.
				if (member.getInfoObject() == lastObjectOnAxis)
				{
					size++;
				}
				childElements.add(memberTupleElement);
			}

			return memberTupleElement;
		}

		/// <summary>
		/// Linear search by reference equality, not Equals; returns null when no element in the
		/// list holds the member.
		/// </summary>
		private RelRsAxisTupleElementBase getTupleElementForMember(IProviderInfoObjectMember member, global::java.util.List list)
		{
			global::java.util.Iterator elements = list.iterator();
			while (elements.hasNext())
			{
				RelRsAxisTupleElementBase element = (RelRsAxisTupleElementBase) elements.next();
				if (element.getCharacteristicMember() == member)
				{
					return element;
				}
			}

			return null;
		}

		/// <summary>
		/// Adds a hierarchy member to parentElement's next list (or the roots) together with its
		/// missing ancestors, recursing up the parent chain first so each ancestor is placed before
		/// its descendants. The new element's constructor parent is its hierarchy parent's element,
		/// not parentElement, and it is linked as that element's child.
		/// </summary>
		private RelRsAxisTupleElementBase createElementForHierarchyMember(RelRsAxisTupleElementBase parentElement, dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember currentMember)
		{
			// check, if element for this member already exists
			RelRsAxisTupleElementBase memberTupleElement = getTupleElementForMember(currentMember, getElementList(parentElement));

			if (memberTupleElement != null)
			{
				return memberTupleElement;
			}

			RelRsAxisTupleElementBase parentTupleElement = null;
			if (currentMember.hasParent())
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember parentMember = currentMember.getParent();
				parentTupleElement = createElementForHierarchyMember(parentElement, parentMember);
			}

			memberTupleElement = new RelRsAxisTupleElement(parentTupleElement, currentMember, tupleElementIdCounter++);

			if (parentTupleElement != null)
			{
				parentTupleElement.addChildElement(memberTupleElement);
			}


			// The search for a slot starts just after the hierarchy parent, so a child never lands
			// before its parent; members without a parent search from 0.
			int childPosition = 0;
			if (parentTupleElement != null)
			{
				childPosition = getElementList(parentElement).indexOf(parentTupleElement) + 1;
			}

			int indexOnLevel = currentMember.getIndexOnLevel();
			// Example: list [A(1), A1(2), A2(2), B(1)] and new A3 at level 2 with index on level 3
			// under A: scanning from 1, A1 and A2 have smaller indexes and B has a lower level, so
			// A3 is inserted at 3, before B.
			int addPosition = getInsertPosition(getElementList(parentElement), childPosition, currentMember.getLevelNumber(), indexOnLevel);
			getElementList(parentElement).add(addPosition, memberTupleElement);

			// Root elements have no earlier characteristic, so only nested lists get the extra
			// links.
			if (parentElement != null)
			{
				createPreviousElementForHierarchies(parentElement, currentMember, memberTupleElement, parentTupleElement);
			}

			return memberTupleElement;
		}

		private global::java.util.List getElementList(RelRsAxisTupleElementBase parentElement)
		{
			if (parentElement == null)
			{
				return rootElements;
			}

			return parentElement.getNextObjectElements();
		}

		/// <summary>
		/// Scans from startIndex to the list end and returns the first index whose element has a
		/// lower display level than newElementLevel, which closes the current subtree. With
		/// indexOnLevel other than -1 it also stops at a same-level element with a larger index on
		/// level. If neither is found it returns the list length, meaning append. Scanned elements
		/// must be RelRsAxisTupleElement instances.
		/// </summary>
		private int getInsertPosition(global::java.util.List list, int startIndex, int newElementLevel, int indexOnLevel)
		{
			int index = startIndex;

			size = list.size();
			for (; index < size; index++)
			{
				RelRsAxisTupleElement currentElement = (RelRsAxisTupleElement)list.get(index);
				if (currentElement.getDisplayLevel() < newElementLevel)
				{
					return index;
				} 
				else if (indexOnLevel != -1)
				{
					if (currentElement.getDisplayLevel() == newElementLevel)
					{
						int currentIndexOnLevel = ((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember)currentElement.getCharacteristicMember()).getIndexOnLevel();
						if (currentIndexOnLevel > indexOnLevel)
						{
							return index;
						}
					}
				}
			}
			return index;
		}

		/// <summary>
		/// Registers the hierarchy member in parentElement's next list and links parent and child
		/// elements there. If the member is missing from that list, a node element is inserted
		/// beside its siblings and tupleElement hangs below it. If it is present and not a
		/// hierarchy node, tupleElement is added as its child. The walk then repeats with
		/// parentElement's previous element while that belongs to the same info object.
		/// </summary>
		private void createPreviousElementForHierarchies(RelRsAxisTupleElementBase parentElement, dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember currentMember, RelRsAxisTupleElementBase tupleElement, RelRsAxisTupleElementBase parentTupleElement)
		{
			// 0 means the member is not yet in this list and a node element must be created for
			// it.
			int createNewEntry = getTupleElementForMember(currentMember, parentElement.getNextObjectElements()) == null ? 0 : 1;

			if (createNewEntry == 0)
			{
				RelRsAxisTupleElementNode newElement = new RelRsAxisTupleElementNode(parentTupleElement, currentMember, tupleElementIdCounter++);
				addNextObjectElement(parentElement.getNextObjectElements(), newElement);
				if (currentMember.hasParent())
				{
					RelRsAxisTupleElementBase parentOfParent = getTupleElementForMember(currentMember.getParent(), parentElement.getNextObjectElements());
					if (parentOfParent != null)
					{
						parentOfParent.addChildElement(newElement);
					}
					newElement.addChildElement(tupleElement);
				}
			}
			else if (currentMember.getType() != MemberType.HIERARCHY_NODE)
			{
				RelRsAxisTupleElementBase alreadyReferencedElement = getTupleElementForMember(currentMember, parentElement.getNextObjectElements());
				if (alreadyReferencedElement != tupleElement && alreadyReferencedElement != null)
				{
					// Prevents duplicate child links, since the same element can be reached again
					// through later records.
					if (alreadyReferencedElement.getChildElements() == null || !alreadyReferencedElement.getChildElements().contains(tupleElement))
					{
						alreadyReferencedElement.addChildElement(tupleElement);
					}
				}
			}

			if (currentMember.hasParent())
			{
				RelRsAxisTupleElementBase matchingParent = getTupleElementForMember(currentMember.getParent(), parentElement.getNextObjectElements());
				if (matchingParent != null)
				{
					if (!matchingParent.getChildElements().contains(tupleElement))
					{
						matchingParent.addChildElement(tupleElement);
					}
				}
			}
			// Recursion stops at the first previous element of a different info object or at the
			// start of the chain.
			RelRsAxisTupleElementBase nextParentElement = parentElement.getPreviousObjectElement();
			if (nextParentElement != null && nextParentElement.getCharacteristicMember().getInfoObject().Equals(parentElement.getCharacteristicMember().getInfoObject()))
			{
				createPreviousElementForHierarchies(nextParentElement, currentMember, tupleElement, parentTupleElement);
			}
		}

		/// <summary>
		/// Inserts the element next to the first entry whose hierarchy member has the same parent,
		/// compared by reference, so two members without a parent also match. The slot comes after
		/// that sibling's run of equal or deeper levels. If no sibling is found the element is
		/// appended.
		/// </summary>
		private void addNextObjectElement(global::java.util.List list, RelRsAxisTupleElementBase newElement)
		{
			dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember parent = ((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember)newElement.getCharacteristicMember()).getParent();
			for (int i = 0; i < list.size(); i++)
			{
				if (((RelRsAxisTupleElementBase)list.get(i)).getCharacteristicMember() is dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember)
				{
					dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember currentMember = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember) ((RelRsAxisTupleElementBase)list.get(i)).getCharacteristicMember();
					if (parent == currentMember.getParent())
					{
						int addPosition = getInsertPosition(list, i, currentMember.getLevelNumber(), -1);
						list.add(addPosition, newElement);
						return;
					}
				}
			}
			list.add(newElement);
		}

		public global::java.util.List getTuples()
		{
			if (adjustedHierarchyTuples != null)
			{
				return adjustedHierarchyTuples;
			}
			
			return getOriginalTuples();
		}

		/// <summary>
		/// Rebuilds lazily: only when records were added since the last call are the full and
		/// result tuple lists cleared and refilled from the tree; otherwise the cached list is
		/// returned. Callers receive the internal list itself.
		/// </summary>
		public global::java.util.List getOriginalTuples()
		{
			if (!tuplesSet)
			{
				if (tuples == null)
				{
					tuples = new global::java.util.ArrayList(size);
				}
				else
				{
					tuples.clear();
					tuples.ensureCapacity(size);
				}

				if (resultTuples == null)
				{
					resultTuples = new global::java.util.ArrayList();
				}
				else
				{
					resultTuples.clear();
				}

				// size served as the capacity hint up to here; from now on it numbers the tuples
				// from 0.
				size = 0;
				if (numberOfCharacteristics > 0)
				{
					RelRsAxisTupleElementBase[] tupleBase = new RelRsAxisTupleElementBase[numberOfCharacteristics];
					// Starts at -1 because createTuples advances the position before using it.
					createTuples(tupleBase, -1);
				}

				tuplesSet = true;
			}

			return tuples;
		}

		/// <summary>
		/// Depth-first walk that fixes one element per position in tupleBase and emits a tuple at
		/// full depth. At each position the alignment decides where that group's result tuples go.
		/// TOP or DEFAULT puts them before the children. BOTTOM puts them after. With no alignment
		/// they also come after, when the path holds a node and the position is not the structure.
		/// </summary>
		private void createTuples(RelRsAxisTupleElementBase[] tupleBase, int charPos)
		{
			charPos++;
			if (charPos < numberOfCharacteristics)
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment nodeAlignment = null;
				// Structure and hidden characteristics get no alignment, so their groups never get
				// leading result tuples.
				if (charPos != structurePosition && characteristics[charPos].getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
				{
					if (characteristics[charPos].getHierarchy() != null)
					{
						nodeAlignment = characteristics[charPos].getHierarchy().getNodeAlignment();
					}
					else
					{
						nodeAlignment = qvAxis.getResultAlignment();
					}
				}

				global::java.util.List currentCharList;
				if (charPos == 0)
				{
					currentCharList = rootElements;
				}
				else
				{
					currentCharList = tupleBase[charPos - 1].getNextObjectElements();
				}

				if (nodeAlignment == dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP || nodeAlignment == dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.DEFAULT)
				{
					createResultTuples(currentCharList, tupleBase, charPos);
				}

				// This local size shadows the field, so the field keeps counting tuple indexes
				// while the loop bound stays the list length read at entry.
				for (int i = 0, size = currentCharList.size(); i < size; i++)
				{
					RelRsAxisTupleElementBase nextElement = (RelRsAxisTupleElementBase) currentCharList.get(i);
					tupleBase[charPos] = nextElement;
					createTuples(tupleBase, charPos);
				}

				if (nodeAlignment == dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM || (nodeAlignment == null && containsNodes(tupleBase) && characteristics[charPos] != null))
				{
					createResultTuples(currentCharList, tupleBase, charPos);
				}
			}
			else
			{
				// At full depth, a path holding an element flagged as a result becomes a result
				// tuple carrying that element's children; other paths become plain tuples.
				RelRsAxisTupleElementBase lastNode = getLastNode(tupleBase);
				if (lastNode != null)
				{
					// tupleBase is cloned because later branches keep overwriting the shared
					// array.
					RelRsAxisResultTuple tuple = new RelRsAxisResultTuple(size++, global::java.util.Arrays.asList((RelRsAxisTupleElementBase[])global::java.lang.Object.instancehelper_clone(tupleBase)), structurePosition, lastNode.getChildElements());
					tuples.add(tuple);
					resultTuples.add(tuple);
				}
				else
				{
					tuples.add(new RelRsAxisTuple(size++, global::java.util.Arrays.asList((RelRsAxisTupleElementBase[]) global::java.lang.Object.instancehelper_clone(tupleBase)), structurePosition));
				}
			}
		}

		/// <summary>
		/// Emits the result tuples for the group formed by childElements at position charPos.
		/// Earlier positions keep their current path elements, and every later non-structure
		/// position gets that characteristic's result member. Each tuple keeps childElements as the
		/// elements it sums up.
		/// </summary>
		private void createResultTuples(global::java.util.List childElements, RelRsAxisTupleElementBase[] tupleBase, int charPos)
		{
			// Every non-structure position from charPos to the end is filled with the result
			// member of the characteristic at that position.
			for (int i = charPos; i < numberOfCharacteristics; i++)
			{
				if (i != structurePosition)
				{
					if (charPos > 0)
					{
						tupleBase[i] = new RelRsAxisTupleResultElement(tupleBase[charPos - 1], characteristics[i].getResultMember(), tupleElementIdCounter++);
					}
					else
					{
						tupleBase[i] = new RelRsAxisTupleResultElement(null, characteristics[i].getResultMember(), tupleElementIdCounter++);
					}
				}
			}

			// A structure after charPos multiplies the result rows: with axis [country, structure
			// of 2 members] and charPos 0, two result tuples are made, one per structure member. A
			// structure at or before charPos keeps its path element, so one tuple is made.
			if (structurePosition >= 0 && structurePosition > charPos)
			{
				global::java.util.List structMembers = structure.getSelectedMembers();
				global::java.util.Iterator structMembersIt = structMembers.iterator();
				while (structMembersIt.hasNext())
				{
					RelStructureMemberDataCell structMember = (RelStructureMemberDataCell) structMembersIt.next();
					tupleBase[structurePosition] = new RelRsAxisTupleElement(tupleBase[structurePosition - 1], structMember, tupleElementIdCounter++);
					
					RelRsAxisResultTuple tuple = new RelRsAxisResultTuple(size++, global::java.util.Arrays.asList((RelRsAxisTupleElementBase[]) global::java.lang.Object.instancehelper_clone(tupleBase)), structurePosition, childElements);
					tuples.add(tuple);
					resultTuples.add(tuple);
				}
			}
			else
			{
				RelRsAxisResultTuple tuple = new RelRsAxisResultTuple(size++, global::java.util.Arrays.asList((RelRsAxisTupleElementBase[])global::java.lang.Object.instancehelper_clone(tupleBase)), structurePosition, childElements);
				tuples.add(tuple);
				resultTuples.add(tuple);
			}
		}

		/// <summary>
		/// Null slots are skipped; slots beyond the current position may still hold elements from
		/// an earlier branch and are checked as well.
		/// </summary>
		private bool containsNodes(RelRsAxisTupleElementBase[] tupleBase)
		{
			foreach (RelRsAxisTupleElementBase tupleElement in tupleBase)
			{
				if (tupleElement != null && tupleElement.getCharacteristicMember().getType().isNode())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the element nearest the end of the path that reports isResult, or null when none
		/// does.
		/// </summary>
		private RelRsAxisTupleElementBase getLastNode(RelRsAxisTupleElementBase[] tupleBase)
		{
			for (int i = tupleBase.Length - 1; i >= 0; i--)
			{
				RelRsAxisTupleElementBase element = tupleBase[i];
				if (element != null && element.isResult())
				{
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Reflects the last rebuild in getOriginalTuples; before the first rebuild the list is
		/// null.
		/// </summary>
		internal global::java.util.Iterator resultTupleIterator()
		{
			return resultTuples.iterator();
		}

		/// <summary>
		/// Only node members are checked, and the cast requires each of them to be a RelNode; true
		/// for nodes of a technical node type.
		/// </summary>
		private bool isNotAssignedNode(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase characteristicMember)
		{
			if (characteristicMember.getType().isNode())
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelNodeType nodeType = ((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelNode)characteristicMember).getNodeType();
				return nodeType.isTechnicalNodeType();
			}
			return false;
		}

		/// <summary>
		/// Filters the full tuple list to the initial drill levels of hierarchies that do not start
		/// at their deepest level, stores the kept tuples in adjustedHierarchyTuples and updates
		/// drill states along the way. Returns the original indexes of removed tuples, in ascending
		/// order. Returns null when no hierarchy qualifies, and then leaves the adjusted list
		/// unchanged. It reads the tuples field directly, so getOriginalTuples must have built it
		/// first.
		/// </summary>
		internal global::java.util.Set collapse(bool leafResultFlag)
		{
			int collapsableLeaf = leafResultFlag ? 1 : 0;
			global::java.util.HashMap hierarchyMap = null;
			global::java.util.LinkedHashSet removedIndices = null;

			for (int i = 0; i < characteristics.Length; i++)
			{
				if (characteristics[i] != null && characteristics[i].isHierarchyAssigned())
				{
					dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelHierarchy hierarchy = characteristics[i].getHierarchy();
					// Only hierarchies whose initial drill level is below their deepest level can
					// hide tuples; the map key is the axis position and the value is that drill
					// level.
					if (hierarchy.getInitialDrillLevel() < hierarchy.getMaximumLevel().getLevelNumber())
					{
						if (hierarchyMap == null)
						{
							hierarchyMap = new global::java.util.HashMap();
							removedIndices = new global::java.util.LinkedHashSet();
						}
						hierarchyMap.put(global::java.lang.Integer.valueOf(i), global::java.lang.Integer.valueOf(hierarchy.getInitialDrillLevel()));
					}
				}
			}

			if (removedIndices == null || hierarchyMap == null)
			{
				return null;
			}

			adjustedHierarchyTuples = new global::java.util.ArrayList(tuples.size());

			int tupleIndex = 0;
			// A tuple is checked at each recorded position, and the first exclusion ends the
			// check, so a tuple is kept only if no position excludes it.
			foreach (IProviderRsAxisTuple tuple in tuples)
			{
				bool isIncluded = false;
				global::java.util.Iterator hierarchyIterator = hierarchyMap.entrySet().iterator();
				while (hierarchyIterator.hasNext())
				{
					global::java.util.MapEntry hierarchy = (global::java.util.MapEntry)hierarchyIterator.next();
					RelRsAxisTupleElementBase element = (RelRsAxisTupleElementBase) tuple.getElements().get(((global::java.lang.Integer) hierarchy.getKey()).intValue());

					// Result elements and other element kinds never exclude a tuple.
					if (element is RelRsAxisTupleElement)
					{
						RelRsAxisTupleElement tupleElement = (RelRsAxisTupleElement) element;
						// check, if initial drilldown level is expanded or the node has to be expanded because of collapsable leaf
						if ((collapsableLeaf != 0 && tupleElement.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED) || 
							(tupleElement.getPreviousObjectElement() != null && 
							tupleElement.getPreviousObjectElement().getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED))
						{
							isIncluded = true;
							continue;
						}
						if (tupleElement.getPreviousObjectElement() != null && tupleElement.getPreviousObjectElement().getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
						{
							isIncluded = false;
							break;
						}

						int levelNumber = ((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember) element.getCharacteristicMember()).getLevelNumber();
						// Example with initial drill level 1: a level-1 member is kept and marked
						// collapsed; a level-2 member is dropped, and if it is a node it is marked
						// collapsed too.
						if (levelNumber <= ((global::java.lang.Integer) hierarchy.getValue()).intValue())
						{
							// Technical nodes within the drill level are marked collapsed even
							// when they sit above that level.
							if (levelNumber == ((global::java.lang.Integer) hierarchy.getValue()).intValue() || isNotAssignedNode(element.getCharacteristicMember()))
							{
								tupleElement.setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED);
							}
							isIncluded = true;
						}
						else
						{
							isIncluded = false;
							if (!element.getCharacteristicMember().getType().isNode())
							{
								break;
							}
							else
							{
								tupleElement.setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED);
								break;
							}
						}
					}
					else
					{
						isIncluded = true;
					}
				}
				if (isIncluded)
				{
					adjustedHierarchyTuples.add(tuple);
				}
				else
				{
					// Indexes refer to positions in the full tuple list, and are added in
					// increasing order.
					removedIndices.add(global::java.lang.Integer.valueOf(tupleIndex));
				}
				tupleIndex++;
			}

			return removedIndices;
		}
	}
}
