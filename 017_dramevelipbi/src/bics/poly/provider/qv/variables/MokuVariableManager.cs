/*
 * Tracks the variables of one query view in several states: the setup list as handed in
 * (read-only), a current list of copies that callers edit, a saved snapshot and a submitted
 * snapshot. newInstance drops ignorable variables and builds the manager, whose constructor links
 * each variable to its prerequisite among the current copies. update and cancel change the current
 * objects in place, saveCurrentVariables and setVariables copy them into the saved snapshot, and
 * setSubmitted marks that snapshot as submitted. An empty saved list means nothing has been saved
 * yet, so comparisons and restores fall back to the setup list.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManager"
    })]
    public class MokuVariableManager : Object, IMokuVariableManager
    {
        // Snapshot from the last save; it is the empty list until then, and that emptiness is what
        // getLastValidVariables and hasChangedValues test.
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        private List savedVariables;

        // Snapshot that isSubmitted compares against; setSubmitted(true) points it at the saved
        // list object itself, not a copy.
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        private List submittedVariables;

        // Submit flag; isSubmitted also needs the current list to still equal the submitted
        // snapshot.
        private bool submitted;

        // Read-only view of the filtered list passed to the constructor; it is not edited here and
        // serves as the fallback when nothing is saved.
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List variablesFromQuerySetup;

        // Live variable objects that callers edit; the list is never replaced, and update and
        // cancel change its elements in place, so references from getCurrentVariables stay
        // current.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List currentVariables;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuQueryView qv;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;Z)V")]
        [LineNumberTable(new byte[]
        {
            159,
            132,
            163,
            232,
            37,
            139,
            235,
            72,
            231,
            82,
            108,
            109,
            102,
            114,
            114,
            135,
            125,
            107,
            127,
            1,
            119,
            104,
            104,
            229,
            60,
            9,
            232,
            75,
            103
        })]
        private MokuVariableManager(IMokuQueryView qv, List variablesFromQuerySetup, bool fromSubmit)
        {
            this.savedVariables = Collections.emptyList();
            this.submittedVariables = Collections.emptyList();
            this.submitted = false;
            // The current list is built from each variable's newDeepCopy, not from the setup
            // objects themselves.
            this.variablesFromQuerySetup = Collections.unmodifiableList(variablesFromQuerySetup);
            this.currentVariables = newDeepCopy(variablesFromQuerySetup);
            // When built from a submit, saved and submitted each get their own copy of the current
            // list and the flag is set, so the manager starts in the submitted state.
            if (fromSubmit)
            {
                this.submittedVariables = newDeepCopy(this.currentVariables);
                this.savedVariables = newDeepCopy(this.currentVariables);
                this.submitted = true;
            }
            // Links each variable that names a prerequisite to the first current variable with
            // that id, in both directions. The search runs over the current copies, so the links
            // join those objects; a prerequisite id with no match leaves the variable unlinked.
            Iterator enumerator = this.currentVariables.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                if (variable.getPrerequisiteVariable() != null)
                {
                    Iterator enumerator2 = this.currentVariables.iterator();
                    while (enumerator2.hasNext())
                    {
                        IMokuVariable candidate = (IMokuVariable)enumerator2.next();
                        if (String.instancehelper_equals(candidate.getId(), variable.getPrerequisiteVariable()))
                        {
                            candidate.addDependentVariable(variable);
                            variable.addPrerequisiteVariable(candidate);
                            break;
                        }
                    }
                }
            }
            this.qv = qv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160,
            79,
            108,
            120,
            45,
            168
        })]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        private List newDeepCopy(List variablesToCopy)
        {
            // Pre-sized, modifiable list with one newDeepCopy result per input, in the same order.
            ArrayList arrayList = new ArrayList(variablesToCopy.size());
            Iterator enumerator = variablesToCopy.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                arrayList.add(variable.newDeepCopy());
            }
            return arrayList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;)V")]
        [LineNumberTable(new byte[]
        {
            160,
            87,
            113,
            139,
            103,
            109,
            109,
            118,
            139,
            231,
            58,
            237,
            72
        })]
        private void deepUpdate(List oldVariables, List newVariables)
        {
            // The lists must match in length and, index by index, in name, or
            // IllegalStateException is thrown. The name check runs inside the loop, so entries
            // before a mismatch have already been updated when it throws.
            if (oldVariables.size() != newVariables.size())
            {
                throw Throwable.__unmap(new IllegalStateException());
            }
            for (int i = 0; i < oldVariables.size(); i++)
            {
                IMokuVariable oldVariable = (IMokuVariable)oldVariables.get(i);
                IMokuVariable newVariable = (IMokuVariable)newVariables.get(i);
                if (!String.instancehelper_equals(oldVariable.getName(), newVariable.getName()))
                {
                    throw Throwable.__unmap(new IllegalStateException());
                }
                // Updates the existing object rather than replacing it, so the list keeps the same
                // objects.
                oldVariable.update(newVariable);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(153)]
        public virtual bool hasChangedValues()
        {
            // Compares with the saved snapshot, or with the setup list when nothing has been
            // saved, using List equality element by element.
            return !this.currentVariables.Equals((!this.savedVariables.isEmpty()) ? this.savedVariables : this.variablesFromQuerySetup);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        [LineNumberTable(86)]
        private List getCurrentVariablesCopy()
        {
            // Unmodifiable, and built from copies, so later edits to the current list do not
            // appear in the snapshot.
            return Collections.unmodifiableList(this.newDeepCopy(this.currentVariables));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            66,
            108
        })]
        public virtual void saveCurrentVariables()
        {
            this.savedVariables = this.getCurrentVariablesCopy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(158)]
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        public virtual List getLastValidVariables()
        {
            // An empty saved list counts as not saved, so the setup list is returned instead.
            return (!this.savedVariables.isEmpty()) ? this.savedVariables : this.variablesFromQuerySetup;
        }

        public virtual void setSubmitted(bool submitted)
        {
            this.submitted = submitted;
            // Only turning the flag on takes a snapshot; turning it off keeps the previous
            // submitted list.
            if (submitted)
            {
                this.submittedVariables = this.savedVariables;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            135,
            99,
            107,
            134,
            103,
            102,
            121,
            114,
            9,
            232,
            69,
            104
        })]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;Ljava/util/List<Ljava/lang/String;>;Z)Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariableManager;")]
        public static IMokuVariableManager newInstance(IMokuQueryView qv, List variablesFromQuerySetup, List ignorableVariables, bool fromSubmit)
        {
            // Checked before filtering: a non-empty list whose variables are all ignorable still
            // yields a full manager with an empty current list.
            if (variablesFromQuerySetup.isEmpty())
            {
                // A setup list with no variables gets the shared empty manager, and qv is not
                // kept.
                return MokuVariableManagerEmpty.INSTANCE;
            }
            // Works on a copy, so the caller's list is not changed.
            ArrayList arrayList = new ArrayList((Collection)variablesFromQuerySetup);
            // Collects matches first and removes them afterwards, so the list is not changed while
            // it is being iterated.
            HashSet hashSet = new HashSet();
            Iterator enumerator = ((List)arrayList).iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                if (ignorableVariables.contains(variable.getId()))
                {
                    ((Set)hashSet).add(variable);
                }
            }
            ((List)arrayList).removeAll(hashSet);
            return new MokuVariableManager(qv, (List)arrayList, fromSubmit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            17,
            109
        })]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;)V")]
        public virtual void update(List newVariables)
        {
            // newVariables must line up with the current list by index and name; see deepUpdate.
            this.deepUpdate(this.currentVariables, newVariables);
        }

        public virtual IMokuQueryView getQueryView()
        {
            return this.qv;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        public virtual List getVariablesFromQuerySetup()
        {
            return this.variablesFromQuerySetup;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        public virtual List getCurrentVariables()
        {
            // Returns the live list, not a copy, so changes made through it change the manager's
            // state.
            return this.currentVariables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        [LineNumberTable(new byte[]
        {
            41,
            102,
            136,
            102,
            125,
            113,
            109,
            127,
            38,
            126,
            51,
            200,
            229,
            56,
            235,
            75
        })]
        public virtual List getRelatedVariablesCopy(string varId)
        {
            // A null id gives an immutable empty list; an unknown id gives an empty modifiable
            // list.
            if (varId == null)
            {
                return Collections.emptyList();
            }
            ArrayList arrayList = new ArrayList();
            Iterator enumerator = this.currentVariables.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                // Only the first variable with the id is used; the result holds its copy followed
                // by copies of its prerequisites.
                if (String.instancehelper_equals(variable.getId(), varId))
                {
                    ((List)arrayList).add(variable.newDeepCopy());
                    // Prerequisites are left out only for a hierarchy-node variable after a save
                    // with no changes since; in that case the result holds that variable alone.
                    if (!VariableSubType.HIERARCHY_NODE.Equals(((IVariable)variable).getVariableSubType()) || this.savedVariables.isEmpty() || this.hasChangedValues())
                    {
                        Iterator enumerator2 = ((IPolyVariable)variable).getPrerequisiteVariables().iterator();
                        while (enumerator2.hasNext())
                        {
                            IMokuVariable prerequisite = (IMokuVariable)enumerator2.next();
                            ((List)arrayList).add(prerequisite.newDeepCopy());
                        }
                    }
                    break;
                }
            }
            return arrayList;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        public virtual List getSavedVariables()
        {
            return this.savedVariables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            110,
            99,
            125,
            108,
            2,
            232,
            69
        })]
        public virtual bool checkValues(bool noMessages)
        {
            // Stops at the first variable whose check fails, so later variables are not checked;
            // an empty list passes.
            Iterator enumerator = this.currentVariables.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                if (!((IVariable)variable).checkValue(noMessages))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            108,
            163,
            118,
            102,
            143
        })]
        public virtual bool setVariables(bool noMessages)
        {
            // Compares with the saved list directly, without the setup fallback: before any save,
            // saved is empty, so a non-empty current list always counts as changed and is saved
            // and sent.
            if (!this.currentVariables.Equals(this.savedVariables))
            {
                this.saveCurrentVariables();
                // The snapshot is taken before the query view call, whatever that call returns.
                return this.qv.setVariables(noMessages);
            }
            // No change since the last save: nothing is sent to the query view and the call
            // reports success.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(148)]
        public virtual bool isSubmitted()
        {
            // Becomes false once the current list no longer equals the submitted snapshot, even
            // though the flag stays set.
            return this.submitted && this.currentVariables.Equals(this.submittedVariables);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            113,
            114,
            108,
            107
        })]
        public virtual void cancel()
        {
            // Restores the live objects in place from the saved state, or from the setup list if
            // nothing was saved. Saved then holds a deep copy of the live list, so later edits
            // do not show up in the saved list.
            this.deepUpdate(this.currentVariables, this.getLastValidVariables());
            this.savedVariables = this.getCurrentVariablesCopy();
            this.qv.cancelVariables();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            120,
            125,
            107,
            2,
            232,
            69
        })]
        public virtual bool hasDependentVariables()
        {
            // True as soon as any current variable reports being dependent; false for an empty
            // list.
            Iterator enumerator = this.currentVariables.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                if (variable.isDependentVariable())
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160,
            66,
            125,
            107,
            103,
            108,
            103,
            233,
            59,
            232,
            73
        })]
        public virtual string getVariableOfValueHelp(IMokuDimension dimension)
        {
            // Searches the setup list, not the current one, and matches the dimension by
            // reference.
            Iterator enumerator = this.variablesFromQuerySetup.iterator();
            while (enumerator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)enumerator.next();
                if (variable is IMokuVariableMemberBasedObject)
                {
                    IMokuVariableMemberBasedObject memberBasedVariable = (IMokuVariableMemberBasedObject)variable;
                    if (memberBasedVariable.getCharacteristic() == dimension)
                    {
                        // A match clears the submit flag before the id is returned; with no match
                        // the flag is untouched and null is returned.
                        this.setSubmitted(false);
                        return variable.getId();
                    }
                }
            }
            return null;
        }
    }
}
