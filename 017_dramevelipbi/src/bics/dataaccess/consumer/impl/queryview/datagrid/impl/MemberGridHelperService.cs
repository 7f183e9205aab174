/*
 * Resolves the raw text typed into a member grid's characteristic cells into characteristic
 * members, storing each member found on its cell and then updating that cell's siblings.
 * resolveMembers is the public entry point. It checks the grid state and temporarily switches on
 * new-line access mode for planning characteristics. It then dispatches on the grid's runtime
 * resolve mode, either to a member-by-member pass with optional per-header cache warm-up, or to an
 * advanced pass. The advanced pass warms member caches per characteristic, resolves cells column
 * by column, batch-reads not-compounded values for larger grids, and finally walks each line,
 * where it can narrow reads by members already found in that line. Small helpers classify
 * presentations, test values for '/' and normalise empty input, and failures are reported through
 * the grid's processing status as well as through boolean results.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
    using System;
    using System.Runtime.CompilerServices;
    using java;
    using java.util;
    using dramevel.ip.bi.@base.application;
    using dramevel.ip.bi.@base.application.message;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    /// <summary>
    /// Holds only the grid, and each resolve call builds its own sets and maps. Calls on the same
    /// instance therefore share nothing but the grid and the members already written into its
    /// cells.
    /// </summary>
    public class MemberGridHelperService : java.lang.Object
    {
        /// <summary>
        /// The grid being resolved. Status updates cast it to MemberGrid and the line phase casts
        /// it to IDataGrid, so the instance passed in must support both casts or those calls throw
        /// InvalidCastException.
        /// </summary>
        internal IMemberGrid grid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MemberGridHelperService(IMemberGrid grid)
        {
            // Stored without checking. With a null grid, resolveMembers returns false, while the
            // private resolvers throw DataGridException.
            this.grid = grid;
        }

        /// <summary>
        /// Resolves each unresolved cell on its own, in line order and then cell order, by calling
        /// getMember and then trying some fallbacks. When cacheWarmUp is set, each characteristic
        /// header's values are first read ahead. doClientActions decides whether empty cells may
        /// take a client-side default. Returns false only when the grid has no lines or headers;
        /// cells that stay unresolved do not change the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool doResolve_Basic_MemberByMember(bool cacheWarmUp, bool doClientActions)
        {
            // This resolver throws on a missing grid instead of returning false, so a direct
            // caller must have checked the grid first.
            if (this.grid == null)
            {
                throw new DataGridException("missing BICS references or incorrect helper service");
            }
            ArrayList headers = this.grid.getHeaders();
            // No lines, null headers or an empty header list all mean there is nothing to resolve.
            // The grid is flagged NLG_NoContent and false is returned before any lookup.
            if (this.grid.getLines() == null || headers == null || headers.size() == 0)
            {
                ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_NoContent, true);
                return false;
            }
            // When set, headers whose presentation is the mixed or a not-compounded variant are
            // still processed, and compound characteristics get an extra literal lookup below.
            bool allowNotCompounded = this.grid.isAllowNotCompounded();
            if (cacheWarmUp)
            {
                Iterator iterator = headers.iterator();
                while (iterator.hasNext())
                {
                    IDataGridHeader dataGridHeader = (IDataGridHeader)iterator.next();
                    // Warm-up runs once per characteristic header with includeSiblings false, so
                    // each header only contributes its own cells. There is no deduplication, so a
                    // characteristic shown under two headers is read ahead twice.
                    if (dataGridHeader != null && dataGridHeader.isCharacteristicHeader())
                    {
                        this.cacheWarmUp(dataGridHeader, null, dataGridHeader.getPresentation(), false);
                    }
                }
            }
            Iterator linesIterator = this.grid.getLines().iterator();
            while (linesIterator.hasNext())
            {
                IDataGridLine dataGridLine = (IDataGridLine)linesIterator.next();
                // Null lines are skipped, while lines with cells are walked in full.
                if (dataGridLine == null)
                {
                    continue;
                }
                Iterator cellsIterator = dataGridLine.getCells().iterator();
                while (cellsIterator.hasNext())
                {
                    IDataGridCell dataGridCell = (IDataGridCell)cellsIterator.next();
                    // Only cells that have input text and no member yet are worked on, so running
                    // the pass again leaves cells resolved earlier untouched.
                    if (dataGridCell == null || dataGridCell.getCharacteristicMember() != null || dataGridCell.getInputValue() == null)
                    {
                        continue;
                    }
                    IDataGridHeader header = dataGridCell.getHeader();
                    // A cell is resolved through its own header; cells under key-figure or missing
                    // headers are skipped.
                    if (header == null || !header.isCharacteristicHeader())
                    {
                        continue;
                    }
                    IQvCharacteristic characteristic = header.getCharacteristic();
                    Presentation presentation = header.getPresentation();
                    if (presentation == null)
                    {
                        continue;
                    }
                    // checkForUniquePresentation returns null only for
                    // DISPLAY_KEY_MIXED_COMPOUNDMENT, DISPLAY_KEY_NOT_COMPOUND and
                    // KEY_NOT_COMPOUND. Headers with those presentations are skipped unless the
                    // grid allows not-compounded input.
                    if (this.checkForUniquePresentation(presentation) == null && !allowNotCompounded)
                    {
                        continue;
                    }
                    // Structure characteristics are never resolved here, and neither is a header
                    // without a characteristic.
                    if (characteristic == null || characteristic.isStructure())
                    {
                        continue;
                    }
                    string inputValue = dataGridCell.getInputValue();
                    // Trimming is a per-header setting and is applied before the empty test, so an
                    // input of only spaces counts as empty when the header trims.
                    if (inputValue != null && header.isMemberTrim())
                    {
                        inputValue = java.lang.String.instancehelper_trim(inputValue);
                    }
                    // Empty input is resolved only when the header neither ignores nor derives
                    // empties, and it then either fills unassigned cells or takes the initial
                    // value as a client default while doClientActions is set. In every other case
                    // the cell is left alone.
                    if (inputValue == null || inputValue.Length == 0)
                    {
                        if (header.isIgnoreEmpty())
                        {
                            continue;
                        }
                        if (header.isDeriveEmpty())
                        {
                            continue;
                        }
                        if (header.isInitialAsDefault())
                        {
                            if (!header.isInitialAsDefault_ByClient())
                            {
                                continue;
                            }
                            if (!doClientActions)
                            {
                                continue;
                            }
                        }
                        else if (!header.isFillUnassignedEmpty())
                        {
                            continue;
                        }
                        // When the presentation reports both key and display, an empty input is
                        // looked up as the literal "#"; any other presentation looks it up as the
                        // empty string.
                        if (presentation.isKeyPresentation() && presentation.isDisplayPresentation())
                        {
                            inputValue = "#";
                        }
                        if (inputValue == null)
                        {
                            inputValue = "";
                        }
                    }
                    // First attempt: a direct lookup of the value in the header's own
                    // presentation.
                    IQvCharacteristicMember characteristicMember = characteristic.getMember(inputValue, presentation);
                    // Compound characteristics in a non-text presentation get a second try when
                    // the grid allows it. A value containing '/' is read with the fully compounded
                    // form of the presentation, and any other value with its not-compounded form.
                    // For example, "10/A" under KEY_NOT_COMPOUND is read as KEY, while "A" under
                    // DISPLAY_KEY is read as DISPLAY_KEY_NOT_COMPOUND.
                    if (characteristicMember == null && allowNotCompounded && characteristic.isCompound() && !presentation.isTextPresentation())
                    {
                        Presentation literalPresentation;
                        if (this.checkIfCompounded(inputValue))
                        {
                            literalPresentation = this.convertFullCompoundedPresentation(characteristic, presentation);
                        }
                        else
                        {
                            literalPresentation = this.convertNotCompoundedPresentation(characteristic, presentation);
                        }
                        // convertNotCompoundedPresentation gives null for presentations it does
                        // not map, such as "A" under KEY_NOT_COMPOUND, and in that case this
                        // attempt is skipped.
                        if (literalPresentation != null)
                        {
                            IComponentList componentList = characteristic.createSelectionComponentList();
                            ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                            literalMember.setValue(literalPresentation, inputValue);
                            componentList.addMember(literalMember);
                            List list = ((IInfoObjectMemberAccessor)characteristic).getMembers((IComponent)componentList);
                            // The literal read counts only when exactly one member comes back and
                            // that member is a characteristic member. Empty or multiple results
                            // leave the cell to the next step.
                            if (list != null && list.size() == 1 && list.get(0) is IQvCharacteristicMember)
                            {
                                characteristicMember = (IQvCharacteristicMember)list.get(0);
                            }
                        }
                    }
                    // The fallback presentation is tried only when the header enables it and
                    // supplies one; the same value is looked up unchanged.
                    if (characteristicMember == null && header.isFallbackPresentation())
                    {
                        Presentation fallBackPresentation = header.getFallBackPresentation();
                        if (fallBackPresentation != null)
                        {
                            characteristicMember = characteristic.getMember(inputValue, fallBackPresentation);
                        }
                    }
                    // As a last resort, a header that allows new members gets a literal member
                    // built from the value in DISPLAY_KEY, whatever the header's own presentation
                    // is. Text presentations and empty input never create one.
                    if (characteristicMember == null && header.isNewMembersAllowed() && inputValue.Length > 0 && !presentation.isTextPresentation())
                    {
                        ILiteralMember newMember = characteristic.createPresentationLiteralMember();
                        newMember.setValue(Presentation.DISPLAY_KEY, inputValue);
                        characteristicMember = (IQvCharacteristicMember)newMember;
                    }
                    // The member is stored on the cell and siblings are updated at once. Cells
                    // still without a member stay unresolved and do not affect the result.
                    if (characteristicMember != null)
                    {
                        dataGridCell.setCharacteristicMember(characteristicMember);
                        dataGridCell.updateSiblings(true);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resolves cells in several passes and returns false when any lookup throws or a line
        /// selection is unusable. considerMemberDependencies makes the line reads use a selection
        /// built from the query view's selection state, narrowed by members already found in that
        /// line. Unlike the basic pass, it remembers which characteristics were warmed up and which
        /// values failed under a header, so repeated values cost one lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool doResolve_AdvancedMemberByCharacteristic(bool considerMemberDependencies, bool doClientActions)
        {
            // Starts true and is cleared by any caught exception; processing carries on after such
            // a failure.
            bool resolved = true;
            // Besides the grid, this resolver needs the grid's query view for selections and
            // structures.
            if (this.grid == null || this.grid.getQueryView() == null)
            {
                throw new DataGridException("missing BICS references or incorrect helper service");
            }
            ArrayList headers = this.grid.getHeaders();
            if (this.grid.getLines() == null || headers == null || headers.size() == 0)
            {
                ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_NoContent, true);
                return false;
            }
            ISelection selection = null;
            if (considerMemberDependencies)
            {
                // The base selection is a new selection of the query view, filled through
                // copyContent from the view's selection state. Edits below go into this new
                // object, not into the state returned by getSelectionState.
                selection = this.grid.getQueryView().createSelection();
                ISelection selectionState = this.grid.getQueryView().getSelectionState();
                selection.copyContent(selectionState);
                if (selection.isChangeable())
                {
                    // When the new selection is changeable and its cartesian product has
                    // components, the components named after structure 0 and structure 1 are
                    // removed by name before the selection is used for warm-up and line reads.
                    ICartesianProduct cartesianProduct = selection.getCartesianProduct();
                    if (cartesianProduct != null && ((List)cartesianProduct.getComponents()).size() > 0)
                    {
                        if (this.grid.getQueryView().getStructure(0) != null)
                        {
                            cartesianProduct.getComponents().remove(this.getGrid().getQueryView().getStructure(0).getName());
                        }
                        if (this.grid.getQueryView().getStructure(1) != null)
                        {
                            cartesianProduct.getComponents().remove(this.getGrid().getQueryView().getStructure(1).getName());
                        }
                    }
                }
            }
            bool ignoreCompoundLimiter = this.grid.isIgnoreCompoundLimiter();
            // These sets record per characteristic, not per header, whether the key cache or the
            // text cache has been warmed, so a characteristic shown under several headers is read
            // ahead once per kind. A warm-up that returns false is not recorded, so a later header
            // can retry it.
            HashSet warmedUpKeys = new HashSet();
            HashSet warmedUpTexts = new HashSet();
            Iterator iterator = headers.iterator();
            while (iterator.hasNext())
            {
                IDataGridHeader dataGridHeader = (IDataGridHeader)iterator.next();
                if (dataGridHeader == null || !dataGridHeader.isCharacteristicHeader())
                {
                    continue;
                }
                IQvCharacteristic characteristic = dataGridHeader.getCharacteristic();
                if (characteristic == null || characteristic.isStructure())
                {
                    continue;
                }
                // The cache lookups for text values and fallback presentations need this internal
                // view; without it, those lookups are not made in this column pass.
                IQvCharacteristicInternal characteristicInternal = null;
                if (characteristic is IQvCharacteristicInternal)
                {
                    characteristicInternal = (IQvCharacteristicInternal)characteristic;
                }
                bool isCompound = characteristic.isCompound();
                bool supportsCreatingMembers = characteristic.supportsCreatingMembers();
                Presentation presentation = dataGridHeader.getPresentation();
                if (presentation == null)
                {
                    continue;
                }
                // isUnique is false for the mixed and not-compounded presentations. Under those,
                // compound values without '/' are left to the later passes.
                bool isUnique = this.checkForUniquePresentation(presentation) != null;
                // Lookups use the fully compounded form: KEY_NOT_COMPOUND is read as KEY, and
                // DISPLAY_KEY_NOT_COMPOUND or the mixed form as DISPLAY_KEY. isText is judged on
                // that converted presentation.
                Presentation readPresentation = this.convertFullCompoundedPresentation(characteristic, presentation);
                bool isText = readPresentation.isTextPresentation();
                Presentation fallBackPresentation = dataGridHeader.getFallBackPresentation();
                bool isFallbackText = false;
                if (fallBackPresentation != null && fallBackPresentation.isTextPresentation())
                {
                    isFallbackText = true;
                }
                // Conversion-exit handling applies only when the header trims input and the
                // characteristic offers the unique member cache.
                bool hasConversionExit = false;
                if (dataGridHeader.isMemberTrim() && characteristicInternal is IInfoObjectMemberCacheUnique)
                {
                    hasConversionExit = ((IInfoObjectMemberCacheUnique)characteristicInternal).hasConversionExit();
                }
                if (!isText)
                {
                    if (!warmedUpKeys.contains(characteristic))
                    {
                        // Sibling headers' cells are included in the warm-up only when this header
                        // has a fallback presentation.
                        if (this.cacheWarmUp(dataGridHeader, selection, readPresentation, fallBackPresentation != null))
                        {
                            warmedUpKeys.add(characteristic);
                        }
                    }
                }
                else if (!warmedUpTexts.contains(characteristic))
                {
                    if (this.cacheWarmUp(dataGridHeader, selection, readPresentation, fallBackPresentation != null))
                    {
                        warmedUpTexts.add(characteristic);
                    }
                }
                // The fallback presentation is warmed into the same per-characteristic sets. If
                // the main warm-up already marked that kind (key or text), the fallback is not
                // read ahead.
                if (fallBackPresentation != null)
                {
                    if (!fallBackPresentation.isTextPresentation())
                    {
                        if (!warmedUpKeys.contains(characteristic) && this.cacheWarmUp(dataGridHeader, selection, fallBackPresentation, true))
                        {
                            warmedUpKeys.add(characteristic);
                        }
                    }
                    else if (!warmedUpTexts.contains(characteristic) && this.cacheWarmUp(dataGridHeader, selection, fallBackPresentation, true))
                    {
                        warmedUpTexts.add(characteristic);
                    }
                }
                // Holds values that already failed a key lookup under this header. A repeated
                // value skips the cache and getMember calls but still goes through the fallback
                // and creation steps.
                HashSet unresolvedValues = new HashSet();
                Iterator cellsIterator = dataGridHeader.getCells().iterator();
                while (cellsIterator.hasNext())
                {
                    IDataGridCell dataGridCell = (IDataGridCell)cellsIterator.next();
                    if (dataGridCell == null)
                    {
                        continue;
                    }
                    // Cells that already have a member are left as they are, but every non-null
                    // cell ends this pass with setSkipped(false).
                    if (dataGridCell.getCharacteristicMember() == null)
                    {
                        dataGridCell.setSkipped(false);
                        // Null means the header's empty-input rules say to skip the cell. "#" or
                        // the empty string means an empty input that is to be resolved.
                        string verifiedCellInputValue = this.getVerifiedCellInputValue(dataGridCell, dataGridHeader, presentation, doClientActions);
                        if (verifiedCellInputValue == null)
                        {
                            continue;
                        }
                        try
                        {
                            bool lookUp = true;
                            // lookUp is cleared for non-text, non-unique headers of a compound
                            // characteristic when the value has no '/', for example "A" under
                            // DISPLAY_KEY_NOT_COMPOUND. Such cells get neither the main lookup nor
                            // member creation here and are left for the batch and line passes.
                            if (!isText && !isUnique && isCompound && !this.checkIfCompounded(verifiedCellInputValue))
                            {
                                lookUp = false;
                            }
                            IQvCharacteristicMember characteristicMember = null;
                            if (verifiedCellInputValue.Length > 0 && lookUp)
                            {
                                if (!isText)
                                {
                                    if (!unresolvedValues.contains(verifiedCellInputValue))
                                    {
                                        if (characteristicInternal is IInfoObjectMemberCacheUnique)
                                        {
                                            IInfoObjectMemberCacheUnique cacheUnique = (IInfoObjectMemberCacheUnique)characteristicInternal;
                                            IInfoObjectMember cachedMember;
                                            // With a conversion exit, the cache is asked with an
                                            // extra '0' argument. If that misses and the
                                            // characteristic cannot create members, the value is
                                            // retried with leading '0' characters removed, so
                                            // "00042" becomes "42".
                                            if (!hasConversionExit)
                                            {
                                                cachedMember = cacheUnique.getCachedMember(verifiedCellInputValue, readPresentation, true);
                                            }
                                            else
                                            {
                                                cachedMember = cacheUnique.getCachedMember(verifiedCellInputValue, readPresentation, true, '0');
                                            }
                                            if (cachedMember == null && hasConversionExit && !supportsCreatingMembers)
                                            {
                                                cachedMember = cacheUnique.getCachedMember(this.removeLeadingChars(verifiedCellInputValue, '0'), readPresentation, true);
                                            }
                                            if (cachedMember != null)
                                            {
                                                // A cache hit that is not a characteristic member is
                                                // only taken as a sign that the value exists; the
                                                // member is then fetched through getMember with the
                                                // same value and presentation.
                                                if (cachedMember is IQvCharacteristicMember)
                                                {
                                                    characteristicMember = (IQvCharacteristicMember)cachedMember;
                                                }
                                                else
                                                {
                                                    characteristicMember = characteristic.getMember(verifiedCellInputValue, readPresentation);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            characteristicMember = characteristic.getMember(verifiedCellInputValue, readPresentation);
                                        }
                                        // Recording the miss stops other cells of this header that
                                        // hold the same value from repeating the lookup.
                                        if (characteristicMember == null)
                                        {
                                            unresolvedValues.add(verifiedCellInputValue);
                                        }
                                    }
                                }
                                else if (verifiedCellInputValue != "#" && characteristicInternal != null)
                                {
                                    IInfoObjectMember cachedMember;
                                    if (characteristicInternal is IInfoObjectMemberCacheUnique)
                                    {
                                        cachedMember = ((IInfoObjectMemberCacheUnique)characteristicInternal).getCachedMember(verifiedCellInputValue, readPresentation, true);
                                    }
                                    else
                                    {
                                        cachedMember = characteristicInternal.getCachedMember(verifiedCellInputValue, readPresentation);
                                    }
                                    if (cachedMember is IQvCharacteristicMember)
                                    {
                                        characteristicMember = (IQvCharacteristicMember)cachedMember;
                                    }
                                }
                            }
                            // The fallback lookup needs the internal view and a non-empty value. A
                            // text fallback skips "#", and a key fallback on a compound
                            // characteristic only takes values that contain '/'.
                            if (characteristicMember == null && fallBackPresentation != null && characteristicInternal != null && verifiedCellInputValue.Length > 0)
                            {
                                if (!isFallbackText || verifiedCellInputValue != "#")
                                {
                                    if (isFallbackText || !isCompound || this.checkIfCompounded(verifiedCellInputValue))
                                    {
                                        IInfoObjectMember fallbackMember;
                                        if (characteristic is IInfoObjectMemberCacheUnique)
                                        {
                                            fallbackMember = ((IInfoObjectMemberCacheUnique)characteristicInternal).getCachedMember(verifiedCellInputValue, fallBackPresentation, true);
                                        }
                                        else
                                        {
                                            fallbackMember = characteristicInternal.getCachedMember(verifiedCellInputValue, fallBackPresentation);
                                        }
                                        if (fallbackMember is IQvCharacteristicMember)
                                        {
                                            characteristicMember = (IQvCharacteristicMember)fallbackMember;
                                        }
                                    }
                                }
                            }
                            // A member is created only for a unique, non-text presentation, a
                            // value that passed the lookUp test, and a characteristic that
                            // supports creating members. The literal is always set in DISPLAY_KEY.
                            if (characteristicMember == null && isUnique && lookUp && supportsCreatingMembers && verifiedCellInputValue.Length > 0 && !isText)
                            {
                                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                                literalMember.setValue(Presentation.DISPLAY_KEY, verifiedCellInputValue);
                                characteristicMember = (IQvCharacteristicMember)literalMember;
                            }
                            if (characteristicMember != null)
                            {
                                dataGridCell.setCharacteristicMember(characteristicMember);
                                // Literal members and members of non-compound characteristics
                                // update siblings at once. Other members of compound
                                // characteristics are only marked with setDelayUpdateSiblings, and
                                // the line pass later calls updateSiblings for them.
                                if (!isCompound || characteristicMember is ILiteralMember)
                                {
                                    dataGridCell.updateSiblings(true);
                                }
                                else
                                {
                                    dataGridCell.setDelayUpdateSiblings(true);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // A failing lookup only clears the result, and the loop moves on to
                            // the next cell. No processing status is set here, unlike in the line
                            // pass.
                            resolved = false;
                        }
                    }
                    dataGridCell.setSkipped(false);
                }
            }
            // The batch pass for not-compounded values runs only when the grid has at least three
            // lines; smaller grids leave such cells to the per-line reads.
            if (this.grid.getLines().size() >= 3)
            {
                iterator = headers.iterator();
                while (iterator.hasNext())
                {
                    IDataGridHeader dataGridHeader = (IDataGridHeader)iterator.next();
                    if (dataGridHeader == null || !dataGridHeader.isCharacteristicHeader())
                    {
                        continue;
                    }
                    IQvCharacteristic characteristic = dataGridHeader.getCharacteristic();
                    if (characteristic == null || characteristic.isStructure() || !characteristic.isCompound())
                    {
                        continue;
                    }
                    // Only compound characteristics whose header presentation is mixed,
                    // not-compounded or text reach this point. The mixed form is read as
                    // DISPLAY_KEY_NOT_COMPOUND.
                    Presentation notCompoundedPresentation = this.checkForNonUniquePresentation(dataGridHeader.getPresentation());
                    if (notCompoundedPresentation == null)
                    {
                        continue;
                    }
                    // A text presentation is replaced by DISPLAY_KEY_NOT_COMPOUND only when the
                    // header has a key fallback presentation and the characteristic supports that
                    // literal presentation; otherwise the header is skipped.
                    if (notCompoundedPresentation.isTextPresentation())
                    {
                        if (dataGridHeader.isFallbackPresentation())
                        {
                            notCompoundedPresentation = dataGridHeader.getFallBackPresentation();
                            if (notCompoundedPresentation == null || !notCompoundedPresentation.isKeyPresentation() || !characteristic.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations().contains(Presentation.DISPLAY_KEY_NOT_COMPOUND))
                            {
                                notCompoundedPresentation = null;
                            }
                            else
                            {
                                notCompoundedPresentation = Presentation.DISPLAY_KEY_NOT_COMPOUND;
                            }
                        }
                        else
                        {
                            notCompoundedPresentation = null;
                        }
                    }
                    if (notCompoundedPresentation == null)
                    {
                        continue;
                    }
                    // Maps each distinct input value to the member found for it. Every entry is
                    // null until readUncompoundedUnique fills it.
                    HashMap uncompoundedMembers = new HashMap();
                    Iterator cellsIterator = dataGridHeader.getCells().iterator();
                    while (cellsIterator.hasNext())
                    {
                        IDataGridCell dataGridCell = (IDataGridCell)cellsIterator.next();
                        if (dataGridCell == null || dataGridCell.getCharacteristicMember() != null)
                        {
                            continue;
                        }
                        dataGridCell.setSkipped(false);
                        // The value is checked against the not-compounded presentation, so an
                        // empty cell becomes "#" only when that presentation reports both key and
                        // display.
                        string verifiedCellInputValue = this.getVerifiedCellInputValue(dataGridCell, dataGridHeader, notCompoundedPresentation, doClientActions);
                        if (verifiedCellInputValue == null)
                        {
                            continue;
                        }
                        // Values are batched only when they pass checkIfNotCompounded, unless the
                        // grid ignores the compound limiter. For example, "A" and "/A/B" are
                        // batched, but "A/B" is not.
                        if (ignoreCompoundLimiter || this.checkIfNotCompounded(verifiedCellInputValue))
                        {
                            if (!uncompoundedMembers.containsKey(verifiedCellInputValue))
                            {
                                uncompoundedMembers.put(verifiedCellInputValue, null);
                            }
                        }
                    }
                    // The batch result is used only when the read succeeds as a whole. If two
                    // members carry the same value the read fails, and every cell in this batch
                    // stays unresolved here.
                    if (this.readUncompoundedUnique(characteristic, notCompoundedPresentation, uncompoundedMembers))
                    {
                        cellsIterator = dataGridHeader.getCells().iterator();
                        while (cellsIterator.hasNext())
                        {
                            IDataGridCell dataGridCell = (IDataGridCell)cellsIterator.next();
                            if (dataGridCell == null || dataGridCell.getCharacteristicMember() != null)
                            {
                                continue;
                            }
                            // The value is worked out again with the same rules, so it matches the
                            // map key built above.
                            string verifiedCellInputValue = this.getVerifiedCellInputValue(dataGridCell, dataGridHeader, notCompoundedPresentation, doClientActions);
                            if (verifiedCellInputValue == null)
                            {
                                continue;
                            }
                            if (uncompoundedMembers.containsKey(verifiedCellInputValue))
                            {
                                // Values that the read did not return keep a null entry. A null
                                // fails the type test, which leaves the cell for the line pass.
                                IInfoObjectMember infoObjectMember = (IInfoObjectMember)uncompoundedMembers.get(verifiedCellInputValue);
                                if (infoObjectMember is IQvCharacteristicMember)
                                {
                                    dataGridCell.setCharacteristicMember((IQvCharacteristicMember)infoObjectMember);
                                    dataGridCell.updateSiblings(true);
                                }
                            }
                        }
                    }
                }
            }
            // Line pass: each line's cells are walked in column order, and the cell index is used
            // to find the header, so a line's cell list must line up with the grid's headers.
            Iterator linesIterator = this.grid.getLines().iterator();
            while (linesIterator.hasNext())
            {
                IDataGridLine dataGridLine = (IDataGridLine)linesIterator.next();
                if (dataGridLine.getCells() == null)
                {
                    continue;
                }
                if (dataGridLine.getCells().size() == 0)
                {
                    continue;
                }
                // Holds the first resolved non-literal member per characteristic in this line;
                // only that member is added to the line selection.
                HashMap selectedMembers = new HashMap();
                ISelection lineSelection = null;
                if (considerMemberDependencies)
                {
                    // Each line gets a new selection filled from the base selection. Members added
                    // below go into this line's selection only. If that selection is not
                    // changeable or not a cartesian product, the whole pass ends with
                    // NLG_SelectionContextFailed, and members already set stay on their cells.
                    lineSelection = this.grid.getQueryView().createSelection();
                    if (selection != null)
                    {
                        lineSelection.copyContent(selection);
                    }
                    if (!lineSelection.isChangeable() || !lineSelection.isCartesianProduct())
                    {
                        ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_SelectionContextFailed, true);
                        return false;
                    }
                }
                for (int index = 0; index < dataGridLine.getCells().size(); index++)
                {
                    IDataGridCell dataGridCell = (IDataGridCell)dataGridLine.getCells().get(index);
                    if (dataGridCell == null)
                    {
                        continue;
                    }
                    // Unlike the basic pass, the header is taken from the cell's position in the
                    // line, not from the cell itself.
                    IDataGridHeader header = ((IDataGrid)this.grid).getHeader(index);
                    if (header == null || !header.isCharacteristicHeader())
                    {
                        continue;
                    }
                    IQvCharacteristic characteristic = header.getCharacteristic();
                    if (characteristic == null || characteristic.isStructure())
                    {
                        continue;
                    }
                    IQvCharacteristicInternal characteristicInternal = null;
                    if (characteristic is IQvCharacteristicInternal)
                    {
                        characteristicInternal = (IQvCharacteristicInternal)characteristic;
                    }
                    bool supportsCreatingMembers = characteristic.supportsCreatingMembers();
                    bool isCompound = characteristic.isCompound();
                    Presentation presentation = header.getPresentation();
                    // Only headers with a non-unique presentation take part in the lookups below.
                    // isText comes from the header's own presentation, while the reads use the
                    // non-unique form.
                    Presentation nonUniquePresentation = this.checkForNonUniquePresentation(presentation);
                    bool isText = false;
                    if (presentation != null)
                    {
                        isText = header.getPresentation().isTextPresentation();
                    }
                    Presentation fallBackPresentation = null;
                    // For a text presentation, a key fallback becomes DISPLAY_KEY_NOT_COMPOUND
                    // when the characteristic supports that literal presentation; otherwise no
                    // fallback is used in this pass.
                    if (nonUniquePresentation != null && header.isFallbackPresentation() && nonUniquePresentation.isTextPresentation())
                    {
                        fallBackPresentation = header.getFallBackPresentation();
                        if (fallBackPresentation == null || !fallBackPresentation.isKeyPresentation() || !characteristic.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations().contains(Presentation.DISPLAY_KEY_NOT_COMPOUND))
                        {
                            fallBackPresentation = null;
                        }
                        else
                        {
                            fallBackPresentation = Presentation.DISPLAY_KEY_NOT_COMPOUND;
                        }
                    }
                    // Text caches that the column pass did not warm are warmed here, once per
                    // characteristic and for this header only.
                    if (nonUniquePresentation != null && isText && !warmedUpTexts.contains(characteristic) && this.cacheWarmUp(header, selection, nonUniquePresentation, false))
                    {
                        warmedUpTexts.add(characteristic);
                    }
                    try
                    {
                        if (dataGridCell.getCharacteristicMember() == null)
                        {
                            // Non-text presentations are read in their not-compounded form and
                            // text presentations as they are. The read is skipped when the
                            // characteristic does not list that literal presentation as supported.
                            if (nonUniquePresentation != null && (isCompound || isText))
                            {
                                Presentation literalPresentation = nonUniquePresentation;
                                if (!isText)
                                {
                                    literalPresentation = this.convertNotCompoundedPresentation(characteristic, nonUniquePresentation);
                                }
                                if (characteristic.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations().contains(literalPresentation))
                                {
                                    string verifiedCellInputValue = this.getVerifiedCellInputValue(dataGridCell, header, nonUniquePresentation, doClientActions);
                                    if (verifiedCellInputValue == null)
                                    {
                                        continue;
                                    }
                                    List members = null;
                                    // Values that contain '/' and do not start with one are not
                                    // read here unless the limiter is ignored. They can still be
                                    // created below.
                                    if (ignoreCompoundLimiter || this.checkIfNotCompounded(verifiedCellInputValue))
                                    {
                                        bool readFromCache = false;
                                        // A text presentation on a characteristic with the unique
                                        // member cache is answered from that cache alone. Even on
                                        // a cache miss, no selection-based read is made.
                                        if (literalPresentation.isTextPresentation() && characteristicInternal != null && characteristic is IInfoObjectMemberCacheUnique)
                                        {
                                            readFromCache = true;
                                            IInfoObjectMember cachedMember = ((IInfoObjectMemberCacheUnique)characteristicInternal).getCachedMember(verifiedCellInputValue, literalPresentation, true);
                                            if (cachedMember != null)
                                            {
                                                members = new ArrayList(1);
                                                members.add(cachedMember);
                                            }
                                        }
                                        if (!readFromCache)
                                        {
                                            if (members == null || members.size() == 0)
                                            {
                                                IComponentList componentList = characteristic.createSelectionComponentList();
                                                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                                                literalMember.setValue(literalPresentation, verifiedCellInputValue);
                                                componentList.addMember(literalMember);
                                                // With dependencies, the read is restricted by the
                                                // line selection, which already holds members
                                                // resolved in earlier columns of this line. Only a
                                                // single returned member is accepted below.
                                                if (considerMemberDependencies)
                                                {
                                                    members = ((IInfoObjectMemberAccessor)characteristic).getMembers(lineSelection, (IComponent)componentList, 2);
                                                }
                                                else
                                                {
                                                    members = ((IInfoObjectMemberAccessor)characteristic).getMembers((IComponent)componentList, 2);
                                                }
                                            }
                                        }
                                        // The fallback follows the same pattern, from cache for a
                                        // text fallback on a cache-unique characteristic and by
                                        // read otherwise. It runs only after the main attempt
                                        // found nothing.
                                        if (fallBackPresentation != null && (members == null || members.size() == 0))
                                        {
                                            bool fallbackFromCache = false;
                                            if (fallBackPresentation.isTextPresentation() && characteristicInternal != null && characteristic is IInfoObjectMemberCacheUnique)
                                            {
                                                fallbackFromCache = true;
                                                IInfoObjectMember fallbackMember = ((IInfoObjectMemberCacheUnique)characteristicInternal).getCachedMember(verifiedCellInputValue, fallBackPresentation, true);
                                                if (fallbackMember != null)
                                                {
                                                    members = new ArrayList(1);
                                                    members.add(fallbackMember);
                                                }
                                            }
                                            if (!fallbackFromCache && (members == null || members.size() == 0))
                                            {
                                                IComponentList fallbackComponentList = characteristic.createSelectionComponentList();
                                                ILiteralMember fallbackLiteralMember = characteristic.createPresentationLiteralMember();
                                                fallbackLiteralMember.setValue(fallBackPresentation, verifiedCellInputValue);
                                                fallbackComponentList.addMember(fallbackLiteralMember);
                                                if (considerMemberDependencies)
                                                {
                                                    members = ((IInfoObjectMemberAccessor)characteristic).getMembers(lineSelection, (IComponent)fallbackComponentList, 2);
                                                }
                                                else
                                                {
                                                    members = ((IInfoObjectMemberAccessor)characteristic).getMembers((IComponent)fallbackComponentList, 2);
                                                }
                                            }
                                        }
                                    }
                                    // Exactly one member resolves the cell; two or more members
                                    // leave it unresolved.
                                    if (members != null && members.size() == 1)
                                    {
                                        dataGridCell.setCharacteristicMember((IQvCharacteristicMember)members.get(0));
                                        dataGridCell.updateSiblings(true);
                                    }
                                    else if ((members == null || members.size() == 0) && supportsCreatingMembers && verifiedCellInputValue.Length > 0 && !nonUniquePresentation.isTextPresentation() && isCompound && this.checkIfCompounded(verifiedCellInputValue))
                                    {
                                        ILiteralMember newMember = characteristic.createPresentationLiteralMember();
                                        newMember.setValue(Presentation.DISPLAY_KEY, verifiedCellInputValue);
                                        IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)newMember;
                                        dataGridCell.setCharacteristicMember(characteristicMember);
                                        dataGridCell.updateSiblings(true);
                                    }
                                }
                            }
                        }
                        else if (dataGridCell.isDelayUpdateSiblings())
                        {
                            dataGridCell.updateSiblings(true);
                        }
                        // With dependencies, the first non-literal member of each characteristic
                        // in this line narrows the line selection, unless the cartesian product
                        // already has a component for that characteristic. Literal members never
                        // narrow it.
                        if (considerMemberDependencies && lineSelection != null && dataGridCell.getCharacteristicMember() != null && !(dataGridCell.getCharacteristicMember() is ILiteralMember) && !selectedMembers.containsKey(characteristic))
                        {
                            selectedMembers.put(characteristic, dataGridCell.getCharacteristicMember());
                            ICartesianProduct cartesianProduct = lineSelection.getCartesianProduct();
                            if (!((List)cartesianProduct.getComponents()).contains(characteristic))
                            {
                                IComponentList memberComponentList = characteristic.createSelectionComponentList();
                                memberComponentList.addMember(dataGridCell.getCharacteristicMember());
                                cartesianProduct.getComponents().add(memberComponentList);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveFailed, true);
                        // A failure sets NLG_ResolveFailed and clears the result, but the loop
                        // carries on with the next cell.
                        resolved = false;
                    }
                }
            }
            return resolved;
        }

        /// <summary>
        /// Reads ahead the distinct, non-empty input values of the header's unresolved cells, or of
        /// all its siblings when includeSiblings is set, in the fully compounded form of the given
        /// presentation. Returns false only when no read could be made: a non-characteristic or
        /// structure header, no presentation, or an unsupported read presentation. True is returned
        /// even when no values were found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool cacheWarmUp(IDataGridHeader header, ISelection selection, Presentation presentation, bool includeSiblings)
        {
            if (header == null || !header.isCharacteristicHeader())
            {
                return false;
            }
            IQvCharacteristic characteristic = header.getCharacteristic();
            if (characteristic == null || characteristic.isStructure())
            {
                return false;
            }
            if (presentation == null)
            {
                return false;
            }
            Presentation readPresentation = this.convertFullCompoundedPresentation(characteristic, presentation);
            if (!characteristic.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations().contains(readPresentation))
            {
                return false;
            }
            // A header that takes the initial value as a client default forces a read even with no
            // values, and asks cacheWarmUpReadAhead to include the "#" member.
            bool initialAsDefaultByClient = header.isInitialAsDefault_ByClient();
            HashSet cellValues = new HashSet();
            ArrayList headersToRead;
            if (!includeSiblings)
            {
                headersToRead = new ArrayList();
                headersToRead.add(header);
            }
            else
            {
                // getSiblings is used as returned, so the header's own cells are read only if the
                // header is in that list.
                headersToRead = header.getSiblings();
            }
            if (headersToRead != null && headersToRead.size() > 0)
            {
                Iterator headersIterator = headersToRead.iterator();
                while (headersIterator.hasNext())
                {
                    IDataGridHeader siblingHeader = (IDataGridHeader)headersIterator.next();
                    if (siblingHeader == null || !siblingHeader.isCharacteristicHeader())
                    {
                        continue;
                    }
                    // Sibling headers are filtered only by having a presentation. Their own
                    // trimming flag applies to their cells, but every value is read in the calling
                    // header's presentation.
                    if (siblingHeader.getPresentation() == null)
                    {
                        continue;
                    }
                    ArrayList cells = siblingHeader.getCells();
                    bool memberTrim = siblingHeader.isMemberTrim();
                    Iterator cellsIterator = cells.iterator();
                    while (cellsIterator.hasNext())
                    {
                        IDataGridCell cell = (IDataGridCell)cellsIterator.next();
                        if (cell != null && cell.getCharacteristicMember() == null)
                        {
                            string value = cell.getInputValue();
                            if (value != null)
                            {
                                if (memberTrim)
                                {
                                    value = java.lang.String.instancehelper_trim(value);
                                }
                                // Values that are empty after trimming are left out, and the
                                // HashSet keeps each value once however many cells hold it.
                                if (value.Length == 0)
                                {
                                    continue;
                                }
                                if (!cellValues.contains(value))
                                {
                                    cellValues.add(value);
                                }
                            }
                        }
                    }
                }
            }
            // Nothing to read and no empty default to resolve: true is still returned, so the
            // caller records this characteristic as warmed.
            if (!initialAsDefaultByClient && cellValues.size() == 0)
            {
                return true;
            }
            this.cacheWarmUpReadAhead(characteristic, selection, cellValues, readPresentation, initialAsDefaultByClient);
            return true;
        }

        /// <summary>
        /// Maps null to DISPLAY_KEY, keeps text and all other presentations, and returns null for
        /// the mixed presentation and the two not-compounded ones. Callers treat a null result as a
        /// non-unique presentation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Presentation checkForUniquePresentation(Presentation presentation)
        {
            if (presentation == null)
            {
                return Presentation.DISPLAY_KEY;
            }
            if (presentation.isTextPresentation())
            {
                return presentation;
            }
            if (presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
            {
                return null;
            }
            if (presentation == Presentation.DISPLAY_KEY_NOT_COMPOUND)
            {
                return null;
            }
            if (presentation == Presentation.KEY_NOT_COMPOUND)
            {
                return null;
            }
            return presentation;
        }

        /// <summary>
        /// Treats null as compounded. A value that starts with '/' and has more than two slashes,
        /// such as "/A/B/C", returns true early. Every other value containing '/' is caught by the
        /// Contains test, so "A/B" and "/A" are also true, and only slash-free values such as "A"
        /// return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkIfCompounded(string value)
        {
            if (value == null)
            {
                return true;
            }
            if (value.StartsWith("/", StringComparison.Ordinal))
            {
                if (value.Length - value.Replace("/", "").Length > 2)
                {
                    return true;
                }
            }
            if (value.Contains("/"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the mixed and not-compounded presentations to their fully compounded counterparts:
        /// DISPLAY_KEY_MIXED_COMPOUNDMENT and DISPLAY_KEY_NOT_COMPOUND become DISPLAY_KEY, and
        /// KEY_NOT_COMPOUND becomes KEY. Null also becomes DISPLAY_KEY. Any other presentation,
        /// text ones included, comes back unchanged, so the result is never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Presentation convertFullCompoundedPresentation(IQvCharacteristic characteristic, Presentation customPresentation)
        {
            if (customPresentation == null)
            {
                return Presentation.DISPLAY_KEY;
            }
            if (customPresentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
            {
                return Presentation.DISPLAY_KEY;
            }
            if (customPresentation == Presentation.DISPLAY_KEY_NOT_COMPOUND)
            {
                return Presentation.DISPLAY_KEY;
            }
            if (customPresentation == Presentation.KEY_NOT_COMPOUND)
            {
                return Presentation.KEY;
            }
            return customPresentation;
        }

        /// <summary>
        /// Returns a not-compounded counterpart for compound characteristics only. DISPLAY_KEY, the
        /// mixed form and DISPLAY_KEY_NOT_COMPOUND all give DISPLAY_KEY_NOT_COMPOUND, and KEY gives
        /// KEY_NOT_COMPOUND. Non-compound characteristics and every other presentation, including
        /// KEY_NOT_COMPOUND itself and text ones, give null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Presentation convertNotCompoundedPresentation(IQvCharacteristic characteristic, Presentation customPresentation)
        {
            if (!characteristic.isCompound())
            {
                return null;
            }
            if (customPresentation == Presentation.DISPLAY_KEY)
            {
                return Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            if (customPresentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
            {
                return Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            if (customPresentation == Presentation.DISPLAY_KEY_NOT_COMPOUND)
            {
                return Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            if (customPresentation == Presentation.KEY)
            {
                return Presentation.KEY_NOT_COMPOUND;
            }
            return null;
        }

        /// <summary>
        /// Exposes the grid given to the constructor; the advanced pass uses it to look up
        /// structure names.
        /// </summary>
        public virtual IMemberGrid getGrid()
        {
            return this.grid;
        }

        /// <summary>
        /// Turns a cell's input into the value to look up, or returns null when the cell should be
        /// skipped. Input is trimmed if the header asks for it, and non-empty input is returned as
        /// is. Empty input is skipped when the header ignores or derives empties, when it takes the
        /// initial value as default but not by client or doClientActions is off, or when it neither
        /// uses that default nor fills unassigned cells. Otherwise it becomes "#" under a
        /// presentation that reports both key and display, and the empty string under any other;
        /// the presentation argument serves only this choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getVerifiedCellInputValue(IDataGridCell cell, IDataGridHeader header, Presentation fallBackPresentation, bool doClientActions)
        {
            string inputValue = cell.getInputValue();
            if (inputValue != null && header.isMemberTrim())
            {
                inputValue = java.lang.String.instancehelper_trim(inputValue);
            }
            if (inputValue == null || inputValue.Length == 0)
            {
                if (header.isIgnoreEmpty())
                {
                    return null;
                }
                if (header.isDeriveEmpty())
                {
                    return null;
                }
                if (header.isInitialAsDefault())
                {
                    if (!header.isInitialAsDefault_ByClient())
                    {
                        return null;
                    }
                    if (!doClientActions)
                    {
                        return null;
                    }
                }
                else if (!header.isFillUnassignedEmpty())
                {
                    return null;
                }
                if (fallBackPresentation.isKeyPresentation() && fallBackPresentation.isDisplayPresentation())
                {
                    inputValue = "#";
                }
                if (inputValue == null)
                {
                    inputValue = "";
                }
            }
            return inputValue;
        }

        /// <summary>
        /// Removes repeated leading occurrences of the character but always keeps at least one
        /// character: "00042" gives "42" and "000" gives "0". Null and one-character strings come
        /// back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string removeLeadingChars(string text, char leadingChar)
        {
            if (text == null || text.Length <= 1)
            {
                return text;
            }
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(text);
            while (stringBuffer.length() > 1 && stringBuffer.charAt(0) == leadingChar)
            {
                stringBuffer.deleteCharAt(0);
            }
            return stringBuffer.ToString();
        }

        /// <summary>
        /// The mixed presentation becomes DISPLAY_KEY_NOT_COMPOUND, and the two not-compounded
        /// presentations and all text presentations are returned as they are. Everything else, null
        /// included, gives null, which callers read as a unique key presentation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Presentation checkForNonUniquePresentation(Presentation presentation)
        {
            if (presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
            {
                return Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            if (presentation == Presentation.DISPLAY_KEY_NOT_COMPOUND)
            {
                return presentation;
            }
            if (presentation == Presentation.KEY_NOT_COMPOUND)
            {
                return presentation;
            }
            if (presentation != null && presentation.isTextPresentation())
            {
                return presentation;
            }
            return null;
        }

        /// <summary>
        /// Counts null and any value without '/' as not compounded, plus values that start with '/'
        /// and have fewer than three slashes, such as "/A" or "/A/B". "A/B" and "/A/B/C" count as
        /// compounded. Leading-slash values with one or two slashes therefore pass both this test
        /// and checkIfCompounded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkIfNotCompounded(string value)
        {
            if (value == null)
            {
                return true;
            }
            if (value.StartsWith("/", StringComparison.Ordinal))
            {
                if (value.Length - value.Replace("/", "").Length < 3)
                {
                    return true;
                }
            }
            if (!value.Contains("/"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Batch-reads all map keys as literals in the given presentation, then fills the map with
        /// the member whose value in that presentation equals each key. Returns false when the map
        /// is empty, the read gives nothing or more members than keys, or two members carry the
        /// same value. On false the map may be partly filled, and the caller then ignores it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool readUncompoundedUnique(IQvCharacteristic characteristic, Presentation customPresentation, HashMap uncompoundedMembers)
        {
            IComponentList componentList = characteristic.createSelectionComponentList();
            Iterator iterator = uncompoundedMembers.keySet().iterator();
            while (iterator.hasNext())
            {
                string key = (string)iterator.next();
                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                literalMember.setValue(customPresentation, key);
                componentList.addMember(literalMember);
            }
            // The read is given twice the key count, for example 4 for two keys, and a result
            // larger than the key count is rejected below.
            int count = ((List)componentList).size();
            List members = null;
            if (count > 0)
            {
                members = ((IInfoObjectMemberAccessor)characteristic).getMembers((IComponent)componentList, count * 2);
            }
            if (members == null || members.size() < 1 || members.size() > count)
            {
                return false;
            }
            Iterator membersIterator = members.iterator();
            while (membersIterator.hasNext())
            {
                IInfoObjectMember infoObjectMember = (IInfoObjectMember)membersIterator.next();
                if (infoObjectMember != null)
                {
                    // Members are matched back to keys by their value in the same presentation; a
                    // member whose value is not a key is ignored.
                    string value = infoObjectMember.getValue(customPresentation);
                    if (value != null && uncompoundedMembers.containsKey(value))
                    {
                        if (uncompoundedMembers.get(value) == null)
                        {
                            uncompoundedMembers.put(value, infoObjectMember);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one literal list from the values and hands it to
        /// ComponentMembersReader.readAheadMembers, restricted by the selection when one is given.
        /// Non-text reads take every value for non-compound characteristics but only values
        /// containing '/' for compound ones. Text reads take every value except "#".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cacheWarmUpReadAhead(IQvCharacteristic characteristic, ISelection selection, HashSet cellValues, Presentation customPresentation, bool resolveEmpty)
        {
            IComponentList componentList = characteristic.createSelectionComponentList();
            bool isText = customPresentation.isTextPresentation();
            bool isCompound = characteristic.isCompound();
            // emptyIncluded starts true unless resolveEmpty is set, so the extra "#" member below
            // is added only for headers that resolve empty cells by client default.
            bool emptyIncluded;
            if (resolveEmpty)
            {
                emptyIncluded = false;
            }
            else
            {
                emptyIncluded = true;
            }
            Iterator iterator = cellValues.iterator();
            while (iterator.hasNext())
            {
                string cellValue = (string)iterator.next();
                if (cellValue == null)
                {
                    continue;
                }
                if (cellValue.Length == 0)
                {
                    continue;
                }
                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                if (!isText)
                {
                    if (isCompound && this.checkIfCompounded(cellValue))
                    {
                        literalMember.setValue(customPresentation, cellValue);
                        componentList.addMember(literalMember);
                        // A "#" among the added values counts as the empty member already being
                        // part of the read.
                        if (!emptyIncluded && cellValue.Equals("#"))
                        {
                            emptyIncluded = true;
                        }
                    }
                    else if (!isCompound)
                    {
                        literalMember.setValue(customPresentation, cellValue);
                        componentList.addMember(literalMember);
                        if (!emptyIncluded && cellValue.Equals("#"))
                        {
                            emptyIncluded = true;
                        }
                    }
                }
                else if (cellValue != "#")
                {
                    literalMember.setValue(customPresentation, cellValue);
                    componentList.addMember(literalMember);
                }
            }
            // For non-text reads, a "#" member is added once when no cell value is "#". It uses
            // DISPLAY_KEY for non-compound characteristics and DISPLAY_KEY_NOT_COMPOUND for
            // compound ones, since a "#" input would fail the '/' test above.
            if (!emptyIncluded && !isText)
            {
                if (!isCompound)
                {
                    if (!cellValues.contains("#"))
                    {
                        ILiteralMember emptyMember = characteristic.createPresentationLiteralMember();
                        emptyMember.setValue(Presentation.DISPLAY_KEY, "#");
                        componentList.addMember(emptyMember);
                    }
                }
                else if (!cellValues.contains("#"))
                {
                    ILiteralMember emptyMember = characteristic.createPresentationLiteralMember();
                    emptyMember.setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, "#");
                    componentList.addMember(emptyMember);
                }
            }
            // Nothing is read when the list is empty. Otherwise message collecting on the
            // application's message manager is switched off just before the read and switched on
            // again after it returns.
            if (((List)componentList).size() > 0)
            {
                ((IMessageProducer)characteristic.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
                ComponentMembersReader.readAheadMembers(selection, (List)null, componentList, (IInfoObject)characteristic, 35);
                ((IMessageProducer)characteristic.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
            }
        }

        /// <summary>
        /// Public entry point. Returns the chosen resolver's result, or false when the grid is
        /// missing, its validation state is below NotResolved, it has no content, or the resolve
        /// mode is not one of the four handled. The last three cases also set a processing status;
        /// a null grid does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool resolveMembers(bool doClientActions)
        {
            if (this.grid == null)
            {
                return false;
            }
            // The result of validate(false) is compared by enum ordinal, so any GridState declared
            // before NotResolved counts as not ready to resolve.
            if (((IDataGrid)this.grid).validate(false).ordinal() < IDataGrid.GridState.NotResolved.ordinal())
            {
                ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveFailed, true);
                return false;
            }
            ArrayList headers = this.grid.getHeaders();
            if (this.grid.getLines() == null || headers == null || headers.size() == 0)
            {
                ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_NoContent, true);
                return false;
            }
            // New-line access mode is switched on for each distinct non-structure characteristic
            // that supports it and has it off. The set records only the characteristics switched
            // on here, so a mode that was already on stays on afterwards.
            HashSet newLineAccessCharacteristics = new HashSet();
            Iterator iterator = headers.iterator();
            while (iterator.hasNext())
            {
                IDataGridHeader dataGridHeader = (IDataGridHeader)iterator.next();
                if (dataGridHeader == null || !dataGridHeader.isCharacteristicHeader())
                {
                    continue;
                }
                IQvCharacteristic characteristic = dataGridHeader.getCharacteristic();
                if (characteristic == null || characteristic.isStructure())
                {
                    continue;
                }
                if (!newLineAccessCharacteristics.contains(characteristic) && ((IQvCharacteristicMemberPlanning)characteristic).isNewLineAccessModeSupported() && !((IQvCharacteristicMemberPlanning)characteristic).isNewLineAccessModeEnabled())
                {
                    ((IQvCharacteristicMemberPlanning)characteristic).setNewLineAccessModeEnabled(true);
                    newLineAccessCharacteristics.add(characteristic);
                }
            }
            try
            {
                // Basic skips warm-up, and BasicMemberCache warms each header first. Both advanced
                // modes run the same resolver, and the grid's isConsiderMemberDependencies flag,
                // not the mode, decides whether line selections are used.
                IMemberGrid.ResolveMode resolveMode = this.grid.getRuntimeResolveMode();
                if (resolveMode == IMemberGrid.ResolveMode.Basic)
                {
                    return this.doResolve_Basic_MemberByMember(false, doClientActions);
                }
                if (resolveMode == IMemberGrid.ResolveMode.BasicMemberCache)
                {
                    return this.doResolve_Basic_MemberByMember(true, doClientActions);
                }
                if (resolveMode == IMemberGrid.ResolveMode.AdvancedMemberByCharacteristic || resolveMode == IMemberGrid.ResolveMode.AdvancedWithDependencies)
                {
                    return this.doResolve_AdvancedMemberByCharacteristic(this.grid.isConsiderMemberDependencies(), doClientActions);
                }
                ((MemberGrid)this.grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveFailed, true);
                return false;
            }
            finally
            {
                // Runs on every exit, including exceptions thrown by the resolvers, and switches
                // the mode off again only for the characteristics switched on above.
                Iterator enabledIterator = newLineAccessCharacteristics.iterator();
                while (enabledIterator.hasNext())
                {
                    IQvCharacteristic characteristic = (IQvCharacteristic)enabledIterator.next();
                    ((IQvCharacteristicMemberPlanning)characteristic).setNewLineAccessModeEnabled(false);
                }
            }
        }
    }
}
