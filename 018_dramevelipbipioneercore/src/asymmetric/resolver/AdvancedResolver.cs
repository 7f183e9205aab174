/*
 * Resolves the unresolved member filters of a batch of data points in one bulk pass.
 * ResolveFilters turns each unresolved filter into one or more RequestVectors through
 * CreateRequestVectors, with one vector per presentation and, where applicable, a second set read
 * through the characteristic's hierarchy. It collects the distinct vectors and hands them to
 * BulkResolveVectors. That method groups the vectors by their CombinationVector (info object,
 * accessor, presentation), reads all values of one group in a single GetMembers call, and keys
 * each returned member by the value it shows in that presentation. ResolveFilters then looks up
 * each filter's vectors in that map, setting the member on a unique hit and adding a
 * NotUniqueError otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.asymmetric.errors;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.utils.InputStringParsing;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
    /// <summary>
    /// Reuses SimpleResolver's query view and messenger handling but supplies its own component
    /// resolution, which works on all filters of all data points at once.
    /// </summary>
    internal class AdvancedResolver : SimpleResolver, IResolver
    {
        /// <summary>
        /// Passes both dependencies straight to the base class; no state of its own is kept.
        /// </summary>
        public AdvancedResolver(IQueryView queryView, IBicsBasedMessenger messenger)
            : base(queryView, messenger)
        { }

        /// <summary>
        /// Only the data points' filters are resolved in this step, and the base implementation is
        /// not called.
        /// </summary>
        protected override void ResolveComponents(ICollection<IDataPoint> dataPoints)
        {
            ResolveFilters(dataPoints);
        }

        /// <summary>
        /// Builds a new Filter from the names of the original's dimension, display and component
        /// definition, using an empty string for any missing part. The dictionary key in
        /// ResolveFilters is therefore a separate object from the data point's own filter.
        /// </summary>
        private IFilter CloneFilter(IFilter filter)
        {
            string dimension = (filter.Dimension == null) ? string.Empty : filter.Dimension.Name;
            string display = (filter.Display == null) ? string.Empty : filter.Display.Name;
            string component = (filter.Component == null) ? string.Empty : filter.Component.Definition;
            return new Filter(dimension, component, display);
        }

        /// <summary>
        /// Resolve the provided DataPoints in a BULK
        /// but preserve the different characteristic values!
        /// The following 'getModel' request:
        /// {
        ///"RowSet": {
        ///    "Characteristics": ["HK"],
        ///        "Rows": [
        ///    {
        ///        "AttributeValues": ["ZSEAREACD"]
        ///    }
        ///    ]
        ///},
        ///"ColumnSet": {
        ///    "Characteristics": [],
        ///        "Columns": []
        ///},
        ///"SelectionSet": {
        ///    "Characteristics": [],
        ///        "Lines": []
        ///}
        ///}
        ///produced the following result - we got the wrong member for the characteristic:
        ///{"Characteristics":[{"Id":"0009","Name":"$ZFDB_E1CHANA09_DL_ISA_KN,HK,SIGN","Members":[{"Name":"HK","Members":["SIGN"]}]},{"Id":"0009","Name":"$ZFDB_E1CHANA09_DL_ISA_KN,HK,NAME1","Members":[{"Name":"ZSEAREACD","Members":[]}]},{"Id":"0019","Name":"0101000010","Members":[{"Name":"ZSEAREACD","Members":[]}]}],
        ///"CharacteristicNames":[{"Id":"0009","Name":"$ZFDB_E1CHANA09_DL_ISA_KN,HK,SIGN"},{"Id":"0009","Name":"$ZFDB_E1CHANA09_DL_ISA_KN,HK,NAME1"}],
        ///"Rows":[
        ///{"Cells":[{"MemberIndex":0},{"MemberIndex":1}]},
        ///{"Cells":[{"MemberIndex":0},{"MemberIndex":2}]}
        ///],"Columns":[]}
        /// </summary>
        private void ResolveFilters(ICollection<IDataPoint> dataPoints)
        {
            // first resolve 'unresolved characteristic members'

            // prepare a list with all unique vectors
            HashSet<RequestVector> uniqueVectors = new HashSet<RequestVector>();
            // Maps each unresolved filter to the vectors it needs. A filter equal to one already
            // collected, such as the same filter on another data point, is only expanded once.
            Dictionary<IFilter, ICollection<RequestVector>> filtersVectors = new Dictionary<IFilter, ICollection<RequestVector>>();
            foreach (IDataPoint dataPoint in dataPoints)
            {
                foreach (IFilter filter in dataPoint.Filters)
                {
                    IResolvableMember resolvableMember = filter as IResolvableMember;
                    if (resolvableMember != null)
                    {
                        if (!resolvableMember.IsResolved)
                        {
                            if (!filtersVectors.ContainsKey(filter))
                            {
                                // Add filter and its needed request vectors to our production list
                                filtersVectors.Add(CloneFilter(filter), new HashSet<RequestVector>());
                                // The entry is added under the clone but read back by the original
                                // filter, so this relies on Filter equality treating the two as
                                // equal; otherwise the indexer throws KeyNotFoundException.
                                foreach (RequestVector requestVector in CreateRequestVectors(filter))
                                {
                                    // uniqueVectors is a set across all filters, so two filters
                                    // that ask for the same value in the same combination cause
                                    // only one read.
                                    uniqueVectors.Add(requestVector);
                                    filtersVectors[filter].Add(requestVector);
                                }
                            }
                        }
                    }
                }
            }

            // rebuild results
            PreserveMessages();
            // The bulk read runs between the inherited PreserveMessages and ClearNewMessages calls
            // and must stay between them.
            Dictionary<RequestVector, RequestResult> requestResults = BulkResolveVectors(uniqueVectors);
            ClearNewMessages();

            // resolve
            foreach (IDataPoint dataPoint in dataPoints)
            {
                foreach (IFilter filter in dataPoint.Filters)
                {
                    IResolvableMember resolvableMember = filter as IResolvableMember;
                    if (resolvableMember != null)
                    {
                        if (!resolvableMember.IsResolved)
                        {
                            // only resolve proclaimed filters
                            if (filtersVectors.ContainsKey(filter))
                            {
                                // A filter can own several vectors, for several presentations or
                                // the hierarchy accessor, and each hit is applied in turn. A later
                                // unique hit therefore overwrites an earlier member, and each
                                // non-unique vector adds its own error.
                                foreach (RequestVector request in filtersVectors[filter])
                                {
                                    RequestResult result;
                                    // A missing entry means no member showed exactly this value in
                                    // that presentation; that vector then leaves the filter
                                    // unchanged and adds no error.
                                    if (requestResults.TryGetValue(request, out result))
                                    {
                                        if (!result.IsUnique)
                                        {
                                            // IsUnique is false when BulkResolveVectors met two
                                            // different members under the same key.
                                            dataPoint.Errors.Add(new NotUniqueError(filter.Component.Definition));
                                        }
                                        else
                                        {
                                            if (result.BicsMember != null)
                                            {
                                                // The cast uses as, so a member that is not an
                                                // ICharacteristicMember is stored as null.
                                                resolvableMember.BicsMember = result.BicsMember as ICharacteristicMember;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The real resolver  bulk job
        /// - preserves the different characteristic values!
        /// </summary>
        /// <param name="uniqueVectors"></param>
        protected virtual Dictionary<RequestVector, RequestResult> BulkResolveVectors(HashSet<RequestVector> uniqueVectors)
        {
            // Holds one result per vector rebuilt from a returned member's own value, not per
            // requested vector, so requested vectors without a matching member get no entry.
            Dictionary<RequestVector, RequestResult> requestResults = new Dictionary<RequestVector, RequestResult>();
            
            //
            // we have to group by RequestVector.CombinationVector in order to bundle several calls
            // we need to have all of the values for one combination accumulated in one call.
            // Some ABAP OOSs cannot deal with more than one SelOptLine/SelectionComponents (SAPSR3 - SapHierarchyNavigationService)
            Dictionary<CombinationVector, ICollection<string>> groupedCombinations = new Dictionary<CombinationVector, ICollection<string>>();
            // Example: vectors (C, C, KEY, "A") and (C, C, KEY, "B") share the combination (C, C,
            // KEY) and form one group with values ["A", "B"]. The same value under TEXT goes into
            // a separate group.
            foreach (RequestVector requestVector in uniqueVectors)
            {
                CombinationVector requestCombination = requestVector.GetCombination();
                ICollection<string> values;
                if (!groupedCombinations.TryGetValue(requestCombination, out values))
                {
                    values = new System.Collections.Generic.List<string>();
                    groupedCombinations.Add(requestCombination, values);
                }
                // Because uniqueVectors is a set, a group never receives the same value twice.
                values.Add(requestVector.Value);
            }

            // and finally loop on groups
            foreach (KeyValuePair<CombinationVector, ICollection<string>> combination in groupedCombinations)
            {
                CombinationVector requestVector = combination.Key;
                ICollection<string> values = combination.Value;

                // GetMembers is called once per group. The returned members do not say which
                // requested value they matched, which is why each one is re-keyed by its own value
                // below.
                foreach (IInfoObjectMember member in GetMembers(requestVector, values))
                {
                    // The member's value in the group's presentation becomes the key.
                    // RequestVector compares values with string.Equals, so if this value differs
                    // from the requested string, even only in case, ResolveFilters will not find
                    // it.
                    string value = member.getValue(requestVector.Presentation);

                    RequestVector asymVector = new RequestVector(requestVector, value);
                    bool preserveMemberValue = true;

                    RequestResult result;
                    // Example: two members both show "A" under KEY. The first stores (member1,
                    // unique). The second finds that entry, sees a different member and overwrites
                    // it with (member2, not unique). A repeat of the stored member is skipped by
                    // continue.
                    if (requestResults.TryGetValue(asymVector, out result))
                    {
                        preserveMemberValue = result.BicsMember.Equals(member);
                        if (preserveMemberValue)
                        {
                            continue;
                        }
                    }

                    // preserveMemberValue doubles as the uniqueness flag. It is true for a key's
                    // first hit and false once a different member claims the same key.
                    result = new RequestResult(member, preserveMemberValue);
                    requestResults[asymVector] = result;
                }
            }
            return requestResults;
        }

        /// <summary>
        /// Creates the request vectors needed to resolve the given filter,
        /// one for each presentation that has to be looked at.
        /// </summary>
        internal static ICollection<RequestVector> CreateRequestVectors(IFilter filter)
        {
            // The list stays empty when the dimension is not a resolvable characteristic or has no
            // BICS characteristic yet. Such filters get no vectors and stay unresolved.
            ICollection<RequestVector> requestVectors = new System.Collections.Generic.List<RequestVector>(5);
            ICharacteristic characteristic = null;
            IResolvableCharacteristic resolvableCharacteristic = filter.Dimension as IResolvableCharacteristic;
            if (resolvableCharacteristic != null)
            {
                characteristic = resolvableCharacteristic.BicsCharacteristic;
            }
            if (characteristic == null)
            {
                return requestVectors;
            }

            IInfoObject infoObject = characteristic;
            IInfoObjectMemberAccessor accessor = infoObject;
            // A null presentation means the filter gave no resolvable display; below, null stands
            // for trying every suitable presentation.
            Presentation presentation = GetPresentation(filter);
            string value = filter.Component.Definition;
            bool isHierarchyNode = false;

            // a hierarchy node is given as "low ND high"
            if (presentation != Presentation.TEXT)
            {
                // Only the first line of the parsed definition is examined. A definition that does
                // not parse gives null and is used unchanged as a plain value.
                ISelOptLine selOptLine = GetSelOptLine(value);
                if (selOptLine != null && SelOptOperator.ND.Equals(selOptLine.getOperator()) && characteristic.getHierarchy() != null)
                {
                    value = selOptLine.getLow();
                    // For a node, the vector targets the hierarchy's node type named by the high
                    // part, uses the low part as value and reads by DISPLAY_KEY. isHierarchyNode
                    // keeps the hierarchy-accessor vectors below from being added.
                    infoObject = characteristic.getHierarchy().getNodeType(selOptLine.getHigh());
                    accessor = infoObject;
                    presentation = Presentation.DISPLAY_KEY;
                    isHierarchyNode = true;
                }
            }

            System.Collections.Generic.List<Presentation> presentations = new System.Collections.Generic.List<Presentation>(5);
            bool isCompound = characteristic.isCompound();
            // With no presentation given, the characteristic's own presentations are filtered to
            // KEY, DISPLAY_KEY and TEXT. The KEY_NOT_COMPOUND and DISPLAY_KEY_NOT_COMPOUND
            // variants are added only for compound characteristics.
            if (presentation == null)
            {
                Iterator iterator = characteristic.getPresentations().iterator();
                while (iterator.hasNext())
                {
                    Presentation candidate = iterator.next() as Presentation;
                    if (Presentation.KEY.Equals(candidate) || Presentation.DISPLAY_KEY.Equals(candidate) || Presentation.TEXT.Equals(candidate))
                    {
                        presentations.Add(candidate);
                    }
                    else if (isCompound)
                    {
                        if (Presentation.DISPLAY_KEY_NOT_COMPOUND.Equals(candidate) || Presentation.KEY_NOT_COMPOUND.Equals(candidate))
                        {
                            presentations.Add(candidate);
                        }
                    }
                }
            }
            else
            {
                // Example: a compound characteristic with DISPLAY_KEY given yields DISPLAY_KEY and
                // DISPLAY_KEY_NOT_COMPOUND. With TEXT given, only TEXT is used.
                presentations.Add(presentation);
                if (isCompound)
                {
                    if (Presentation.DISPLAY_KEY.Equals(presentation))
                    {
                        presentations.Add(Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    }
                    else if (Presentation.KEY.Equals(presentation))
                    {
                        presentations.Add(Presentation.KEY_NOT_COMPOUND);
                    }
                }
            }

            // Each presentation gets one vector carrying the same value, info object and accessor.
            foreach (Presentation requestPresentation in presentations)
            {
                requestVectors.Add(new RequestVector(infoObject, accessor, requestPresentation, value));
            }

            // without a given presentation the assigned hierarchy is searched as well
            if (!isHierarchyNode && presentation == null && characteristic.isHierarchyAssigned() && !characteristic.isStructure())
            {
                // Without a given presentation, the same presentations are requested again through
                // the characteristic's hierarchy as accessor, which doubles the vector count. The
                // info object stays the characteristic, so these vectors form their own
                // combinations.
                accessor = characteristic.getHierarchy();
                foreach (Presentation requestPresentation in presentations)
                {
                    requestVectors.Add(new RequestVector(infoObject, accessor, requestPresentation, value));
                }
            }
            return requestVectors;
        }

        /// <summary>
        /// Reads the members for all values of one combination.
        /// </summary>
        internal System.Collections.Generic.List<IInfoObjectMember> GetMembers(CombinationVector requestVector, ICollection<string> values)
        {
            IInfoObject infoObject = requestVector.InfoObject;
            Presentation presentation = requestVector.Presentation;
            System.Collections.Generic.List<IInfoObjectMember> members = new System.Collections.Generic.List<IInfoObjectMember>();
            // On the range path, all values go into one component list of EQUAL ranges and are
            // read in a single accessor call. Otherwise each value is looked up on its own.
            if (IsRangeSelectionToBeUsed(infoObject, presentation))
            {
                IInfoObjectMemberAccessor accessor = requestVector.Accessor;
                IComponentList componentList = infoObject.createSelectionComponentList();
                foreach (string value in values)
                {
                    IRange range = (IRange)infoObject.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE);
                    ILiteralMember literalMember = infoObject.createPresentationLiteralMember();
                    literalMember.setValue(presentation, value);
                    range.setLow(literalMember);
                    range.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
                    componentList.getComponents().add(range);
                }
                // Any exception from the read is caught and dropped. The list then holds only the
                // members read before it, possibly none.
                try
                {
                    Iterator iterator = accessor.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)componentList).iterator();
                    while (iterator.hasNext())
                    {
                        members.Add(iterator.next() as IInfoObjectMember);
                    }
                }
                catch
                {
                }
            }
            else
            {
                foreach (string value in values)
                {
                    // Values without a member are skipped, so they simply produce no entry.
                    IInfoObjectMember member = infoObject.getMember(value, presentation);
                    if (member != null)
                    {
                        members.Add(member);
                    }
                }
            }
            return members;
        }

        /// <summary>
        /// Range selection is used only if member access supports ranges, accepts literals in this
        /// presentation, and the info object is not a structure characteristic.
        /// </summary>
        private static bool IsRangeSelectionToBeUsed(IInfoObject infoObject, Presentation presentation)
        {
            ISelectionCapabilities capabilities = infoObject.getMemberAccessSelectionCapabilities();
            if (!capabilities.supportsRange())
            {
                return false;
            }
            if (!capabilities.getSupportedLiteralPresentations().contains(presentation))
            {
                return false;
            }
            IQvCharacteristic characteristic = infoObject as IQvCharacteristic;
            if (characteristic != null && characteristic.isStructure())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the members for a single request vector.
        /// </summary>
        internal System.Collections.Generic.List<IInfoObjectMember> GetMember(RequestVector requestVector)
        {
            // This is the single-vector counterpart of GetMembers: one EQUAL range or one
            // getMember call. Its range check does not look at structures, and a failing range
            // read yields an empty list.
            IInfoObject infoObject = requestVector.InfoObject;
            Presentation presentation = requestVector.Presentation;
            System.Collections.Generic.List<IInfoObjectMember> members;
            ISelectionCapabilities capabilities = infoObject.getMemberAccessSelectionCapabilities();
            if (capabilities.supportsRange() && capabilities.getSupportedLiteralPresentations().contains(presentation))
            {
                IInfoObjectMemberAccessor accessor = requestVector.Accessor;
                IRange range = (IRange)infoObject.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE);
                ILiteralMember literalMember = infoObject.createPresentationLiteralMember();
                literalMember.setValue(presentation, requestVector.Value);
                range.setLow(literalMember);
                range.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
                IComponentList componentList = infoObject.createSelectionComponentList();
                componentList.getComponents().add(range);
                try
                {
                    Iterator iterator = accessor.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)componentList).iterator();
                    members = new System.Collections.Generic.List<IInfoObjectMember>();
                    while (iterator.hasNext())
                    {
                        members.Add(iterator.next() as IInfoObjectMember);
                    }
                }
                catch
                {
                    members = new System.Collections.Generic.List<IInfoObjectMember>();
                }
            }
            else
            {
                members = new System.Collections.Generic.List<IInfoObjectMember>();
                IInfoObjectMember member = infoObject.getMember(requestVector.Value, presentation);
                if (member != null)
                {
                    members.Add(member);
                }
            }
            return members;
        }

        /// <summary>
        /// Returns null when the display is missing or is not an IResolvablePresentation.
        /// </summary>
        private static Presentation GetPresentation(IFilter filter)
        {
            Presentation presentation = null;
            IResolvablePresentation resolvablePresentation = filter.Display as IResolvablePresentation;
            if (resolvablePresentation != null)
            {
                presentation = resolvablePresentation.BicsPresentation;
            }
            return presentation;
        }

        /// <summary>
        /// Parses the definition without a session anchor. A ParseException returns null instead of
        /// propagating.
        /// </summary>
        private static ISelOptTable CreateSelOptTable(string stringToParse)
        {
            ISelOptParser parser = new InputStringParser();
            parser.setup((ISessionAnchor)null, stringToParse);
            try
            {
                return parser.getInput();
            }
            catch (ParseException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first line of the parsed table, or null when parsing failed or the table is
        /// empty.
        /// </summary>
        private static ISelOptLine GetSelOptLine(string definition)
        {
            ISelOptLine selOptLine = null;
            ISelOptTable selOptTable = CreateSelOptTable(definition);
            if (selOptTable != null)
            {
                Iterator iterator = selOptTable.iterator();
                if (iterator.hasNext())
                {
                    selOptLine = iterator.next() as ISelOptLine;
                }
            }
            return selOptLine;
        }

        /// <summary>
        /// The result of an request (IInfoObjectMember).
        /// uniquely has to be resolved - no range selection
        /// 
        /// </summary>
        internal class RequestResult
        {
            /// <summary>
            /// Gets the member.
            /// </summary>
            /// <value>The member.</value>
            public IInfoObjectMember BicsMember { get; }
            /// <summary>
            /// Gets a value indicating whether this instance is unique.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is unique; otherwise, <c>false</c>.
            /// </value>
            public bool IsUnique { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="RequestResult"/> class.
            /// </summary>
            /// <param name="bicsMember">The bics member.</param>
            /// <param name="isUnique">if set to <c>true</c> [is unique].</param>
            public RequestResult(IInfoObjectMember bicsMember, bool isUnique)
            {
                BicsMember = bicsMember;
                IsUnique = isUnique;
            }
        }

        /// <summary>
        /// groups several RequestVectors together in order to request data in a bulk
        /// </summary>
        internal class CombinationVector
        {
            /// <summary>
            /// Gets the object.
            /// </summary>
            /// <value>
            /// The object.
            /// </value>
            public IInfoObject InfoObject { get; }
            /// <summary>
            /// Gets the accessor.
            /// </summary>
            /// <value>
            /// The accessor.
            /// </value>
            public IInfoObjectMemberAccessor Accessor { get; }
            /// <summary>
            /// Gets the presentation.
            /// </summary>
            /// <value>
            /// The presentation.
            /// </value>
            public dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation Presentation { get; }
            /// <summary>
            /// Initializes a new instance of the <see cref="CombinationVector"/> class.
            /// </summary>
            /// <param name="infoObject">The object.</param>
            /// <param name="accessor">The accessor.</param>
            /// <param name="presentation">The presentation.</param>
            public CombinationVector(IInfoObject infoObject, IInfoObjectMemberAccessor accessor, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
            {
                InfoObject = infoObject;
                Accessor = accessor;
                Presentation = presentation;
            }
            /// <summary>
            /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
            /// <returns>
            ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
            /// </returns>
            public override bool Equals(object obj)
            {
                // All three parts must be equal, and this instance's InfoObject, Accessor and
                // Presentation must be non-null because Equals is called on them. Since a
                // RequestVector is also a CombinationVector, it is matched here on these three
                // parts only.
                if (obj is CombinationVector otherInfoObject)
                {
                    if (!InfoObject.Equals(otherInfoObject.InfoObject))
                    {
                        return false;
                    }
                    if (!Accessor.Equals(otherInfoObject.Accessor))
                    {
                        return false;
                    }
                    if (!Presentation.Equals(otherInfoObject.Presentation))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Returns a hash code for this instance.
            /// </summary>
            /// <returns>
            /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
            /// </returns>
            public override int GetHashCode()
            {
                // Combines the three parts' hash codes in a fixed order, consistent with Equals;
                // EqualityComparer.Default also accepts null parts.
                return ((unchecked(-593114843 * -1521134295) + EqualityComparer<IInfoObject>.Default.GetHashCode(InfoObject)) * -1521134295 + EqualityComparer<IInfoObjectMemberAccessor>.Default.GetHashCode(Accessor)) * -1521134295 + EqualityComparer<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>.Default.GetHashCode(Presentation);
            }
            /// <summary>
            /// Builds a user-readable string representation of the request vector
            /// which might be used for applications and/or debugging
            /// </summary>
            /// <returns>A user-readable string repesentation of the instance</returns>
            public override string ToString()
            {
                // Produces name[accessorName]{presentation}. The bracket part appears only when
                // the accessor is a different reference than the info object, such as the
                // hierarchy accessor from CreateRequestVectors, and stays empty if the accessor is
                // not an IObject.
                StringBuilder builder = new StringBuilder(InfoObject.getName());
                // <infoObjectName>
                if (Accessor != InfoObject)
                {
                    builder.Append("[");
                    // <[accessorName]>
                    if (Accessor is IObject accessorObject)
                    {
                        builder.Append(accessorObject.getName());
                    }
                    builder.Append("]");
                }
                builder.Append("{");
                // <{presentationName}>
                builder.Append(Presentation.ToString());
                builder.Append("}");
                return builder.ToString();
            }
        }

        /// <summary>
        /// Adds the requested string to a combination. These vectors are deduplicated in sets and
        /// used as dictionary keys, so Equals and GetHashCode include the value.
        /// </summary>
        internal class RequestVector : CombinationVector
        {
            public string Value { get; }

            /// <summary>
            /// The accessor defaults to the info object itself.
            /// </summary>
            public RequestVector(IInfoObject infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, string value)
                : this(infoObject, infoObject, presentation, value)
            { }

            public RequestVector(IInfoObject infoObject, IInfoObjectMemberAccessor accessor, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, string value)
                : base(infoObject, accessor, presentation)
            {
                Value = value;
            }

            /// <summary>
            /// BulkResolveVectors uses this to rebuild a vector from a group and a member's value,
            /// so it equals the vector CreateRequestVectors built for that same value.
            /// </summary>
            public RequestVector(CombinationVector combinationVector, string value)
                : this(combinationVector.InfoObject, combinationVector.Accessor, combinationVector.Presentation, value)
            {
            }

            /// <summary>
            /// Drops the value, so vectors that differ only in value share one group key.
            /// </summary>
            public CombinationVector GetCombination()
            {
                return new CombinationVector(this.InfoObject, this.Accessor, this.Presentation);
            }

            public override bool Equals(object obj)
            {
                if (obj is RequestVector otherInfoObject)
                {
                    if (!base.Equals(obj))
                    {
                        return false;
                    }
                    // Value must be non-null on this instance. The comparison is ordinal and
                    // case-sensitive, so "a" and "A" are different vectors.
                    if (!this.Value.Equals(otherInfoObject.Value))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                // Extends the combination's hash with the value's hash, keeping equal vectors on
                // equal hash codes.
                return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Value);
            }

            /// <summary>
            /// Builds a user-readable string representation of the request vector
            /// which might be used for applications and/or debugging
            /// </summary>
            /// <returns>A user-readable string repesentation of the instance</returns>
            public override string ToString()
            {
                // Format name[accessorName]=value{presentation}; for example, a vector on the
                // characteristic itself with value A prints as name=A{...}.
                StringBuilder builder = new StringBuilder(InfoObject.getName());
                // <infoObjectName>
                if (Accessor != InfoObject)
                {
                    builder.Append("[");
                    // <[accessorName]>
                    if (Accessor is IObject accessorObject)
                    {
                        builder.Append(accessorObject.getName());
                    }
                    builder.Append("]");
                }
                builder.Append("=");
                // <[infoObject/accessorName]=value>
                builder.Append(Value);
                builder.Append("{");
                // <[infoObject/accessorName]=value{presentationName}>
                builder.Append(Presentation.ToString());
                builder.Append("}");
                return builder.ToString();
            }
        }
    }
}
