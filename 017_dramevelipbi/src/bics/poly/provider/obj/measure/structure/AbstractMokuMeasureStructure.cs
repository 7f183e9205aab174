/*
 * Represents the measure dimension of a query view as one drillable info object. It combines a
 * fixed list of static measures with formula and restriction members taken from a calculation
 * factory. Member lists are built by the private getMembers(members, formulas, restrictions),
 * which places each restriction right after the measure it follows. Lookup by id, name, text,
 * selection and result set all read from those built lists. Selections are resolved by
 * filterMembers, which handles single-member include/exclude components and, where the query view
 * allows it, wildcard pattern ranges. New formulas and restrictions are created only through the
 * factory, and the explicit interface members at the end forward to the public methods.
 */
using System;
using java.util;
using java.util.regex;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.calculation;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
using dramevel.ip.bi.bics.poly.provider.obj.measure.restriction;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
    /// <summary>
    /// This class holds all information about a single measure structure (used within the measure dimension on columns or rows or a combination of both). </summary>
    /// <seealso cref= IMokuMeasureStructure </seealso>
    public abstract class AbstractMokuMeasureStructure : AbstractMokuDrillable, IMokuMeasureStructure
    {
        // Class-initialisation hook; calling it makes the static setup of this class run first.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void fon()
        {
        }

        /// <summary>
        /// Supplies the formula and restriction candidate lists used by every member listing, and
        /// creates new calculation members when hasNew() is true; the setter is internal, so the
        /// factory can be swapped within the assembly.
        /// </summary>
        protected internal IMokuCalculationFactory calculationFactory { get; internal set; }

        /// <summary>
        /// Matches regex metacharacters so that a user pattern can be escaped before compiling; '*'
        /// is left out of the class on purpose, so it survives escaping and can later be turned
        /// into the ".*" wildcard.
        /// </summary>
        private static readonly Pattern SPECIAL_REGEX_CHARS_PATTERN = Pattern.compile("[{}()\\[\\].+?^$\\\\|]");
        private readonly string id;
        /// <summary>
        /// The static measures in their fixed order; stored as an unmodifiable view, so callers
        /// that receive it directly cannot change it.
        /// </summary>
        private readonly List members;
        private readonly PolyAxis defaultAxis;

        /// <summary>
        /// The base class gets an empty list as its last argument.
        /// </summary>
        public AbstractMokuMeasureStructure(IMokuQueryView qv, string id, List members, IMokuCalculationFactory calculationFactory, List presentations, List resultSetPresentations, MokuPresentationType defaultTextPresentationType, PolyAxis defaultAxis) : base(qv, presentations, resultSetPresentations, defaultTextPresentationType, Collections.emptyList())
        {
            this.id = id;
            // Wrapping the list here means getMembersWithoutFormulas and the no-calculation path
            // of getMembers hand out this same read-only view.
            this.members = Collections.unmodifiableList(members);
            this.calculationFactory = calculationFactory;
            this.defaultAxis = defaultAxis;
        }

        /// <summary>
        /// Measure structures offer no aggregation types, so an empty list is returned rather than
        /// null.
        /// </summary>
        public override List newPolyAggregationTypes()
        {
            return Collections.emptyList();
        }

        public override string getId()
        {
            return id;
        }

        public virtual IProviderLiteralMember createPresentationLiteralMember()
        {
            return new MokuMeasureLiteralMember(this);
        }

        public override IProviderLiteralMember __nfd8df682f42d3816ab092b51()
        {
            // Delegates to createPresentationLiteralMember, so overriding that method also changes
            // this entry point.
            return createPresentationLiteralMember();
        }

        public override IProviderInfoObjectMember __n6354441e874d2fee7a56a6f7(string s, Presentation p)
        {
            // Routes to getCachedMember, which searches by text for TEXT and otherwise looks the
            // member up by name.
            return getCachedMember(s, p);
        }

        public override IMokuMember __n598282c6fe49b8ef9926f803(string s, IMokuHierarchy imh)
        {
            // Routes to getDirectMember; the hierarchy argument is passed along but plays no part
            // in the name match.
            return getDirectMember(s, imh);
        }

        public override dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType()
        {
            // Measure members are identified by strings, so both value-type getters report STRING.
            return dramevel.ip.bi.bics.poly.api.types.PolyValueType.STRING;
        }

        public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
        }

        /// <summary>
        /// Searches static measures first, then all formula candidates, then all restriction
        /// candidates, and returns the first id match. Validity is not checked, so invalid formulas
        /// or restrictions can be found here. When nothing matches it throws instead of returning
        /// null.
        /// </summary>
        public virtual IMokuMeasure getMemberByPolyId(string id)
        {
            foreach (IMokuMeasure member in members)
            {
                if (id.Equals(member.getId()))
                {
                    return member;
                }
            }
            foreach (IMokuFormula formula in getFormulaMembers())
            {
                if (id.Equals(formula.getId()))
                {
                    return formula;
                }
            }
            foreach (IMokuRestriction restriction in getMokuRestrictions())
            {
                if (id.Equals(restriction.getId()))
                {
                    return restriction;
                }
            }
            // Unlike getMemberByText and getDirectMember, a miss here is an error rather than a
            // null result.
            throw new java.lang.IllegalArgumentException("Could not find " + id);
        }

        public virtual bool containsKeyfigures()
        {
            return true;
        }

        public override string getName()
        {
            // Both name and ToString come from the query view properties, falling back to the
            // built-in default name.
            return getInternalMeasureName();
        }

        public override string getText()
        {
            return getInternalMeasureText();
        }

        public override bool hasAlternativeName()
        {
            return false;
        }

        public override string getAlternativeName()
        {
            return null;
        }

        /// <summary>
        /// Result visibility of a measure structure cannot be changed: the setter always reports
        /// failure and the getter always says HIDDEN.
        /// </summary>
        public override bool setResultVisibility(Visibility resultVisibility)
        {
            return false;
        }

        public override Visibility getResultVisibility()
        {
            return Visibility.HIDDEN;
        }

        public virtual List getMembersWithoutFormulas()
        {
            return members;
        }

        public override List getMembers(IProviderComponent selection)
        {
            // Passing 0 as the limit means no trimming in the selection path.
            return getMembers(selection, 0);
        }

        public override bool supports(CapabilityBase capability)
        {
            // Capability checks use a fixed shared set, so they do not depend on the query view
            // state.
            return MokuMeasureStructureSupportedFunctionalities.INSTANCE.contains(capability);
        }

        public override List getSupportedCapabilities()
        {
            return MokuMeasureStructureSupportedFunctionalities.INSTANCE.getSupportedCapabilities();
        }

        public override string ToString()
        {
            return getInternalMeasureName();
        }

        public override List getMembers()
        {
            // Lists all candidates, including invalid formulas and restrictions; getValidMembers
            // is the variant that filters by isValid.
            return getMembers(members, this.calculationFactory.getFormulaCandidates(), this.calculationFactory.getRestrictionCandidates());
        }

        public virtual bool supportsNewFormulas()
        {
            return true;
        }

        public override IProviderSorting getMemberAccessSorting()
        {
            return null;
        }

        public virtual Presentation getMemberPresentationForInputString()
        {
            return Presentation.TEXT;
        }

        /// <summary>
        /// Returns the members that are not static measures, i.e. formula and restriction
        /// candidates in their assembled order. Example: members [A,B] plus restriction R after A
        /// gives [A,R,B], and removing [A,B] leaves [R].
        /// </summary>
        public virtual List getRuntimeMembers()
        {
            List runtimeMembers = new ArrayList(getMembers());
            runtimeMembers.removeAll(members);
            return runtimeMembers;
        }

        public virtual List getFormulaValueTypes()
        {
            // Formula value types and operators come from the query view capabilities, filtered
            // through the shared formula support table.
            return MokuFormulaSupport.INSTANCE.getSupportedValueTypes(getQueryView().getStaticCapabilities().getFormulaCapabilities());
        }

        public virtual List getFormulaOperators()
        {
            return MokuFormulaSupport.INSTANCE.getSupportedOperators(getQueryView().getSupportedFormulaOperators());
        }

        public virtual List getFormulaVariables()
        {
            return Collections.emptyList();
        }

        protected internal virtual bool hasHierarchy()
        {
            return false;
        }

        public virtual List getMembersInResultSet()
        {
            // A structure on neither rows nor columns contributes no members to the result set,
            // whatever its selection state is.
            if (isInResultSet())
            {
                return getMembersInSelectionState();
            }
            else
            {
                return Collections.emptyList();
            }
        }

        public virtual List getMembersInSelectionState()
        {
            // Uses the selection state with limit 0, so all matching valid members are returned
            // untrimmed.
            return filterMembers(getSelectionState(), 0);
        }

        public virtual IMokuFormula createFormula()
        {
            // Creation depends only on the factory having room for a new member; otherwise
            // UnsupportedOperationException is thrown, so check supportsNewFormulas or
            // hasCapacityForNewStructureMembers first.
            if (calculationFactory.hasNew())
            {
                return calculationFactory.newFormula();
            }
            else
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        public virtual bool supportsNewRestrictions()
        {
            return getQueryView().getStaticCapabilities().supportsRestrictions();
        }

        public virtual IModifiableList getRestrictions()
        {
            // Returns the factory's restriction candidate list viewed as IModifiableList, the same
            // list that member listings and id lookup read.
            return (IModifiableList)getMokuRestrictions();
        }

        private List getMokuRestrictions()
        {
            return this.calculationFactory.getRestrictionCandidates();
        }

        public virtual IMokuRestriction createRestriction()
        {
            // Both conditions are needed: the query view must support restrictions and the factory
            // must have capacity; if either fails, UnsupportedOperationException is thrown.
            if (supportsNewRestrictions() && this.calculationFactory.hasNew())
            {
                return this.calculationFactory.newRestriction();
            }
            else
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        public virtual IMokuMeasure getCachedMember(string value, Presentation presentation)
        {
            // TEXT input is matched against member texts through a linear scan; any other
            // presentation is resolved by name through getMember.
            if (Presentation.TEXT == presentation)
            {
                return getMemberByText(value);
            }
            return (IMokuMeasure)getMember(value);
        }

        private IMokuMeasure getMemberByText(string value)
        {
            // Scans all members, including invalid calculations, and returns the first exact,
            // case-sensitive text match, or null when none matches.
            foreach (IMokuMeasure member in getMembers())
            {
                if (member.getText().Equals(value))
                {
                    return member;
                }
            }
            return null;
        }

        public virtual IMokuMeasure getDirectMember(string name, IMokuHierarchy hierarchy)
        {
            // Same scan as getMemberByText but on the name; the first match wins, so members
            // sharing a name resolve to the earlier one in list order.
            foreach (IMokuMeasure member in getMembers())
            {
                if (member.getName().Equals(name))
                {
                    return member;
                }
            }
            return null;
        }

        /// <summary>
        /// Turns a selection component list into a member list. Null or empty input means no
        /// filtering, so all valid members are returned. Each component adds to an include or an
        /// exclude list, and the two lists are then combined into the result.
        /// </summary>
        private List filterMembers(IMokuComponentList componentArgs)
        {
            if (componentArgs == null || componentArgs.getComponents().isEmpty())
            {
                return getValidMembers();
            }
            List include = new ArrayList();
            List exclude = new ArrayList();
            bool includeAll = true;
            foreach (IMokuComponent component in componentArgs.getComponents())
            {
                // Pattern ranges are honoured only for CONTAINS_PATTERN ranges and only when the
                // query view supports measure structure pattern selection; any other
                // non-single-member component is rejected below.
                if (isValidPatternSelection(component))
                {
                    MokuRange range = (MokuRange)component;
                    IMokuFilterableMember low = range.getLow();
                    // for measures we can assume that text and key are always both present
                    Presentation presentation = ((IProviderLiteralMember)low).getPresentation().isKeyPresentation() ? Presentation.KEY : Presentation.TEXT;
                    string pattern = low.getName();
                    // Escapes metacharacters with a backslash, anchors the pattern to the whole
                    // value, then replaces each literal '*' with ".*". Example: "Sales*" becomes
                    // "^Sales.*$", and "A.B" becomes "^A\.B$", so the dot matches only a dot.
                    pattern = SPECIAL_REGEX_CHARS_PATTERN.matcher(java.lang.CharSequence.Cast(pattern)).replaceAll("\\\\$0");
                    pattern = "^" + pattern + "$";
                    pattern = Pattern.compile(Pattern.quote("*")).matcher(java.lang.CharSequence.Cast(pattern)).replaceAll(".*");
                    // Matching ignores case, including non-ASCII letters, so "sales*" also selects
                    // "SALES 2".
                    Pattern pat = Pattern.compile(pattern, Pattern.CASE_INSENSITIVE | Pattern.UNICODE_CASE);
                    foreach (IMokuMeasure member in getValidMembers())
                    {
                        string memberValue = presentation != Presentation.KEY ? member.getText() : member.getName();
                        if (pat.matcher(java.lang.CharSequence.Cast(memberValue)).matches())
                        {
                            if (range.isExclude())
                            {
                                // The contains checks keep each measure only once per list when
                                // several components match it.
                                if (!exclude.contains(member))
                                {
                                    exclude.add(member);
                                }
                            }
                            else
                            {
                                if (!include.contains(member))
                                {
                                    include.add(member);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any component that is neither a valid pattern range nor a single-member
                    // selection aborts the whole filter with an exception.
                    if (!component.isSingleMemberSelection())
                    {
                        throw new java.lang.UnsupportedOperationException("only single member include and single member exclude ranges are allowed for key figures");
                    }
                }

                // One non-exclude component is enough to switch off the "everything unless
                // excluded" default.
                if (!component.isExclude())
                {
                    includeAll = false;
                }
                IMokuFilterableMember single = component.getSingleMember();
                // Members that are not measures are ignored here, so they add to neither list.
                if (single != null && single is IMokuMeasure)
                {
                    if (component.isExclude())
                    {
                        if (!exclude.contains(single))
                        {
                            exclude.add((IMokuMeasure)single);
                        }
                    }
                    else
                    {
                        if (!include.contains(single))
                        {
                            include.add((IMokuMeasure)single);
                        }
                    }
                }
            }
            // Combining rules: if nothing was collected, the result is all valid members when only
            // exclude components were given, else an empty list. Include only returns the include
            // list in the order found, exclude only returns the valid members minus the excludes,
            // and both return the includes minus the excludes.
            if (include.isEmpty() && exclude.isEmpty())
            {
                if (includeAll)
                {
                    return getValidMembers();
                }
                else
                {
                    return Collections.emptyList();
                }
            }
            else if (exclude.isEmpty())
            {
                return include;
            }
            else if (include.isEmpty())
            {
                // exclude only case, find all measures not mentioned in excludes
                return removeMembers(exclude);
            }
            else
            {
                // The include list is changed in place here; it is a local list, so no shared
                // state is affected.
                include.removeAll(exclude);
                return include;
            }
        }

        private List filterMembers(IMokuComponentList componentList, int maxMembers)
        {
            // Trims the filtered list to maxMembers through the shared member collection helper.
            return MokuMemberCollection.trimMembers(filterMembers(componentList), maxMembers);
        }

        public virtual List getValidMembers()
        {
            // Like getMembers(), but keeps only formulas and restrictions whose isValid() is true.
            return getMembers(members, getValidFormulas(), getValidRestrictions());
        }

        private bool isValidPatternSelection(IMokuComponent component)
        {
            // Pattern selection must pass all three checks: the component is a range, its operator
            // is CONTAINS_PATTERN, and the query view allows pattern selection on measure
            // structures.
            if (component is MokuRange range && range.getOperator() == Selection.RangeOperator.CONTAINS_PATTERN && getQueryView().getStaticCapabilities().getSelectionCapabilities().supportsMeasureStructurePatternSelection())
            {
                return true;
            }
            return false;
        }

        private List removeMembers(List remove)
        {
            // Copies the valid members first, so removing the excludes never changes the
            // underlying lists.
            List inc = new ArrayList(getValidMembers());
            inc.removeAll(remove);
            return inc;
        }

        /// <summary>
        /// Merges static measures, formulas and restrictions so that each restriction follows the
        /// member named by its getPreviousMember. Example: members [A,B], formulas [F], restriction
        /// R1 after A and R2 after R1 give [A,R1,R2,B,F].
        /// </summary>
        private List getMembers(List members, List formulas, List restrictions)
        {
            if (restrictions.isEmpty())
            {
                if (formulas.isEmpty())
                {
                    // With no formulas and no restrictions, the passed list itself is returned,
                    // without a copy.
                    return members;
                }
                else
                {
                    List withFormulas = new ArrayList(members);
                    withFormulas.addAll(formulas);
                    return withFormulas;
                }
            }
            int capacity = members.size() + formulas.size() + restrictions.size();
            List resultList = new ArrayList(capacity);
            // A set of all previous members lets each appended member be checked cheaply before
            // the restriction list is searched.
            Set previousMembers = getRestrictionPreviousMembers(restrictions);
            foreach (IMokuMeasure mo in members)
            {
                resultList.add(mo);
                addRestrictionsIfApplicable(mo, resultList, restrictions, previousMembers);
            }
            foreach (IMokuFormula mo in formulas)
            {
                resultList.add(mo);
                addRestrictionsIfApplicable(mo, resultList, restrictions, previousMembers);
            }
            // Restrictions whose previous member never appeared are appended at the end in
            // candidate order; the contains check skips those already placed after their
            // predecessor.
            foreach (IMokuRestriction mo in restrictions)
            {
                if (!resultList.contains(mo)) // as other members may be inserted already due to restriction where orphan restrictions will be appended
                {
                    resultList.add(mo);
                    addRestrictionsIfApplicable(mo, resultList, restrictions, previousMembers);
                }
            }
            return resultList;
        }

        private List getValidFormulas()
        {
            List validFormulas = new ArrayList();
            foreach (IMokuFormula formula in getFormulaMembers())
            {
                // The cast assumes every formula candidate also implements IMokuMeasureRuntime;
                // the same holds for restriction candidates below.
                if (((IMokuMeasureRuntime)formula).isValid())
                {
                    validFormulas.add(formula);
                }
            }
            return validFormulas;
        }

        public virtual List getFormulaMembers()
        {
            return this.calculationFactory.getFormulaCandidates();
        }

        private List getValidRestrictions()
        {
            List validRestrictions = new ArrayList();
            foreach (IMokuRestriction restriction in getMokuRestrictions())
            {
                if (((IMokuMeasureRuntime)restriction).isValid())
                {
                    validRestrictions.add(restriction);
                }
            }
            return validRestrictions;
        }

        private Set getRestrictionPreviousMembers(List restrictions)
        {
            Set previousMembers = new HashSet();
            foreach (IMokuRestriction restriction in restrictions)
            {
                // A restriction's previous member may be another restriction, which is what allows
                // chains of restrictions to be placed one after another.
                previousMembers.add(restriction.getPreviousMember());
            }
            return previousMembers;
        }

        private void addRestrictionsIfApplicable(IMokuMeasure mokuMeasure, List resultList, List validRestrictions, Set previousMembers)
        {
            if (previousMembers.contains(mokuMeasure))
            {
                // Inserting a restriction triggers the same check for that restriction, so a whole
                // chain is placed recursively right after its first member.
                addMemberIfNoDup(getRestriction(mokuMeasure, validRestrictions), resultList, validRestrictions, previousMembers);
            }
        }

        private IMokuRestriction getRestriction(IMokuMeasure mokuMeasure, List validRestrictions)
        {
            // Only the first restriction with this previous member is returned; a second
            // restriction sharing the same predecessor is not placed here and ends up in the
            // orphan pass at the end.
            foreach (IMokuRestriction restriction in validRestrictions)
            {
                if (mokuMeasure.Equals(restriction.getPreviousMember()))
                {
                    return restriction;
                }
            }
            // Reached only if the previous-member set and the restriction list disagree, which
            // cannot happen when both come from the same list.
            throw new java.lang.IllegalStateException("This should only be called if teh restriction is present e.g. indicated by previous member set!");
        }

        private void addMemberIfNoDup(IMokuMeasure mo, List resultList, List restrictions, Set previousMembers)
        {
            // The duplicate check stops a member from being added twice and ends the recursion
            // once a member is already placed.
            if (!resultList.contains(mo))
            {
                resultList.add(mo);
                addRestrictionsIfApplicable(mo, resultList, restrictions, previousMembers);
            }
        }

        /// <summary>
        /// Checks whether this measure structure is currently included in the result set, i.e. whether it lies on the rows or on the columns. </summary>
        /// <returns> <code>true</code> if this structure is request-relevant (included in the result set). </returns>
        protected internal virtual bool isInResultSet()
        {
            // Membership is checked by equals on each axis's characteristics, so any structure
            // with the same id and class counts as present.
            if (!getQueryView().getAxis(Axis.ROWS).getCharacteristics().contains(this) && !getQueryView().getAxis(Axis.COLUMNS).getCharacteristics().contains(this))
            {
                return false;
            }
            return true;
        }

        public override List getMembers(int maxMembers)
        {
            List all = getMembers();
            // A limit of zero or less, or one at or above the size, returns the full list.
            // Otherwise a view of the first maxMembers entries is returned; for example, 5 members
            // with a limit of 3 give the first 3.
            return (maxMembers <= 0 || maxMembers >= all.size() ? all : all.subList(0, maxMembers));
        }

        public override List getMembers(IProviderComponent selection, int maxMembers)
        {
            if (selection == null)
            {
                return getMembers(maxMembers);
            }
            // Component lists are filtered directly; any other single component is wrapped below
            // in a new list and sent back through this method, so it takes the component-list
            // path.
            if (selection is IMokuComponentList)
            {
                return filterMembers((IMokuComponentList)selection, maxMembers);
            }
            IMokuComponentList componentList = (IMokuComponentList)createSelectionComponentList();
            componentList.getComponents().add((IMokuComponent)selection);
            return getMembers(componentList, maxMembers);
        }

        /// <summary>
        /// Determines whether this measure structure could contain new calculation members. </summary>
        /// <returns> <code>true</code> if this structure potentially could hold additional      restriction/formulas, else <code>false</code>. </returns>
        public virtual bool hasCapacityForNewStructureMembers()
        {
            // Capacity depends only on the factory, not on query view restriction support;
            // createRestriction additionally checks supportsNewRestrictions.
            return this.calculationFactory.hasNew();
        }

        /// <summary>
        /// Retrieves the selection capabilities for restrictions as this is the only supported sub type. </summary>
        /// <returns> an instance of <seealso cref="IProviderSelectionCapabilities"/> corresponding to the restrictions      supported by the current measure structure. </returns>
        public virtual IProviderSelectionCapabilities getSelectionCapabilities(IProviderInfoObject infoObject)
        {
            if (!(infoObject is IMokuDrillable))
            {
                // Non-drillable info objects are rejected outright.
                throw new java.lang.IllegalArgumentException();
            }
            IMokuDrillable drillable = (IMokuDrillable)infoObject;
            // for measure structure itself we don't allow selecting measures (i.e. restricted measures) as this can be inferred from the members themselves and the restricted measures can be explored with the measures / restricted measures cap
            if (drillable is IMokuMeasureStructure)
            {
                return MokuInfoObjectSelectionCapabilityEmpty.INSTANCE;
            }
            return new MokuInfoObjectSelectionCapabilityForRestrictions(drillable);
        }

        public virtual IMokuCalculationFactory getCalculationFactory()
        {
            return this.calculationFactory;
        }

        /// <summary>
        /// This method returns the measure which is used for the currently requested result / context cell.      It can be used to figure out the current "context" for calculations so that if intermediate calculation      members depend on the actual context they can directly access it. Typically this is used with formula or restriction      input components.      This might return <code>null</code> if there is no measure in the context e.g. if the respective      measure structure is e.g. on the rows.      </summary>
        /// <returns> the measure (either member, formula or restriction) which is the single selected member of the measure structure      in the selection state of the query view, else <code>null</code>. </returns>
        public virtual IPolyMeasure getBackgroundMeasure()
        {
            // Walks the cartesian product of the query view's selection state and uses the first
            // component list whose info object is any measure structure, not necessarily this one,
            // and which has exactly one component whose single member is a measure.
            List cs = getQueryView().getSelectionState().getCartesianProduct().getComponents();
            foreach (IMokuComponentList cl in cs)
            {
                IMokuDrillable drillable = cl.getInfoObject();
                if (drillable is IPolyMeasureStructure)
                {
                    List coms = cl.getComponents();
                    if (!coms.isEmpty() && coms.size() == 1)
                    {
                        IMokuFilterableMember member = ((IMokuComponent)coms.get(0)).getSingleMember();
                        if (member is IPolyMeasure)
                        {
                            return (IPolyMeasure)member;
                        }
                    }
                }
            }

            return null;
        }

        public override PolyAxis getDefaultAxis()
        {
            return defaultAxis;
        }

        /// <summary>
        /// @return the InternalMeasure </summary>
        public virtual string getInternalMeasureName()
        {
            // The property lookup receives the default name and may still return null; both cases
            // fall back to the default constant, and getInternalMeasureText follows the same rule.
            String name = getQueryView().getProperties().getMeasureStructureName(DEFAULT_MEASURE_NAME);
            return name != null ? name : DEFAULT_MEASURE_NAME;
        }

        public virtual string getInternalMeasureText()
        {
            String measureText = getQueryView().getProperties().getMeasureStructureText(DEFAULT_MEASURE_TEXT);
            return measureText != null ? measureText : DEFAULT_MEASURE_TEXT;
        }

        private const String DEFAULT_MEASURE_NAME = "Measures-b0e82a87-97d3-4e37-b1af-34e27e4db582";
        private const String DEFAULT_MEASURE_TEXT = "Measures";

        public override int hashCode()
        {
            // The hash depends only on id, which matches equals. Example: a null id gives 31 * 1 +
            // 0 = 31.
            int prime = 31;
            int result = 1;
            result = prime * result + ((id == null) ? 0 : id.GetHashCode());
            return result;
        }

        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Equality needs the exact same runtime class, so two different subclasses with the
            // same id are not equal.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            AbstractMokuMeasureStructure other = (AbstractMokuMeasureStructure)obj;
            // Ids are compared null-safely: two null ids are equal, and a null id never equals a
            // non-null one.
            if (id == null)
            {
                if (other.id != null)
                {
                    return false;
                }
            }
            else if (!id.Equals(other.id))
            {
                return false;
            }
            return true;
        }

        IProviderInfoObjectMember IProviderMemberAccessSupport.getMember(string name)
        {
            // The explicit interface members forward to the public implementations, so overriding
            // those also changes behaviour seen through the interfaces.
            return getMember(name);
        }

        IProviderComponentList IProviderMemberAccessSupport.createSelectionComponentList()
        {
            return createSelectionComponentList();
        }

        IProviderInfoObjectMember IProviderMemberAccessCacheSupport.getCachedMember(string value, Presentation presentation)
        {
            return getCachedMember(value, presentation);
        }

        // Bridges for createFormula and createRestriction under the provider return types;
        // subclasses that list the support interfaces again route through them.
        [IKVM.Attributes.NameSig("createFormula", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula;")]
        public virtual IProviderQvFormula __n4138e7ca844d89ed4d069fa3()
        {
            // Delegates to createFormula, so the capacity check and exception behaviour are the
            // same.
            return createFormula();
        }

        [IKVM.Attributes.NameSig("createRestriction", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction;")]
        public virtual IProviderQvRestriction __ne3457040d34d54118feb0fad()
        {
            // Delegates to createRestriction, including its two-part capability check.
            return createRestriction();
        }

        IProviderQvFormula IProviderQvFormulaSupport.createFormula()
        {
            // Interface calls go through the virtual bridge methods, so a subclass override of
            // either bridge is also used here.
            return __n4138e7ca844d89ed4d069fa3();
        }

        IProviderQvRestriction IProviderQvRestrictionSupport.createRestriction()
        {
            return __ne3457040d34d54118feb0fad();
        }

    }

}
