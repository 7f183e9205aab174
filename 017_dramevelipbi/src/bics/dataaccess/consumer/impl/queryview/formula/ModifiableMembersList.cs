/*
 * Keeps the formula members of one characteristic in a provider-backed object list, and keeps
 * related query state consistent when formulas are added, removed or restored. Adding a structure
 * formula that is already present first removes it. Removing a formula also drops selection-state
 * entries that point at it and resets a data-cell sorting that uses it. Dependency lookup finds,
 * recursively, the other formulas in the list whose used members carry the formula's name. Those
 * dependents either feed an error message or decide whether a removal is refused or forced. DOM
 * restoration either creates and parses new formula members or re-parses existing ones found by
 * name or index.
 */
using System;
using System.ComponentModel;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
    [Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/ObjectListWithProviderObjects<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension" })]
    public class ModifiableMembersList : ObjectListWithProviderObjects, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension, Collection, IUnmodifiableList, List
    {
        // Characteristic given to the constructor; it creates new formula members, supplies the
        // clone and hierarchy checks, and leads to the query view whose sortings are reset.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic;

        [LineNumberTable(new byte[] { 160, 138, 107, 108, 168 })]
        public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember o)
        {
            // An already contained structure formula goes through remove(object) first, so its
            // selection and sorting references are cleared and base.add then appends it at the
            // end.
            if (o is IQvStructureFormulaInternal && contains(o))
            {
                remove(o);
            }

            return base.add(o);
        }

        [LineNumberTable(new byte[] { 36, 104, 135, 108, 104, 130 })]
        public override bool remove(object o)
        {
            // Any member found here is cast to IQvFormula, so a found entry that is not a formula
            // makes the cast throw. The selection cleanup runs before the index removal.
            int index = indexOf(o);
            if (index >= 0)
            {
                removeFormulaFromSelectionState((dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)o);
                this.remove(index);
                return true;
            }
            else
            {
                return false;
            }
        }

        [LineNumberTable(new byte[] { 160, 76, 108, 110, 109, 124, 104, 127, 6, 103, 127,
		3, 232, 57, 235, 77, 119, 101, 110, 159, 20, 120, 108, 229, 58, 233,
		74 })]
        private void removeFormulaFromSelectionState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula)
        {
            // The selection state comes from the formula's own characteristic, which may differ
            // from the characteristic field.
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList components = formula.getCharacteristic().getSelectionState();
            // Walks backwards so removing entry i leaves the indexes of the entries not yet
            // visited unchanged.
            for (int i = components.size() - 1; i >= 0; i += -1)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component =
                    (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)components.get(i);
                // A range is checked only when the characteristic cannot hold single member
                // literals; a range whose low or high bound equals the formula is removed whole.
                if (component.isSingleMemberSelection() && component.getSingleMember().Equals(formula))
                {
                    ((IModifiableList)components).remove(i);
                }
                else if (component is dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range
                           && !formula.getCharacteristic().getSelectionStateCapabilities().supportsSingleMemberLiterals())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range range =
                        (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range)component;
                    if (formula.Equals(range.getLow()) || formula.Equals(range.getHigh()))
                    {
                        ((IModifiableList)components).remove(i);
                    }
                }
            }

            // Scans every characteristic of the query view. The first one that sorts by data cell
            // value, with structure member 0 being this very formula object (reference
            // comparison), goes back to default sorting. The break leaves any later matches as
            // they are.
            Iterator iterator = characteristic.getQueryView().getCharacteristicsExt().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic queryViewCharacteristic =
                    (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iterator.next();
                if (queryViewCharacteristic.getResultSetSorting() != null
                      && queryViewCharacteristic.getResultSetSorting().getType() ==
                      dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE
                      && queryViewCharacteristic.getResultSetSorting().getDataCell() != null
                      && (object)queryViewCharacteristic.getResultSetSorting().getDataCell().getStructureMember(0)
                      == formula)
                {
                    queryViewCharacteristic.getResultSetSorting().setSortByDefault();
                    break;
                }
            }
        }

        // The element class passed to the base is IQvFormulaInternal, and the session anchor is
        // taken from the given characteristic.
        [LineNumberTable(new byte[] { 159, 182, 153, 103 })]
        public ModifiableMembersList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic structure, List providerList)
             : base(structure.getSessionAnchor(), providerList, Util.getClassFromTypeHandle(typeof(IQvFormulaInternal).TypeHandle))
        {
            characteristic = structure;
        }

        [LineNumberTable(new byte[] { 159, 130, 163, 145, 107, 207, 159, 22, 159, 16, 136,
		133, 136 })]
        public virtual void createInstance(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser,
                                           dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            // The new formula comes from the characteristic's formula capabilities. It is parsed
            // from the DOM only if it is an IQvFormulaInternal, but it is added either way.
            int initialState = defaultState ? 1 : 0;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula instance = characteristic.getFormulaCapabilities().createFormulaMember();
            if (instance is IQvFormulaInternal)
            {
                parser.parseQvFormula((IQvFormulaInternal)instance, domReader, initialState != 0);
            }

            // For a clone whose own hierarchy and parent hierarchy are both set, the formula is
            // added only if the two hierarchy names differ. With equal names it is created and
            // parsed but never listed. A clone with either hierarchy missing falls to the else
            // branch and is added.
            if (characteristic.isClone() && characteristic.getHierarchy() != null
                                         && characteristic.getCloneParentCharacteristic().getHierarchy() != null)
            {
                if (!characteristic.getHierarchy().getName().Equals(
                         characteristic.getCloneParentCharacteristic().getHierarchy().getName()))
                {
                    this.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)instance);
                }
            }
            else
            {
                this.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)instance);
            }
        }

        [LineNumberTable(new byte[] { 26, 113, 136 })]
        public virtual void objectNotListedInDom(object @object, bool defaultState)
        {
            // Only formulas are removed. Null and non-formula objects are ignored, and
            // defaultState plays no part.
            if (@object != null && @object is dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)
            {
                remove(@object);
            }
        }

        [LineNumberTable(new byte[] { 159, 108, 67, 102, 104, 114, 98, 123, 115, 155, 255,
		30, 60, 236, 72, 114, 159, 75 })]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;Z)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;>;")]
        public virtual List checkDependencies(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula, bool noMessages)
        {
            int noMessagesFlag = noMessages ? 1 : 0;
            string formulaString = "";
            List dependentFormulas = getDependentFormulas(formula);
            if (dependentFormulas != null && dependentFormulas.size() > 0)
            {
                // Builds "text (name)" entries joined by ", ". The i < size test always holds
                // inside the loop, so every entry after the first gets a separator. For example,
                // dependents A (F1) and B (F2) give "A (F1), B (F2)".
                int i = 0;
                Iterator iterator = dependentFormulas.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula dependentFormula =
                        (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)iterator.next();
                    if (i > 0 && i < dependentFormulas.size())
                    {
                        formulaString = formulaString + ", ";
                    }

                    formulaString = formulaString + dependentFormula.getText() + " (" + dependentFormula.getName() + ")";
                    i++;
                }
            }

            // The error is raised only when messages are allowed and at least one dependent was
            // found. Any dependent makes the string non-empty, because it adds at least " ()".
            if (noMessagesFlag == 0 && formulaString.Length > 0)
            {
                formula.getQueryView().getMessageManagerBase().addMessage(
                    dramevel.ip.bi.@base.application.message.Level.ERROR, Util.getClassFromTypeHandle(typeof(QvFormula).TypeHandle),
                    "formula_has_dependencies", new object[]
                        {
                            formula.getText() + " (" + formula.getName() + ")",
                            formulaString
                        });
            }

            // An empty dependency list is returned as null rather than an empty list.
            return dependentFormulas != null && !dependentFormulas.isEmpty() ? dependentFormulas : null;
        }

        [LineNumberTable(new byte[] { 159, 101, 131, 104, 107, 152, 102, 115, 101, 226, 59,
		232, 74, 103, 104 })]
        public virtual bool removeFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula, bool forceRemoval)
        {
            int forceRemovalFlag = forceRemoval ? 1 : 0;
            List dependent = getDependentFormulas(formula);
            // Without forceRemoval, the first dependent makes the method return false before
            // anything is changed. With it, each dependent is removed through its own
            // characteristic's capabilities, passing the force flag on.
            if (!dependent.isEmpty())
            {
                Iterator iterator = dependent.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula dependentFormula =
                        (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)iterator.next();
                    if (forceRemovalFlag != 0)
                    {
                        dependentFormula.getCharacteristic().getFormulaCapabilities().removeFormula(dependentFormula, forceRemovalFlag != 0);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // remove(object) runs the selection cleanup again while the formula is still in the
            // list, then takes it out.
            removeFormulaFromSelectionState(formula);
            this.remove(formula);
            return true;
        }

        [LineNumberTable(new byte[] { 159, 87, 67, 103, 127, 7, 99, 229, 61, 237, 70, 109,
		107, 145 })]
        public virtual bool setStateFromDom(int index, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser,
                                            dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            int initialState = defaultState ? 1 : 0;
            // A case-insensitive match of a member name with the DOM "name" attribute overrides
            // the supplied index; with no match, the caller's index is used.
            for (int i = 0; i < size(); i++)
            {
                if (java.lang.String.instancehelper_equalsIgnoreCase(
                        ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)get(i)).getName(),
                        domReader.getAttributeString("name")))
                {
                    index = i;
                    break;
                }
            }

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member =
                (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)get(index);
            // The result is false for a member that is not an IQvFormulaInternal, otherwise it is
            // the parser's result.
            return member is IQvFormulaInternal && parser.parseQvFormula((IQvFormulaInternal)member, domReader, initialState != 0);
        }

        [LineNumberTable(new byte[] { 159, 83, 67, 109, 107, 145 })]
        public virtual bool setStateFromDom(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser,
                                            dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            int initialState = defaultState ? 1 : 0;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member =
                (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)get(name);
            // A null lookup result also fails the is test and yields false.
            return member is IQvFormulaInternal && parser.parseQvFormula((IQvFormulaInternal)member, domReader, initialState != 0);
        }

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;>;")]
        [LineNumberTable(new byte[] { 47, 108, 130, 167, 98, 103, 109, 118, 133, 104, 104,
		112, 119, 136, 105, 115, 137, 229, 55, 241, 58, 240, 84 })]
        private List getDependentFormulas(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula)
        {
            // Every list entry is cast to IQvFormula. The formula itself is skipped by
            // case-sensitive name comparison.
            IModifiableListBase result = ModifiableList.createModifiableList(getSessionAnchor());
            List formulas = getList();
            for (int j = 0; j < formulas.size(); j++)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula dependentFormula =
                    (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)formulas.get(j);
                if (java.lang.String.instancehelper_equals(dependentFormula.getName(), formula.getName()))
                {
                    continue;
                }

                IUnmodifiableList list = dependentFormula.getUsedCharacteristicMembers();
                for (int k = 0; k < list.size(); k++)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member =
                        (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)list.get(k);
                    // A match adds the dependent and then, by recursion, its own dependents. For
                    // example, if B uses A and C uses B, A's dependents are [B, C]. The break adds
                    // each formula at most once per scan, but a formula reached by two paths
                    // appears twice.
                    if (java.lang.String.instancehelper_equals(member.getName(), formula.getName()))
                    {
                        result.add(dependentFormula);
                        List v = getDependentFormulas(dependentFormula);
                        if (v != null && result.size() > 0)
                        {
                            result.addAll(v);
                        }

                        break;
                    }
                }
            }

            return result;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        public override bool add(object o)
        {
            // Routes untyped add calls through the typed add, so the move-to-end handling also
            // applies there; other types make the cast throw.
            return add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)o);
        }

        // These explicit interface members only forward to the matching list methods of this
        // instance or the base.
        [HideFromJava]
        bool List.addAll(int index, Collection collection)
        {
            return this.addAll(index, collection);
        }

        [HideFromJava]
        bool List.containsAll(Collection collection)
        {
            return base.containsAll(collection);
        }

        [HideFromJava]
        bool List.Equals(object obj)
        {
            return Equals(obj);
        }

        [HideFromJava]
        int List.GetHashCode()
        {
            return GetHashCode();
        }

        [HideFromJava]
        ListIterator List.listIterator(int index)
        {
            return this.listIterator(index);
        }

        [HideFromJava]
        bool List.removeAll(Collection collection)
        {
            return base.removeAll(collection);
        }

        [HideFromJava]
        bool List.retainAll(Collection collection)
        {
            return base.retainAll(collection);
        }

        [HideFromJava]
        List List.subList(int fromIndex, int toIndex)
        {
            return this.subList(fromIndex, toIndex);
        }

        [HideFromJava]
        object[] List.toArray(object[] array)
        {
            return base.toArray(array);
        }

        [HideFromJava]
        bool Collection.containsAll(Collection collection)
        {
            return base.containsAll(collection);
        }

        [HideFromJava]
        bool Collection.Equals(object obj)
        {
            return Equals(obj);
        }

        [HideFromJava]
        int Collection.GetHashCode()
        {
            return GetHashCode();
        }

        [HideFromJava]
        bool Collection.removeAll(Collection collection)
        {
            return base.removeAll(collection);
        }

        [HideFromJava]
        bool Collection.retainAll(Collection collection)
        {
            return base.retainAll(collection);
        }

        [HideFromJava]
        object[] Collection.toArray(object[] array)
        {
            return base.toArray(array);
        }

        [HideFromJava]
        bool IUnmodifiableList.containsAll(Collection collection)
        {
            return base.containsAll(collection);
        }

        [HideFromJava]
        object[] IUnmodifiableList.toArray(object[] array)
        {
            return base.toArray(array);
        }
    }
}
