/*
 * Wraps a characteristic from the data-access layer so it can take pasted clipboard content into
 * its selection, undo and redo selector changes, and answer questions about filters and member
 * access modes. Paste only handles a source view whose model is a clipboard-elements object.
 * PasteClipboardsElements turns each pasted string into literal members or ranges, resolves them
 * through the characteristic, builds display strings, and writes the results back onto that
 * clipboard object for the caller. Undo and Redo swap compressed selector-state XML between the
 * two buffers. The static helpers read selection state, and they route member access mode reads
 * and writes to the new-line access mode when the planning interface supports it and has it
 * enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.pasting;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Serializable, but the data provider and the copied flag are marked NonSerialized, so after
    /// deserialization they hold null and false until they are set again.
    /// </summary>
    [Serializable]
    public class CrCharacteristic : CrBicsPresentableBase, ICrCharacteristic
    {
        /// <summary>
        /// Data provider whose key becomes the prefix of RefKey; when it is null, RefKey is just
        /// the characteristic name.
        /// </summary>
        [NonSerialized]
        private ICrDataProvider _dataProvider;
        /// <summary>
        /// Backing field for AreResultSetPresentationsCopied; this class only stores it and gives
        /// it back.
        /// </summary>
        [NonSerialized]
        private bool _areResultSetPresentationsCopiedToMemberAccess = false;

        public override object BicsObject
        {
            get => base.BicsObject;
            // Whenever the new object is an info object, the setter builds a fresh presentable
            // around it; for any other value the earlier presentable is kept.
            set { 
                base.BicsObject = value;
                if (value is IInfoObject infoObject)
                {
                    _presentable = new CrPresentable(infoObject);
                }
            }
        }

        /// <summary>
        /// Direct cast, so a BicsObject that is not an ICharacteristic throws InvalidCastException
        /// here, and every member that reads Characteristic inherits that.
        /// </summary>
        public ICharacteristic Characteristic => (ICharacteristic)BicsObject;

        public ICrDataProvider DataProvider
        {
            get => this._dataProvider;
            set => this._dataProvider = value;
        }

        public ICrPresentable Presentable
        {
            get => this._presentable;
            set => this._presentable = value;
        }

        override public string RefKey
        {
            get
            {
                // For example, provider key "DP1" and name "0CUSTOMER" give "DP1&&0CUSTOMER"; with
                // no provider the result is "0CUSTOMER".
                string descrIName = Characteristic.getName();

                string descriptor = (_dataProvider != null ? _dataProvider.Key.StringValue + "&&" + descrIName : descrIName);

                return descriptor;
            }
        }

        public bool AreResultSetPresentationsCopied
        {
            get => this._areResultSetPresentationsCopiedToMemberAccess;
            set => this._areResultSetPresentationsCopiedToMemberAccess = value;
        }

        override public bool Paste(CoPasteInfo pasteInfo, CoePastePosition pastePosition, ref String undoBuffer)
        {
            // Returns false without touching the undo buffer when there is no source context or
            // first view to paste from.
            if (pasteInfo.SourceContext == null
                || pasteInfo.SourceContext.FirstView == null)
                return false;

            // Only clipboard elements are handled here; any other source model goes to the base
            // implementation.
            if (pasteInfo.SourceContext.FirstView.ModelObject is CrClipboardElements clipboardElements)
            {
                try
                {
                    this.PasteClipboardsElements(clipboardElements);
                    return true;
                }
                catch (Exception exception)
                {
                    // The exception goes to the session's exception helper as an error message,
                    // and false tells the caller the paste did not happen.
                    CrSession.Instance.ExceptionHelper.TrySuppressException(exception, new CoMessengerConfig(CoeMessageType.Error, exception));
                    return false;
                }
            }
            return base.Paste(pasteInfo, pastePosition, ref undoBuffer);
        }


        /// <summary>
        /// Writes every result onto clipboardElements: PasteResultInconclusive, the not-matching
        /// setup from the display strings, and PasteComponentList. When the clipboard holds no
        /// text, nothing is converted, the display strings stay null and PasteComponentList is left
        /// as it was.
        /// </summary>
        private void PasteClipboardsElements(CrClipboardElements clipboardElements)
        {
            var convertedListToUse = default(java.util.List);
            var useTextRepresentation = false;
            var useExternalKey = false;

            bool containsRanges = clipboardElements.ContainsRanges;
            // Range pasting is allowed when the selection supports either ranges or intervals.
            bool isRangeSelectionSupported = Characteristic.getSelectionStateCapabilities().supportsRange() || Characteristic.getSelectionStateCapabilities().supportsInterval();

            if (clipboardElements.ContainsText)
            {
                if (clipboardElements.UseDisplayModeText)
                {
                    // Text is used only when the clipboard asks for display text and the
                    // characteristic has a preferred text presentation; otherwise keys are parsed.
                    useTextRepresentation = CrPresentation.GetPreferredTextPresentation(Characteristic.getPresentations()) != null;
                }

                // Text path: each string becomes a literal member in the text presentation, and
                // getMembers resolves the whole list against the characteristic. Ranges always
                // take the key path.
                if (useTextRepresentation && !containsRanges)
                {
                    var newComponentList = Characteristic.createSelectionComponentList();
                    var presentation = this.GetTextPresentation().Presentation;

                    foreach (string stringElement in clipboardElements.StringElements)
                    {
                        ILiteralMember literalMember = Characteristic.createPresentationLiteralMember();
                        literalMember.setValue(presentation, stringElement);
                        newComponentList.addMember(literalMember);
                    }

                    convertedListToUse = Characteristic.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)newComponentList);
                }
                else
                {
                    // Reset because this branch is also reached with text wanted but ranges
                    // present. useExternalKey later picks the second display presentation for
                    // compound characteristics.
                    useTextRepresentation = false;
                    useExternalKey = Characteristic.getSelectionStateCapabilities().getSupportedLiteralPresentations().contains(Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    var newComponentList = Characteristic.createSelectionComponentList();
                    // EQUAL ranges are collected apart when the characteristic can't take
                    // single-member literals, so they can be resolved to real members afterwards
                    // by CreateEqualToRanges.
                    var equalsRangesIncluding = Characteristic.createSelectionComponentList();
                    var equalsRangesExcluding = Characteristic.createSelectionComponentList();

                    for (int i = 0; i < clipboardElements.StringElements.Length; i++)
                    {
                        var input = clipboardElements.StringElements[i];

                        // The key presentation is chosen for each input separately, so one paste
                        // can mix input formats.
                        var presentation = this.GetKeyPresentationForInputParsing(input).Presentation;

                        if (containsRanges && isRangeSelectionSupported)
                        {
                            // CreateRange can return null; such inputs add nothing to any list.
                            var iRange = clipboardElements.CreateRange(this, input, presentation);
                            if (iRange != null)
                            {
                                // When pasting as excluded, including ranges are flipped to
                                // excluding, and the stored string gets the same "!" prefix that
                                // GetDisplayStrings puts in front of excluding entries.
                                if (clipboardElements.PasteAsExcludedRanges && iRange.getSign().Equals(RangeSign.INCLUDING))
                                {
                                    iRange.setSign(RangeSign.EXCLUDING);
                                    clipboardElements.StringElements[i] = clipboardElements.StringElements[i].Insert(0, "!");
                                }

                                // An EQUAL range keeps only its low member here, sorted by sign;
                                // every other range is added as it is, except patterns the
                                // characteristic can't support, which are dropped.
                                if (iRange.getOperator().Equals(RangeOperator.EQUAL) && !Characteristic.getSelectionStateCapabilities().supportsSingleMemberLiterals())
                                {
                                    if (iRange.getSign().Equals(RangeSign.INCLUDING))
                                        equalsRangesIncluding.addMember(iRange.getLow());
                                    else
                                        equalsRangesExcluding.addMember(iRange.getLow());
                                }
                                else if (iRange.getOperator().Equals(RangeOperator.CONTAINS_PATTERN) && !Characteristic.getSelectionStateCapabilities().supportsPattern())
                                {
                                    // skip
                                }
                                else
                                {
                                    newComponentList.@add(iRange);
                                }
                            }
                        }
                        else
                        {
                            // Without range handling, every input becomes a literal member, even
                            // if it contains range syntax.
                            var newLiteralMemberFromInput = clipboardElements.CreateLiteralMember(this, input, presentation);
                            newComponentList.addMember(newLiteralMemberFromInput);
                        }
                    }

                    // In the range path the built list is used unresolved, and the resolved EQUAL
                    // ranges are appended after all other components, including ones first, then
                    // excluding ones.
                    if (containsRanges && isRangeSelectionSupported)
                    {
                        CreateEqualToRanges(newComponentList, equalsRangesIncluding, RangeSign.INCLUDING);
                        CreateEqualToRanges(newComponentList, equalsRangesExcluding, RangeSign.EXCLUDING);

                        convertedListToUse = newComponentList;
                    }
                    else
                    {
                        // Without ranges, the literal members are resolved into the
                        // characteristic's members through getMembers.
                        convertedListToUse = Characteristic.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)newComponentList);
                    }
                }
            }

            var displayStrings = default(List<string>);
            if (convertedListToUse != null)
            {
                displayStrings = GetDisplayStrings(convertedListToUse, useTextRepresentation, useExternalKey);

            }

            // Set even when nothing was converted; DoSkipVerbosePasteMessages returns false for a
            // null or empty list.
            clipboardElements.PasteResultInconclusive = DoSkipVerbosePasteMessages(convertedListToUse);

            // displayStrings may be null here when the clipboard held no text.
            clipboardElements.SetupNotMatching(displayStrings, true);

            var newComponenentList = Characteristic.createSelectionComponentList();

            if (convertedListToUse != null)
            {
                // Rebuilds a fresh component list: info object members go through addMember, and
                // anything else, such as ranges, is added to the raw component list.
                var iterator = convertedListToUse.iterator();
                while (iterator.hasNext())
                {
                    Object memberObj = iterator.next();
                    if (memberObj is IInfoObjectMember member)
                        newComponenentList.addMember(member);
                    else
                        newComponenentList.getComponents().@add(memberObj);
                }
            }

            // PasteComponentList is replaced only when the new list produces a non-empty input
            // string.
            if (newComponenentList != null && !string.IsNullOrEmpty(newComponenentList.getInputString()))
            {
                clipboardElements.PasteComponentList = newComponenentList;
            }
        }

        /// <summary>
        /// Resolves the source list's members through getMembers(list, false) and wraps each
        /// resolved info object member in an EQUAL range with the given sign. Entries that don't
        /// resolve to IInfoObjectMember are left out by OfType.
        /// </summary>
        private void CreateEqualToRanges(IComponentList targetComponentList, IComponentList sourceComponentList, RangeSign rangeSign)
        {
            // An empty source list returns here without calling getMembers.
            if (!java.util.IteratorAdapter.Any(sourceComponentList))
                return;

            foreach (IInfoObjectMember member in java.util.IteratorAdapter.OfType<IInfoObjectMember>(this.Characteristic.getMembers(sourceComponentList, false)))
            {
                var createdRange = (IRange)this.Characteristic.createSelectionComponent(Selection.ComponentType.RANGE);
                createdRange.setOperator(RangeOperator.EQUAL);
                createdRange.setSign(rangeSign);
                createdRange.setLow(member);
                targetComponentList.add(createdRange);
            }
        }

        /// <summary>
        /// Returns true if all entries of the converted list are literal members or ranges of
        /// literal members and literal member selections are allowed.
        /// </summary>
        private static bool DoSkipVerbosePasteMessages(java.util.List convertedListToUse)
        {
            // A null or empty list never counts as all-literal, so verbose messages stay on for
            // it.
            if (convertedListToUse == null)
                return false;

            if (convertedListToUse.size() == 0)
                return false;

            // Skip message if literal member selections are allowed for all HANA datasources.
            if (!VariableConfiguration.Instance.AllowLiteralMemberSelectionsInVariablesHana.Value)
                return false;

            // Counts entries that are literal members, or ranges whose low is literal and whose
            // high is missing or literal. For example [literal, range(literal..literal),
            // range(node)] counts 2 of 3 and returns false.
            var numAllLiteralMember = 0;
            var iterator = convertedListToUse.iterator();
            while (iterator.hasNext())
            {
                Object memberObj = iterator.next();
                if (memberObj is ILiteralMember)
                    numAllLiteralMember++;
                else if (memberObj is IRange && ((IRange)memberObj).getLow() is ILiteralMember)
                {
                    if (((IRange)memberObj).getHigh() == null || ((IRange)memberObj).getHigh() is ILiteralMember)
                        numAllLiteralMember++;
                }
            }

            return numAllLiteralMember == convertedListToUse.size();
        }

        /// <summary>
        /// Builds the strings that describe what a paste resolved to. Text mode adds one string per
        /// member. Key mode adds one string per presentation that has a value, which is two for
        /// compound characteristics. An excluding LESS_EQUAL range with low key "100" gives
        /// "!&lt;=100", and a range with a high gives "100 - 200".
        /// </summary>
        private List<string> GetDisplayStrings(java.util.List convertedListToUse, bool useTextRepresentation, bool useExternalKey)
        {
            List<string> displayStrings = new List<string>();

            string sign = "";
            string inequalitySign = "";

            var iterator = convertedListToUse.iterator();

            while (iterator.hasNext())
            {
                IInfoObjectMember infoObjectMember = null;
                Object memberObj = iterator.next();

                // memberRange stays null for singletons; later it decides whether low-high
                // formatting is used.
                var memberRange = (memberObj as IRange);
                if (memberObj is IRange)
                {
                    // member range
                    infoObjectMember = memberRange.getLow();
                    // Only the five operators below add a prefix; EQUAL and any other operator add
                    // none.
                    sign = memberRange.getSign().Equals(RangeSign.EXCLUDING) ? "!" : "";
                    inequalitySign = "";
                    var operation = memberRange.getOperator();
                    if (operation != null)
                    {
                        if (operation.Equals(RangeOperator.LESS_EQUAL))
                        {
                            inequalitySign = "<=";
                        }
                        else if (operation.Equals(RangeOperator.LESS_THAN))
                        {
                            inequalitySign = "<";
                        }
                        else if (operation.Equals(RangeOperator.GREATER_EQUAL))
                        {
                            inequalitySign = ">=";
                        }
                        else if (operation.Equals(RangeOperator.GREATER_THAN))
                        {
                            inequalitySign = ">";
                        }
                        else if (operation.Equals(RangeOperator.CONTAINS_PATTERN))
                        {
                            inequalitySign = "CP";
                        }
                    }
                }
                else
                {
                    // A singleton is either the member itself or the member unwrapped from an
                    // ISingleMember; any other object leaves it null, and that entry yields no
                    // string.
                    IInfoObjectMember iInfoObjectMember = null;
                    // member singleton
                    if (memberObj is IInfoObjectMember member)
                    {
                        iInfoObjectMember = member;
                    }
                    else if (memberObj is ISingleMember singleMember)
                    {
                        iInfoObjectMember = singleMember.getSingleMember();
                    }

                    infoObjectMember = iInfoObjectMember;
                }

                if (infoObjectMember != null)
                {
                    var value = (string)null;

                    if (useTextRepresentation)
                    {
                        // Text mode reads infoObjectMember, which for a range is its low member
                        // only.
                        value = infoObjectMember.getValue(this.GetTextPresentation().Presentation);
                        displayStrings.Add(sign + inequalitySign + value);
                    }
                    else
                    {
                        // DISPLAY_KEY always comes first. Compound characteristics add the
                        // external or internal non-compound key, so each member yields two
                        // strings.
                        IList presentations = new List<Presentation>() { Presentation.DISPLAY_KEY };
                        if (Characteristic.isCompound())
                        {
                            if (useExternalKey)
                                presentations.Add(Presentation.DISPLAY_KEY_NOT_COMPOUND);
                            else
                                presentations.Add(Presentation.KEY_NOT_COMPOUND);
                        }

                        foreach (Presentation presentation in presentations)
                        {
                            if (memberRange != null)
                            {
                                value = memberRange.getLow().getValue(presentation);
                                // A range whose low has no value in this presentation is skipped
                                // for that presentation only.
                                if (value == null)
                                    continue;

                                // Dashes inside values are escaped with CoEscapeUtil before " - "
                                // joins the low and high values.
                                value = CoEscapeUtil.Escape(value, '-');

                                if (memberRange.getHigh() != null)
                                {
                                    var valueRangeHigh = memberRange.getHigh().getValue(presentation);
                                    valueRangeHigh = CoEscapeUtil.Escape(valueRangeHigh, '-');
                                    value = value + " - " + valueRangeHigh;
                                }
                            }
                            else
                            {
                                value = infoObjectMember.getValue(presentation);
                                value = CoEscapeUtil.Escape(value, '-');
                            }

                            displayStrings.Add(sign + inequalitySign + value);
                        }
                    }
                }
            }
            return displayStrings;
        }
        /// <summary>
        /// <b>Undo for Characteristics</b><br /> Stores the current compressed selector state in the
        /// redo buffer and restores the selector state from the compressed undo buffer.
        /// </summary>
        override public bool Undo(string undoBuffer, ref string redoBuffer)
        {
            // The current state is saved to the redo buffer before the undo state is applied; the
            // other order would store the restored state. Returns false, with redoBuffer
            // untouched, when there is no characteristic or selector.
            var retVal = false;

            if (Characteristic != null)
            {
                ISelector iSelector = Characteristic.getSelector();
                if (iSelector != null)
                {
                    redoBuffer = iSelector.getStateXml(0L);
                    redoBuffer = CoCompressorUtil.Compress(redoBuffer);
                    iSelector.setStateByXml(CoCompressorUtil.Decompress(undoBuffer));
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Mirror of Undo: it saves the current state compressed into undoBuffer first, then
        /// applies the decompressed redo state.
        /// </summary>
        override public bool Redo(ref string undoBuffer, string redoBuffer)
        {
            var retVal = false;

            if (Characteristic != null)
            {
                ISelector iSelector = Characteristic.getSelector();
                if (iSelector != null)
                {
                    undoBuffer = iSelector.getStateXml(0L);
                    undoBuffer = CoCompressorUtil.Compress(undoBuffer);
                    iSelector.setStateByXml(CoCompressorUtil.Decompress(redoBuffer));
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the query view structure is a characteristic and it is filtered using
        /// negation.
        /// </summary>
        public static bool IsFilteredUsingExcluding(IQvStructure structure)
        {
            // A null structure or selection gives false; a single excluding range anywhere in the
            // components is enough for true.
            var list = (structure?.getSelectionState())?.getComponents();
            if (list == null)
            {
                return false;
            }
            var iterator = list.iterator();
            while (iterator.hasNext())
            {
                if (iterator.next() is IRange range && RangeSign.EXCLUDING.Equals(range.getSign()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if a characteristic is filtered (has a selection).
        /// </summary>
        public static bool IsCharacteristicFiltered(ICharacteristic characteristic)
        {
            bool isCharacteristicFiltered = false;
            // Filtered means the selection state exists and its component list is not empty;
            // characteristics without selection state support are never filtered.
            if (characteristic != null && characteristic.supportsSelectionState())
            {
                IComponentList iSelection = characteristic.getSelectionState();

                if (iSelection != null)
                {
                    IModifiableList iComponentsSelection = iSelection.getComponents();

                    if (iComponentsSelection != null
                        && (!iComponentsSelection.isEmpty()))
                    {
                        isCharacteristicFiltered = true;
                    }
                }
            }
            return isCharacteristicFiltered;
        }

        /// <summary>
        /// Returns true if a characteristic has all members of the result set selected.
        /// </summary>
        public static bool IsCharacteristicFilteredAll(ICharacteristic characteristic)
        {
            var isCharacteristicFilteredAll = false;
            if (characteristic == null)
            {
                return isCharacteristicFilteredAll;
            }
            if (!characteristic.supportsSelectionState())
            {
                return isCharacteristicFilteredAll;
            }
            IComponentList iSelection = characteristic.getSelectionState();
            if (iSelection == null)
            {
                return isCharacteristicFilteredAll;
            }
            // Only the counts are compared. Five selected single members against a result set of
            // five members gives true, without checking that they are the same members.
            if (iSelection.isOnlySingleMembersSelection(true))
            {
                java.util.List listSingleMemberSelection = iSelection.getSingleMembers();
                if (listSingleMemberSelection != null)
                {
                    java.util.List membersOfResultSet = characteristic.getMembers();
                    if (membersOfResultSet != null)
                    {
                        if (listSingleMemberSelection.size().Equals(membersOfResultSet.size()))
                        {
                            isCharacteristicFilteredAll = true;
                        }
                    }
                }
            }
            return isCharacteristicFilteredAll;
        }

        /// <summary>
        /// Returns TRUE if the characteristic meets the criteria for an automatic filter insert.
        /// </summary>
        public static bool IsAutomaticFilterInsertAllowed(IQvStructure structure)
        {
            // Needs an existing filter. An excluding filter blocks the insert only when no
            // hierarchy is assigned.
            if (structure == null)
                return false;

            if (!structure.supportsSelectionState())
                return false;

            if (!IsCharacteristicFiltered(structure))
                return false;

            if (!structure.isHierarchyAssigned() && IsFilteredUsingExcluding(structure))
                return false;

            return true;
        }

        /// <summary>
        /// Returns TRUE if the characteristic has only a single member or a single leave of a
        /// hierarchy in its selection.
        /// </summary>
        public static bool IsSingleMemberSelection(IQvCharacteristic characteristic)
        {
            // Besides a plain single-member selection, a hierarchy selection counts as one leaf
            // when it is a node followed by excluding ranges covering all of that node's children.
            // For example [A, !A1, !A2], where A has children A1 and A2, gives true, while [A,
            // !A1] gives false.
            if (characteristic == null)
                return false;

            IComponentList selectionState = characteristic.getSelectionState();

            if (selectionState == null)
                return false;

            // if single member selection is just the filter
            if (selectionState.isSingleMemberSelection())
                return true;

            var structure = characteristic as IQvStructure;

            if (structure == null)
                return false;

            if (!structure.isHierarchyAssigned())
                return false;

            // is there a hierarchy to restrict using the negative exclusions
            if (structure.getHierarchy() == null)
                return false;

            var selectionComponents = selectionState.getComponents();
            if (selectionComponents == null)
                return false;

            if (selectionComponents.size() < 2)
            {
                return false;
            }

            // The first component must be a single member wrapping a hierarchy node; the excluding
            // ranges are read from index 1 on.
            var singleMember = selectionComponents.@get(0) as ISingleMember;

            if (singleMember == null)
                return false;

            var node = singleMember.getSingleMember() as INode;

            if (node == null)
                return false;

            var excludedMembersInterface = GetExcludedMembers(selectionComponents, 1);

            if (excludedMembersInterface.Count == 0)
                return false;

            if (!AreAllSubnodesExcludedMembers(node, excludedMembersInterface))
                return false;

            return true;
        }

        /// <summary>
        /// The new-line access mode is returned only when the accessor is a planning characteristic
        /// on which it is supported and enabled; every other case falls back to the normal mode. A
        /// null accessor gives null.
        /// </summary>
        public static IMemberAccessMode GetMemberAccessMode(IInfoObjectMemberAccessor infoObjectMemberAccessor)
        {
            if (infoObjectMemberAccessor == null)
            {
                return null;
            }

            var qvCharacteristic = infoObjectMemberAccessor as IQvCharacteristicMemberPlanning;
            if (qvCharacteristic == null)
            {
                return infoObjectMemberAccessor.getMemberAccessMode();
            }

            if (!qvCharacteristic.isNewLineAccessModeSupported())
            {
                return infoObjectMemberAccessor.getMemberAccessMode();
            }

            if (!qvCharacteristic.isNewLineAccessModeEnabled())
            {
                return infoObjectMemberAccessor.getMemberAccessMode();
            }

            return qvCharacteristic.getNewLineAccessMode();
        }

        /// <summary>
        /// Same routing as GetMemberAccessMode, but it reads the default modes.
        /// </summary>
        public static IMemberAccessMode GetDefaultMemberAccessMode(ICharacteristic iCharacteristic)
        {
            if (iCharacteristic == null)
            {
                return null;
            }

            var qvCharacteristic = iCharacteristic as IQvCharacteristicMemberPlanning;
            if (qvCharacteristic == null)
            {
                return iCharacteristic.getDefaultMemberAccessMode();
            }

            if (!qvCharacteristic.isNewLineAccessModeSupported())
            {
                return iCharacteristic.getDefaultMemberAccessMode();
            }

            if (!qvCharacteristic.isNewLineAccessModeEnabled())
            {
                return iCharacteristic.getDefaultMemberAccessMode();
            }

            return qvCharacteristic.getDefaultNewLineAccessMode();
        }

        /// <summary>
        /// A null accessor or mode is ignored. Otherwise the mode is written to the same place the
        /// getter reads from, the new-line mode or the normal one.
        /// </summary>
        public static void SetMemberAccessMode(IInfoObjectMemberAccessor infoObjectMemberAccessor, IMemberAccessMode memberAccessMode)
        {
            if (infoObjectMemberAccessor == null)
            {
                return;
            }
            if (memberAccessMode == null)
            {
                return;
            }

            var qvCharacteristic = infoObjectMemberAccessor as IQvCharacteristicMemberPlanning;
            if ((qvCharacteristic == null) || (! qvCharacteristic.isNewLineAccessModeSupported()) || (! qvCharacteristic.isNewLineAccessModeEnabled()))
            {
                infoObjectMemberAccessor.setMemberAccessMode(memberAccessMode);
            }
            else
            {
                qvCharacteristic.setNewLineAccessMode(memberAccessMode);
            }
        }

        /// <summary>
        /// Collects the low members of the consecutive excluding ranges that begin at startIndex,
        /// and stops at the first component that is not an excluding range. For example [node, !A1,
        /// B, !A2] from index 1 gives [A1].
        /// </summary>
        private static List<IInfoObjectMember> GetExcludedMembers(java.util.List components, int startIndex)
        {
            var excludedMembers = new List<IInfoObjectMember>();
            if (components == null)
            {
                return excludedMembers;
            }

            if (startIndex >= components.size())
            {
                return excludedMembers;
            }

            for (int i = startIndex; i < components.size(); i++)
            {
                var negativeComponent = components.@get(i) as IRange;
                if (negativeComponent == null)
                {
                    return excludedMembers;
                }

                if (! RangeSign.EXCLUDING.Equals(negativeComponent.getSign()))
                {
                    return excludedMembers;
                }

                excludedMembers.Add(negativeComponent.getLow());
            }

            return excludedMembers;
        }

        /// <summary>
        /// Each child must be an IInfoObjectMember found in the list by Equals. A node with no
        /// children gives true.
        /// </summary>
        private static bool AreAllSubnodesExcludedMembers(INode parentNode, List<IInfoObjectMember> excludedMembers)
        {
            if (parentNode == null)
            {
                return false;
            }
            if (excludedMembers == null)
            {
                return false;
            }

            var iterator = parentNode.getChildren().iterator();

            while (iterator.hasNext())
            {
                var child = iterator.next() as IInfoObjectMember;
                if (child == null)
                {
                    return false;
                }

                if (! excludedMembers.Contains(child))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the characteristic has no access mode support or no current mode.
        /// Otherwise the static router decides between the new-line mode and the normal mode.
        /// </summary>
        public IMemberAccessMode GetMemberAccessMode()
        {
            if (! Characteristic.supportsMemberAccessModes())
            {
                return null;
            }

            if (Characteristic.getMemberAccessMode() == null)
            {
                return null;
            }

            return GetMemberAccessMode(Characteristic);
        }

        /// <summary>
        /// An empty string means there is no active mode.
        /// </summary>
        public string GetMemberAccessModeName()
        {
            IMemberAccessMode memberAccessMode = this.GetMemberAccessMode();
            string enumResult = string.Empty;
            if (memberAccessMode != null)
            {
                enumResult = memberAccessMode.getName();
            }
            return enumResult;
        }

        /// <summary>
        /// The name comparison is ordinal and case-sensitive; a null accessMode gives false.
        /// </summary>
        public bool IsActiveMemberAccessMode(string accessMode)
        {
            IMemberAccessMode memberAccessMode = this.GetMemberAccessMode();
            if (memberAccessMode == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(memberAccessMode.getName()))
            {
                return false;
            }

            return (memberAccessMode.getName().Equals(accessMode));
        }

        /// <summary>
        /// The first available mode with a matching name is set directly on the characteristic
        /// through setMemberAccessMode, not through the static router's new-line branch. An empty
        /// name, no mode support or no match gives false.
        /// </summary>
        public bool SetMemberAccessMode(string accessMode)
        {
            if (string.IsNullOrEmpty(accessMode))
            {
                return false;
            }

            if (!Characteristic.supportsMemberAccessModes())
            {
                return false;
            }

            IUnmodifiableList memberAccessModes = Characteristic.getMemberAccessModes();

            if (memberAccessModes == null)
            {
                return false;
            }

            var iterator = memberAccessModes.iterator();
            while (iterator.hasNext())
            {
                var memberAccessMode = iterator.next() as IMemberAccessMode;
                if (accessMode.Equals(memberAccessMode.getName()))
                {
                    Characteristic.setMemberAccessMode(memberAccessMode);
                    return true;
                }
            }
            return false;
        }
    }
}
