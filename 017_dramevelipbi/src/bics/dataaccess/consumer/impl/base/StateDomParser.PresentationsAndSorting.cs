/*
 * Reads a state document through an IDomReader cursor and applies it to an info object's
 * presentations, to sortings, attributes, hierarchies and transient hierarchies, and to a drill
 * manager's node states. Most methods move the cursor in the same way: test hasChildren, call
 * firstChild, loop with next, then call childrenCompleted to step back to the parent node, so
 * every firstChild must be matched before the caller reads further. The attribute and hierarchy
 * parsers return whether any child changed the object, while the sorting parsers return whether
 * the node's sorting type was understood and applied. The two resolveLiteral methods swap
 * placeholder members for same-named members from a supplied list.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.service.xml;
using java;
using java.io;
using java.lang;
using java.util;
using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
using Level = dramevel.ip.bi.@base.application.message.Level;
using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
  public partial class StateDomParser : Object, IStateDomParser
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool parsePresentations(IInfoObject infoObject, IDomReader domReader, PresentationType presentationType)
    {
      // PresentationType.get turns the "binding" attribute into a presentation type; a null
      // binding means this type is not bound to another.
      PresentationType binding = PresentationType.get(domReader.getAttributeString("binding"));
      // Types are compared by reference, so bindPresentationType runs only when the stored binding
      // really differs.
      if ((object)infoObject.getPresentationTypeBinding(presentationType) != (object)binding)
      {
        infoObject.bindPresentationType(presentationType, binding);
      }
      // A type bound to another one takes its presentations from that binding, so nothing more is
      // read for it; RESULT_SET alone keeps its own list even when bound.
      if (((object)binding != null) && ((object)presentationType != (object)PresentationType.RESULT_SET))
      {
        return true;
      }
      // This is the live list for the type; it is changed later either through performDelta or by
      // the clear below.
      IRestrictedModifiableList restrictedModifiableList = infoObject.getPresentationsForType(presentationType);
      if (domReader.hasChildren())
      {
        // Collects the requested presentations in document order before they are applied.
        ArrayList arrayList = new ArrayList(9);
        domReader.firstChild();
        IUnmodifiableList unmodifiableList = infoObject.getPresentations();
        do
        {
          if ("PRESENTATION".Equals(domReader.getName()))
          {
            string localPresString = domReader.getString();
            // A name is looked up first among the info object's own presentations; if it is not
            // there, it is read as a global Presentation and the closest available one is chosen
            // with searchForBestMatch.
            Presentation parse = (Presentation)unmodifiableList.get(localPresString);
            if ((object)parse == null)
            {
              parse = Presentation.get(localPresString);
              if ((object)parse != null)
              {
                parse = Presentation.searchForBestMatch(unmodifiableList.unmodifiableList(), parse);
              }
            }
            // Names that cannot be resolved either way are dropped without a message.
            if ((object)parse != null)
            {
              ((List)arrayList).add(parse);
            }
          }
        }
        while (domReader.next());
        // When no child resolved, a single default is used: TEXT if available, else
        // DISPLAY_KEY_MIXED_COMPOUNDMENT, else DISPLAY_KEY, else the first presentation; an info
        // object with no presentations leaves the list empty.
        if (((List)arrayList).size() == 0)
        {
          if (infoObject.getPresentations().contains(Presentation.TEXT))
          {
            ((List)arrayList).add((Presentation)Presentation.TEXT);
          }
          else if (infoObject.getPresentations().contains(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT))
          {
            ((List)arrayList).add((Presentation)Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
          }
          else if (infoObject.getPresentations().contains(Presentation.DISPLAY_KEY))
          {
            ((List)arrayList).add((Presentation)Presentation.DISPLAY_KEY);
          }
          else if (infoObject.getPresentations().size() > 0)
          {
            ((List)arrayList).add((Presentation)infoObject.getPresentations().get(0));
          }
        }
        // The cursor returns to the PRESENTATIONS node before the collected list is applied.
        domReader.childrenCompleted();
        // performDelta brings the live list in line with the collected one.
        performDelta(arrayList, restrictedModifiableList);
      }
      else if (!((List)restrictedModifiableList).isEmpty())
      {
        // Used as a flag. With no binding, an existing list and no children, the flag starts at 1,
        // so the list is emptied.
        int rebind = (object)binding != null ? 0 : 1;
        if ((object)binding != null)
        {
          IRestrictedModifiableList restrictedModifiableList2 = infoObject.getPresentationsForType(binding);
          // Fetches the same list as restrictedModifiableList again, to compare it with the bound
          // type's list.
          IRestrictedModifiableList restrictedModifiableList3 = infoObject.getPresentationsForType(presentationType);
          if (((List)restrictedModifiableList3).size() != ((List)restrictedModifiableList2).size())
          {
            rebind = 1;
          }
          else
          {
            // Entries are compared by reference and position; for example [TEXT, KEY] against
            // [KEY, TEXT] differs at index 0 and sets the flag.
            for (int index = 0; index < ((List)restrictedModifiableList2).size(); index++)
            {
              if ((object)((List)restrictedModifiableList3).get(index) != (object)((List)restrictedModifiableList2).get(index))
              {
                rebind = 1;
                break;
              }
            }
          }
        }
        if (rebind != 0)
        {
          // The list is cleared while the type is unbound, and the binding read from the document
          // is restored afterwards.
          infoObject.bindPresentationType(presentationType, null);
          ((IModifiableList)restrictedModifiableList).clear();
          infoObject.bindPresentationType(presentationType, binding);
        }
      }
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool parseSorting(ISortingInternal sorting, IDomReader domReader, bool defaultState)
    {
      // The flag stays set for the whole parse, including the nested parseSortingNode calls, and
      // is reset just before returning.
      sorting.setInDeserialization(true);
      bool result = true;
      bool parseNodes = true;
      // A missing or unknown type makes the result false, but parseNodes stays true, so the child
      // nodes are still parsed below.
      Sorting.Type sortingType = Sorting.Type.get(domReader.getAttributeString("type"));
      if ((object)sortingType != null)
      {
        if ((object)sortingType == (object)Sorting.Type.MEMBERS)
        {
          // An empty attribute name means sorting by a presentation of the base info object itself
          // rather than of one of its attributes.
          string attributeName = domReader.getAttributeString("attribute");
          // Moves along the PATH steps to the container that owns the named attribute.
          object currentObject = sorting.getBaseObject();
          string presentationName = null;
          // MEMBERS reads its own children here, so the shared child loop at the end is skipped.
          parseNodes = false;
          if (domReader.hasChildren())
          {
            domReader.firstChild();
            do
            {
              string nodeName = domReader.getName();
              if ("PRESENTATION".Equals(nodeName))
              {
                presentationName = domReader.getString();
              }
              else if ("PATH".Equals(nodeName))
              {
                if (domReader.hasChildren())
                {
                  // When the sorting is based on an attribute, the path starts from that
                  // attribute's container.
                  if ((currentObject is IAttribute))
                  {
                    currentObject = ((IAttribute)currentObject).getBaseContainer();
                  }
                  domReader.firstChild();
                  do
                  {
                    // Each ATTRIBUTE step goes one container deeper; once a step fails and yields
                    // null, the remaining steps are ignored.
                    if ("ATTRIBUTE".Equals(domReader.getName()) && (currentObject != null))
                    {
                      currentObject = ((IAttributeContainer)currentObject).getAttribute(domReader.getString());
                    }
                  } while (domReader.next());
                  domReader.childrenCompleted();
                }
              }
              else
              {
                // Any other child of a MEMBERS sorting is still handed to the shared node parser.
                parseSortingNode(sorting, domReader, defaultState);
              }
            } while (domReader.next());
            domReader.childrenCompleted();
            // The members sorting is set only if a PRESENTATION child named a presentation that
            // exists on the target; otherwise nothing is set, but the result stays true.
            if (presentationName != null)
            {
              if (String.instancehelper_length(attributeName) == 0)
              {
                Presentation presentation = (Presentation)sorting.getBaseInfoObject().getPresentations().get(presentationName);
                if ((object)presentation != null)
                {
                  sorting.setSortByMembersPresentation(sorting.getBaseInfoObject(), presentation);
                }
              }
              else
              {
                // The attribute is looked up by name in the container the path led to; a broken
                // path gives null and nothing is set.
                IAttribute attribute = (currentObject != null) ? ((IAttributeContainer)currentObject).getAttribute(attributeName) : null;
                if (attribute != null)
                {
                  Presentation presentation = (Presentation)attribute.getPresentations().get(presentationName);
                  if ((object)presentation != null)
                  {
                    sorting.setSortByMembersPresentation(attribute, presentation);
                  }
                }
              }
            }
          }
        }
        else if ((object)sortingType == (object)Sorting.Type.SELECTION)
        {
          sorting.setSortBySelection();
        }
        else if ((object)sortingType == (object)Sorting.Type.DEFAULT)
        {
          sorting.setSortByDefault();
        }
        else if ((object)sortingType == (object)Sorting.Type.HIERARCHY)
        {
          // Hierarchy sorting applies only to hierarchy sortings; any other sorting object makes
          // the result false.
          if ((sorting is IQvHierarchySorting))
          {
            ((IQvHierarchySorting)sorting).setSortByHierarchy();
          }
          else
          {
            result = false;
          }
        }
        else
        {
          // Known types with no branch here, such as DATA_CELL_VALUE, give false; parseQvSorting
          // handles that type before calling this method.
          result = false;
        }
      }
      else
      {
        result = false;
      }
      // For every type except MEMBERS, including an unknown one, the children are parsed as
      // generic sorting nodes.
      if (parseNodes && (domReader.hasChildren()))
      {
        domReader.firstChild();
        do
        {
          parseSortingNode(sorting, domReader, defaultState);
        } while (domReader.next());
        domReader.childrenCompleted();
      }
      sorting.setInDeserialization(false);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool parseAttribute(IAttribute attribute, IDomReader domReader, bool defaultState)
    {
      // Kept as an int and combined with |=, so every child is parsed even after an earlier one
      // reported a change.
      int changed = 0;
      if ((attribute is ICustomTextSupport))
      {
        // A missing customText attribute passes null to setCustomText.
        string cTextStr = !domReader.hasAttribute("customText") ? null : domReader.getAttributeString("customText");
        changed = ((ICustomTextModifiable)attribute).setCustomText(cTextStr) ? 1 : 0;
      }
      if (!domReader.hasChildren())
      {
        return changed != 0;
      }
      domReader.firstChild();
      // Query-view attributes are handled by the query-view node parser; all others by the
      // attribute container parser.
      if ((attribute is IQvAttribute))
      {
        IQvAttribute qvAttribute = (IQvAttribute)attribute;
        do
        {
          changed |= parseQvAttributeNode(qvAttribute, domReader, defaultState) ? 1 : 0;
        } while (domReader.next());
      }
      else
      {
        do
        {
          changed |= parseAttributeContainerNode(attribute, domReader, defaultState) ? 1 : 0;
        } while (domReader.next());
      }
      domReader.childrenCompleted();
      return changed != 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool parseHierarchy(IHierarchy hierarchy, IDomReader domReader, bool defaultState)
    {
      int changed = 0;
      // firstChild is called without a hasChildren check, so callers must pass a node that has
      // children.
      domReader.firstChild();
      if ((hierarchy is IQvHierarchy))
      {
        do
        {
          // Like parseAttribute, results are combined with |= so no child is skipped.
          changed |= parseQvHierarchyNode((IQvHierarchy)hierarchy, domReader, defaultState) ? 1 : 0;
        } while (domReader.next());
      }
      else
      {
        do
        {
          changed |= parseHierarchyNode(hierarchy, domReader, defaultState) ? 1 : 0;
        } while (domReader.next());
      }
      domReader.childrenCompleted();
      return changed != 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual bool parseTransientHierarchy(ITransientHierarchy transientHierarchy, IDomReader domReader, bool defaultState){
      // Returns false unless the current node is TRANSIENT_HIERARCHY and has children.
      if (String.instancehelper_equals(domReader.getName(), "TRANSIENT_HIERARCHY")){
        if (domReader.hasChildren()){
          domReader.firstChild();
          // Only the first child is checked; any further children are not read.
          if (String.instancehelper_equals(domReader.getName(), "TRANSIENT_HIERARCHY_DEFINITION")){
            TransientHierarchyDefinitionType definitionType = TransientHierarchyDefinitionType.get(domReader.getAttributeString("type"));
            // An unknown definition type or one the metadata characteristic does not support
            // throws BicsProgrammErrorException.
            if ((object)definitionType == null){
              BicsProgrammErrorException.fly();
              throw new BicsProgrammErrorException("Invalid hierarchy definition type!");
            }
            if (!((ICharacteristic)transientHierarchy.getMdCharacteristic()).getSupportedTransientHierarchyDefinitions().contains(definitionType)){
              BicsProgrammErrorException.fly();
              throw new BicsProgrammErrorException("Unsupported hierarchy definition type!");
            }
            // The definition is created even when the definition node has no content to parse.
            ITransientHierarchyDefinition definition = transientHierarchy.createTransientHierarchyDefinition(definitionType);
            if (domReader.hasChildren()){
              parseTransientHierarchyDefinition(transientHierarchy, (ICharacteristic)transientHierarchy.getMdCharacteristic(), definition, domReader, defaultState);
              domReader.childrenCompleted();
            }
          }
          // Steps back out of TRANSIENT_HIERARCHY; true is returned even when the first child was
          // not a definition.
          domReader.childrenCompleted();
          return true;
        }
        return false;
      }
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool sortingDeserialization(IQvCharacteristicInternal chv)
    {
      // True only when the characteristic is one of its query view's drill-down characteristics.
      return chv.getQueryView().getCharacteristicsForDrillDown().contains(chv);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool parseQvSorting(IQvSortingInternal sorting, IDomReader domReader, bool defaultState)
    {
      Sorting.Type sortingType = Sorting.Type.get(domReader.getAttributeString("type"));
      if ((object)sortingType != null)
      {
        // Every type other than DATA_CELL_VALUE goes to the shared sorting parser.
        if ((object)sortingType != (object)Sorting.Type.DATA_CELL_VALUE)
        {
          return parseSorting(sorting, domReader, defaultState);
        }
        // A DATA_CELL_VALUE sorting with no children returns false and changes nothing.
        if (domReader.hasChildren())
        {
          Sorting.Direction directionObj = null;
          IQvDataCell dataCell = null;
          domReader.firstChild();
          do
          {
            string nodeName = domReader.getName();
            if ("DIRECTION".Equals(nodeName))
            {
              directionObj = Sorting.Direction.get(domReader.getString());
            }
            else if ("DATA_CELL".Equals(nodeName))
            {
              dataCell = getDataCell(sorting.getQueryView(), domReader);
            }
            else if ("MEMBER_CONTEXT".Equals(nodeName))
            {
              // The member context is emptied as soon as a MEMBER_CONTEXT node appears, even an
              // empty one, and then refilled from its MEMBER children.
              sorting.getSortByDataCellMemberContext().clear();
              if (domReader.hasChildren())
              {
                domReader.firstChild();
                IModifiableList memberList = sorting.getSortByDataCellMemberContext();
                do
                {
                  if ("MEMBER".Equals(domReader.getName()))
                  {
                    string characteristicName = domReader.getAttributeString("characteristic");
                    IQvCharacteristic characteristic = sorting.getQueryView().getCharacteristic(characteristicName);
                    // Unknown characteristic names and members that cannot be resolved are skipped
                    // without a message.
                    if (characteristic != null)
                    {
                      IQvCharacteristicMember member = (IQvCharacteristicMember)getInfoObjectMember((IInfoObject)characteristic, domReader);
                      if (member != null)
                      {
                        memberList.add(member);
                      }
                    }
                  }
                } while (domReader.next());
                domReader.childrenCompleted();
              }
            }
            else
            {
              parseSortingNode(sorting, domReader, defaultState);
            }
          }while(domReader.next());
          domReader.childrenCompleted();
          // Both DIRECTION and DATA_CELL are needed; without them the result is false, although
          // the member context and other nodes have already been applied.
          if (((object)directionObj == null) || (dataCell == null))
          {
            return false;
          }
          sorting.setSortByDataCell(dataCell);
          // For a cell with sign reversal the reverse of the stored direction is set; for example
          // a stored direction comes back as its getReverseDirection value.
          if (dataCell.hasSignReversal())
          {
            sorting.setDirection(directionObj.getReverseDirection());
          }
          else
          {
            sorting.setDirection(directionObj);
          }
          return true;
        }
      }
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void resolveLiteralInResultSetSorting(IQvCharacteristicInternal characteristic, IModifiableList members)
    {
      // Characteristics without result-set sorting support have no predefined order to resolve.
      if (!characteristic.supportsResultSetSorting()) {
        return;
      }
      IModifiableList predefinedMembersOrder;
      // An assigned, active hierarchy's result-set sorting takes priority over the
      // characteristic's own.
      if (characteristic.isHierarchyAssigned() && (((IQvCharacteristic)characteristic).getHierarchy() != null) && (((IQvCharacteristic)characteristic).getHierarchy().isActive())) {
        predefinedMembersOrder = ((IQvCharacteristic)characteristic).getHierarchy().getResultSetSorting().getPredefinedMembersOrder();
      } else {
        predefinedMembersOrder = characteristic.getResultSetSorting().getPredefinedMembersOrder();
      }
      if (predefinedMembersOrder == null) {
        return;
      }
      // Entries are replaced in place, so the list keeps its size and order; for example [A
      // (literal), B] with a member named "A" in members becomes [that member, B]. Literals with
      // no match stay as they are.
      for (int index = 0; index < ((List)predefinedMembersOrder).size(); index++)
      {
        IInfoObjectMember orderedMember = (IInfoObjectMember)((List)predefinedMembersOrder).get(index);
        if (orderedMember.getType().Equals(MemberType.LITERAL_MEMBER))
        {
          Iterator iterator = ((List)members).iterator();
          // The loop does not stop at the first match, so if several members share a name, the
          // last one is used.
          while (iterator.hasNext())
          {
            IInfoObjectMember member = (IInfoObjectMember)iterator.next();
            if (String.instancehelper_equals(member.getName(), orderedMember.getName())) {
              predefinedMembersOrder.set(index, member);
            }
          }
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void resolveLiteralFormulaElement(IQvFormulaElement formulaElement, IModifiableList members, bool defaultState)
    {
      // Operators are walked depth-first, so literals nested in any operand are resolved.
      if ((object)formulaElement.getType() == (object)QvFormula.FormulaElementType.OPERATOR)
      {
        IModifiableList operands = ((IQvFormulaOperator)formulaElement).getOperands();
        Iterator iterator = ((List)operands).iterator();
        while (iterator.hasNext())
        {
          IQvFormulaElement operand = (IQvFormulaElement)iterator.next();
          this.resolveLiteralFormulaElement(operand, members, defaultState);
        }
      }
      else if ((object)formulaElement.getType() == (object)QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER)
      {
        IQvCharacteristicMember member = ((IQvFormulaCharacteristicMember)formulaElement).getMember();
        if ((member != null) && ((object)member.getType() == (object)MemberType.LITERAL_MEMBER))
        {
          // Resolution is by name through the members list.
          IQvInfoObjectMember resolvedMember = (IQvInfoObjectMember)((IUnmodifiableList)members).get(member.getName());
          if (resolvedMember != null)
          {
            ((IQvFormulaCharacteristicMember)formulaElement).setMember((IQvCharacteristicMember)resolvedMember);
          }
          else if (!defaultState)
          {
            ((IMessageProducer)member.getInfoObject().getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "invalid_member", new object[]{member.getName()});
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void parseDrillOperations(IDrillManagerBase drillManager, IDomReader domReader)
    {
      // The DRILL_LEVEL attribute drills the whole manager first; the node operations below are
      // then applied on top of it.
      if (domReader.hasAttribute("DRILL_LEVEL")) {
        drillManager.drillToLevel((int)domReader.getAttributeInt("DRILL_LEVEL"));
      }
      if (domReader.hasAttribute("useHierarchySettings")) {
        drillManager.setApplyNodeVisibilitySettings(domReader.getAttributeBoolean("useHierarchySettings"));
      }
      if (domReader.hasChildren())
      {
        domReader.firstChild();
        // One operation object is reused for every DRILL_OPERATION, which is why its node, state
        // and levels are reset for each one.
        IDrillManagerOperationInternal operation = drillManager.createDrillManagerOperation();
        // setup runs before any node is looked up through the manager.
        drillManager.setup();
        do
        {
          if ("DRILL_OPERATION".Equals(domReader.getName()))
          {
            string nodeName = domReader.getAttributeString("name");
            string nodeType = domReader.getAttributeString("nodeType");
            // Nodes are found by type and name; unknown nodes are skipped.
            INode node = drillManager.getHierarchy().getNode(nodeType, nodeName);
            if (node != null)
            {
              IDrillManagerNodeInternal drillNode = drillManager.getNode(node);
              if (drillNode != null)
              {
                operation.setNode(drillNode);
                operation.setDrillState(null);
                operation.setLevels(0);
                // A DRILL_OPERATION with no children leaves the node unchanged.
                if (domReader.hasChildren())
                {
                  domReader.firstChild();
                  do
                  {
                    if ("DRILL_STATE".Equals(domReader.getName()))
                    {
                      operation.setDrillState(Hierarchy.DrillState.get(domReader.getString()));
                    }
                    else if ("DRILL_LEVEL".Equals(domReader.getName()))
                    {
                      operation.setLevels((int)domReader.getInt());
                    }
                  } while (domReader.next());
                  domReader.childrenCompleted();
                  if (operation.getNode() != null)
                  {
                    // COLLAPSED collapses the node; any other or missing state drills it to the
                    // read level, which is 0 when there is no DRILL_LEVEL child.
                    if ((object)operation.getDrillState() == (object)Hierarchy.DrillState.COLLAPSED)
                    {
                      operation.getNode().setDrillState(Hierarchy.DrillState.COLLAPSED);
                    }
                    else
                    {
                      operation.getNode().drillToLevel(operation.getLevels());
                    }
                  }
                }
              }
            }
          }
        } while (domReader.next());
        // Returns the cursor from the DRILL_OPERATION children to the drill node.
        domReader.childrenCompleted();
      }
    }
  }
}
