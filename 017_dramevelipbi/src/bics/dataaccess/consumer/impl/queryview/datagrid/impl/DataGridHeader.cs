/*
 * Models one column header of a data grid and binds that column to one of three things: a
 * characteristic shown in a presentation, an attribute of a characteristic, or a result-set axis
 * tuple standing for a data cell. Constructors and setters clear the other binding fields, then
 * recompute the per-header flags from the grid through applyDefaultProperties, and for
 * characteristics also forceCharacteristicGridProperties, before refreshing the cached id with
 * updateId. Queries such as isInputEnabled, supportsValueHelp and getValueHelpMemberAccessor
 * branch on the header kind and on whether the grid is an IMemberGrid or an INewLineGrid. For
 * data-cell headers they reach through the grid's query view into the result set. Cells and
 * messages are tied to the header by position: getHeaderIndex finds this header in the grid's
 * header list, and that index selects each line's cell and the matching messages.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
    /// <summary>
    /// The header kind is not stored in a field. Each is* predicate works it out from which of
    /// characteristic, attribute, tuple and presentation are null. That is why every setter that
    /// changes one binding field also clears the others, which keeps the kinds mutually exclusive.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridHeader"})]
    public class DataGridHeader : java.lang.Object, IDataGridHeader
    {
        // Characteristic the column is bound to. It is non-null for characteristic headers and
        // also for attribute headers, where the constructors fill it with the attribute's
        // container. It is null for data-cell headers and empty headers.
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic;
        // Presentation shown in the column. It is null for data-cell headers, for attribute
        // headers built without one, and after setAttribute. A null value stops
        // isCharacteristicHeader from matching.
        internal dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
        // Attribute shown in the column. When set, it turns a characteristic-bound header into an
        // attribute header.
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute;
        // Optional free label. It is only read by getIdentifier, where it becomes the prefix, and
        // it is never part of id.
        internal string tag;
        // Cached key set by updateId: the characteristic or attribute name, the tuple's string
        // form for data-cell headers, or empty otherwise. syncHeaderDataCellTuple matches this
        // text against fresh tuples to rebind the header.
        internal string id;
        // Raw ignore-empty switch. isIgnoreEmpty reports it only while neither fill-unassigned nor
        // derive-empty is active.
        internal bool enableIgnoreEmpty;
        // Raw fill-unassigned switch. isFillUnassignedEmpty hides it while derive-empty is active,
        // and when set it also suppresses ignore-empty.
        internal bool enableFillUnassignedEmpty;
        internal bool enableCaseInsensitiveMember;
        internal bool enableMemberTrim;
        // Input switch. applyDefaultProperties sets it back to true, and isInputEnabled treats it
        // only as a first gate before its grid and result-set checks.
        internal bool enableInput;
        // Requested fallback switch. It takes effect only together with
        // supportedFallbackPresentation, and isFallbackPresentation needs both to be true.
        internal bool enableFallbackPresentation;
        // Computed by verifyFallbackPresentation from the characteristic's presentations. It is
        // never set directly from outside.
        internal bool supportedFallbackPresentation;
        // Stored new-member flag. isNewMembersAllowed checks it again against the grid and the
        // creation support each time it is read.
        internal bool enableNewMembers;
        // Owning grid. It may be null, and most queries then return false, null, -1 or an empty
        // list.
        internal IDataGrid grid;
        // Axis tuple of a data-cell header. It is non-null only for that kind, and
        // syncHeaderDataCellTuple may swap it for an equivalent tuple after the result set
        // changes.
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple;
        // Recomputes the behaviour flags from the grid. An IMemberGrid supplies its forced values
        // for ignore-empty, fill-unassigned, case-insensitive, trim and fallback presentation,
        // while any other grid clears all of them. When a member grid disallows new members,
        // enableNewMembers keeps whatever value it had. Input is switched on at the end in both
        // branches, so calling this discards an earlier setInputEnabled(false).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 104, 176, 118, 150, 118, 118, 118, 102, 117, 172, 165, 103, 135, 103, 103, 103, 102, 231, 69, 103})]
        public virtual void applyDefaultProperties()
        {
            if (grid is IMemberGrid)
            {
                enableIgnoreEmpty = ((IMemberGrid) grid).isForceIgnoreEmpty();
                enableFillUnassignedEmpty = ((IMemberGrid) grid).isForceFillUnassignedEmpty();
                enableCaseInsensitiveMember = ((IMemberGrid) grid).isForceCaseInsensitiveMember();
                enableMemberTrim = ((IMemberGrid) grid).isForceMemberTrim();
                enableFallbackPresentation = ((IMemberGrid) grid).isForceFallbackPresentation();
                // Support for fallback depends on the current characteristic and presentation, so
                // it is recomputed together with the requested flag.
                verifyFallbackPresentation();
                if (((IMemberGrid) grid).isNewMembersAllowed())
                {
                    // The characteristic's own creation support is checked first, then the tuple's
                    // structure members, as traced in supportsCreatingNewValues.
                    enableNewMembers = supportsCreatingNewValues();
                }
            }
            else
            {
                enableIgnoreEmpty = false;
                enableFillUnassignedEmpty = false;
                enableCaseInsensitiveMember = false;
                enableMemberTrim = false;
                enableFallbackPresentation = false;
                // Called in this branch too, so supportedFallbackPresentation still matches the
                // current characteristic even though the request is off.
                verifyFallbackPresentation();
                enableNewMembers = false;
            }
            // Runs after both branches, so every header starts or restarts with input enabled.
            enableInput = true;
        }

        // Recomputes id from the binding. The order of the tests matters. A characteristic with a
        // null presentation and no attribute or tuple matches none of them, because a
        // characteristic header needs a presentation, an attribute header needs an attribute, and
        // a data-cell header needs no characteristic. That header gets the empty id.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {163, 166, 107, 113, 112, 113, 112, 113, 101, 139}
        )]
        private void updateId()
        {
            if (isCharacteristicHeader())
            {
                id = characteristic.getName();
            }
            else if (isAttributeHeader())
            {
                id = attribute.getName();
            }
            else if (isDataCellHeader())
            {
                // The tuple's string form is the key that syncHeaderDataCellTuple later compares
                // with the column-axis tuples.
                id = ((java.lang.Object) tuple).ToString();
            }
            else
            {
                id = "";
            }
        }

        // Stores the presentation. Only a characteristic header, which needs non-null
        // presentation, no attribute and no tuple, goes on to the compound check and the fallback
        // recompute. For other kinds the value is just kept and the id refreshed. It always
        // returns true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      161, 169, 167, 107, 167, 127, 6, 107, 112, 103, 101, 199, 167,
                                                      198, 134
                                                  }
        )]
        public virtual bool setPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Assigned before the kind test because isCharacteristicHeader needs a non-null
            // presentation. Passing null therefore skips the characteristic branch.
            this.presentation = presentation;
            if (isCharacteristicHeader())
            {
                attribute = null;
                // A member grid that forbids mixed compounding replaces
                // DISPLAY_KEY_MIXED_COMPOUNDMENT. A compound characteristic gets
                // DISPLAY_KEY_NOT_COMPOUND and a plain one gets DISPLAY_KEY. For example, passing
                // the mixed value for a compound characteristic stores DISPLAY_KEY_NOT_COMPOUND.
                // Other grids and other presentations pass through unchanged.
                if ((object) grid is IMemberGrid && !((IMemberGrid) grid).isAllowMixedCompounded() &&
                    (object) presentation ==
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
                {
                    if (characteristic.isCompound())
                    {
                        presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
                    }
                    else
                    {
                        presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                    }
                }
                // The parameter may have been replaced above, so the field is written again with
                // the final value.
                this.presentation = presentation;
                // The fallback support test reads the presentation, so it has to run after the
                // final value is stored.
                verifyFallbackPresentation();
            }
            // Refreshed for every kind, because the presentation change can move a header between
            // kinds, for instance null making a characteristic header stop matching.
            updateId();
            return true;
        }

        // Layers the grid's forced settings over the current flags. This applies only when the
        // grid is an IMemberGrid and the characteristic is a planning characteristic. Forced
        // ignore-empty and fill-unassigned can only switch their flags on, so values that are
        // already true stay true. New-member permission is recomputed or cleared.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {160, 139, 191, 1, 117, 199, 117, 199, 117, 210, 127, 1, 108, 101, 199}
        )]
        public virtual void forceCharacteristicGridProperties()
        {
            if (grid is IMemberGrid && characteristic is IQvCharacteristicMemberPlanning)
            {
                if (((IMemberGrid) grid).isForceIgnoreEmpty())
                {
                    enableIgnoreEmpty = true;
                }
                if (((IMemberGrid) grid).isForceFillUnassignedEmpty())
                {
                    enableFillUnassignedEmpty = true;
                }
                // Forced derive-empty is written into the characteristic object itself, not into
                // this header. isDeriveEmpty of every header holding that same object therefore
                // reports it.
                if (((IMemberGrid) grid).isForceDeriveEmpty())
                {
                    ((IQvCharacteristicMemberPlanning) characteristic).setUndeclaredMembersAllowed(true);
                }
                // When the grid allows new members, the answer comes from
                // supportsCreatingNewValues. Otherwise the flag is cleared instead of being left
                // as it was.
                if (((IMemberGrid) grid).isNewMembersAllowed() && characteristic != null)
                {
                    enableNewMembers = supportsCreatingNewValues();
                }
                else
                {
                    enableNewMembers = false;
                }
            }
        }

        // Sets supportedFallbackPresentation to true only if the characteristic's presentations
        // include at least one key presentation and at least one text presentation. For example, a
        // list holding only key presentations gives false. Because of the else-if, a presentation
        // that tests as both counts as key until a key has been found.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      163, 41, 118, 103, 101, 108, 98, 98, 121, 108, 133, 114, 98,
                                                      133, 114, 226, 55, 232, 78, 153
                                                  }
        )]
        private void verifyFallbackPresentation()
        {
            // Data-cell headers and attribute headers without a presentation cannot fall back.
            if (characteristic == null || (object) presentation == null)
            {
                supportedFallbackPresentation = false;
            }
            else
            {
                dramevel.ip.bi.@base.application.@base.IUnmodifiableList presentations = characteristic.getPresentations();
                var hasKeyPresentation = 0;
                var hasTextPresentation = 0;
                var iter = presentations.iterator();
                while (iter.hasNext())
                {
                    var p = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) iter.next();
                    // The early exit is tested at the top of the loop, so scanning stops at the
                    // next element once both kinds have been seen.
                    if (hasKeyPresentation != 0 && hasTextPresentation != 0)
                    {
                        break;
                    }
                    if (hasKeyPresentation == 0 && p.isKeyPresentation())
                    {
                        hasKeyPresentation = 1;
                    }
                    else if (hasTextPresentation == 0 && p.isTextPresentation())
                    {
                        hasTextPresentation = 1;
                    }
                }
                supportedFallbackPresentation = hasKeyPresentation != 0 && hasTextPresentation != 0;
            }
        }

        // Decides whether new values can be created. A characteristic that supports creating
        // members settles it at once. Otherwise the tuple elements are scanned in order, and the
        // first element whose member is a structure member with a data cell in the query view
        // decides the result. Later elements are not consulted, and without such an element the
        // answer is false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      163, 79, 123, 162, 171, 103, 109, 102, 112, 124, 102, 233, 58, 242
                                                      , 76
                                                  }
        )]
        private bool supportsCreatingNewValues()
        {
            if (characteristic != null && characteristic.supportsCreatingMembers())
            {
                return true;
            }
            if (tuple != null)
            {
                for (var i = 0; i < tuple.size(); i++)
                {
                    var element = tuple.getElement(i);
                    // Only structure members can be looked up as query-view data cells, so other
                    // member kinds are passed over.
                    if (element != null && element.getCharacteristicMember() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)
                    {
                        var cell = getGrid().getQueryView().getDataCell((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) element.getCharacteristicMember())
                            ;
                        if (cell != null)
                        {
                            return cell.supportsCreatingNewValues();
                        }
                    }
                }
            }
            return false;
        }

        // A data-cell header has a tuple and no characteristic. An attribute, if one is set, does
        // not affect the result.
        public virtual bool isDataCellHeader()
        {
            if (characteristic == null && tuple != null)
            {
                return true;
            }
            return false;
        }

        // Finds the query-view data cell behind a data-cell header in a new-line grid. It takes
        // the result-set cell at the intersection of the header's tuple and the grid's dummy
        // data-entry tuple. It returns null for other grids, other header kinds and any missing
        // piece along the way.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      161, 26, 107, 130, 108, 102, 162, 240, 69, 139, 107, 130, 107,
                                                      130, 123, 194, 113, 102, 115, 102, 233, 73
                                                  }
        )]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getQueryViewCell()
        {
            if (grid == null)
            {
                return null;
            }
            var qv = grid.getQueryView();
            if (qv == null)
            {
                return null;
            }
            if (grid is INewLineGrid && isDataCellHeader())
            {
                // The query view is cast to IRsResultSetManagerSimple to reach its result set. A
                // query view that does not implement it raises InvalidCastException here.
                if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) qv).getResultSet() == null)
                {
                    return null;
                }
                if (tuple == null)
                {
                    return null;
                }
                // A tuple below detail level only qualifies when the query view allows new lines
                // on any level.
                if (!tuple.isDetail() && !qv.isNewLinesOnAnyLevel())
                {
                    return null;
                }
                // The dummy data-entry tuple provides the other coordinate of the new-line cell.
                // Without it there is no cell to return.
                var dummyHeaderTuple = ((INewLineGrid) grid).getDummyDataEntryTuple();
                if (dummyHeaderTuple != null)
                {
                    var dummyCell = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) qv).getResultSet().getDataCell(tuple, dummyHeaderTuple);
                    if (dummyCell != null)
                    {
                        // The result-set cell wraps the query-view cell, and getDataCell unwraps
                        // it.
                        return dummyCell.getDataCell();
                    }
                }
            }
            return null;
        }

        // Needs a characteristic and a presentation with no tuple and no attribute. The attribute
        // test keeps this exclusive from isAttributeHeader, which shares the characteristic.
        public virtual bool isCharacteristicHeader()
        {
            if (characteristic != null && (object) presentation != null && tuple == null && attribute == null)
            {
                return true;
            }
            return false;
        }

        // Presentation is not considered, so an attribute header built with a presentation still
        // counts as an attribute header.
        public virtual bool isAttributeHeader()
        {
            if (characteristic != null && tuple == null && attribute != null)
            {
                return true;
            }
            return false;
        }

        // Collects every grid header bound to the same characteristic object, including this
        // header and any attribute headers of that characteristic. It returns an empty list when
        // the grid, its header list or the characteristic is null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      161, 240, 102, 123, 107, 127, 3, 113, 8, 232, 71
                                                  }
        )]
        [IKVM.Attributes.Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
        public virtual java.util.ArrayList getSiblings()
        {
            var retval = new java.util.ArrayList();
            if (grid != null && grid.getHeaders() != null && characteristic != null)
            {
                var iter = grid.getHeaders().iterator();
                while (iter.hasNext())
                {
                    var header = (IDataGridHeader) iter.next();
                    // Compares references, so two distinct objects for the same characteristic are
                    // not treated as siblings.
                    if (header.getCharacteristic() == characteristic)
                    {
                        retval.add(header);
                    }
                }
            }
            return retval;
        }

        // Gives the header's position in the grid's header list, or -1 when there is no grid, no
        // list, or this header is not in it. getCells and getMessages use this index to find the
        // column's cells and messages.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {161, 230, 123, 118, 180}
        )]
        public virtual int getHeaderIndex()
        {
            if (grid != null && grid.getHeaders() != null && grid.getHeaders().contains(this))
            {
                return grid.getHeaders().indexOf(this);
            }
            return -1;
        }

        // Builds one entry per grid line, in line order, by taking the cell at this header's
        // column index from each line. If the grid or its line list is missing, the result is
        // empty.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 5, 103, 102, 123, 127, 3, 46, 200}
        )]
        [IKVM.Attributes.Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridCell;>;")]
        public virtual java.util.ArrayList getCells()
        {
            var columnIndex = getHeaderIndex();
            var retval = new java.util.ArrayList();
            if (grid != null && grid.getLines() != null)
            {
                var iter = grid.getLines().iterator();
                while (iter.hasNext())
                {
                    var line = (IDataGridLine) iter.next();
                    retval.add(line.getCell(columnIndex));
                }
            }
            return retval;
        }

        // Derive-empty has no field of its own. It is read from the planning characteristic's
        // undeclared-member setting, which setDeriveEmpty and forceCharacteristicGridProperties
        // change.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 125, 112, 147}
        )]
        public virtual bool isDeriveEmpty()
        {
            return characteristic is IQvCharacteristicMemberPlanning &&
                   ((IQvCharacteristicMemberPlanning) characteristic).isUndeclaredMemberAllowed();
        }

        // True only for characteristic headers in a new-line grid whose own initial-as-default
        // setting is on.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 172, 107, 112, 179}
        )]
        public virtual bool isInitialAsDefault()
        {
            return isCharacteristicHeader() && grid is INewLineGrid &&
                   ((INewLineGrid) grid).isInitialAsDefault();
        }

        // Both the requested switch and the computed support must hold. Turning the switch on for
        // a characteristic lacking key or text presentations has no effect.
        public virtual bool isFallbackPresentation()
        {
            if (enableFallbackPresentation && supportedFallbackPresentation)
            {
                return true;
            }
            return false;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
        {
            return presentation;
        }

        // Another name for getSiblings, used by getFallBackPresentation.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(626)]
        [IKVM.Attributes.Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
        public virtual java.util.ArrayList getBrothersAndSisters()
        {
            return getSiblings();
        }

        public virtual IDataGrid getGrid()
        {
            return grid;
        }

        // Returns the grid messages whose header index equals this header's index, skipping null
        // entries. A header not in the grid has index -1, so it collects the messages that carry
        // -1.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      163, 120, 103, 102, 127, 3, 103, 126, 116, 9, 232, 70
                                                  }
        )]
        [IKVM.Attributes.Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridMessage;>;")]
        public virtual java.util.ArrayList getMessages()
        {
            // Takes the grid through getGrid, so an override of getGrid decides which grid's
            // messages are read.
            var grid = getGrid();
            var retval = new java.util.ArrayList();
            if (grid != null && grid.getMessages() != null && grid.getMessages().size() > 0)
            {
                var headerIndex = getHeaderIndex();
                var iter = grid.getMessages().iterator();
                while (iter.hasNext())
                {
                    var message = (IDataGridMessage) iter.next();
                    if (message != null && message.getHeaderIndex() == headerIndex)
                    {
                        retval.add(message);
                    }
                }
            }
            return retval;
        }

        // Decides whether the column accepts input. The switch, the grid and the query view come
        // first. For grids that are not new-line grids the switch decides alone. In a new-line
        // grid, data entry on the query view must be on. Characteristic headers then accept input,
        // attribute headers never do, and data-cell headers depend on the result-set cell at the
        // tuple and the dummy data-entry tuple.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      162, 26, 107, 162, 107, 194, 108, 102, 162, 240, 69, 139, 130,
                                                      139, 130, 139, 107, 130, 107, 194, 171, 112, 226, 69, 103, 109,
                                                      102, 103, 107, 101, 107, 98, 107, 226, 55, 242, 81, 114, 103,
                                                      117, 103, 234, 69, 139, 226, 73, 231, 69
                                                  }
        )]
        public virtual bool isInputEnabled()
        {
            if (!enableInput)
            {
                return false;
            }
            if (grid == null)
            {
                return false;
            }
            var qv = grid.getQueryView();
            if (qv == null)
            {
                return false;
            }
            // Only new-line grids apply the data-entry and result-set tests. Other grids fall to
            // the else branch.
            if (grid is INewLineGrid)
            {
                if (!qv.isDataEntryEnabled())
                {
                    return false;
                }
                if (isCharacteristicHeader())
                {
                    return true;
                }
                if (isDataCellHeader())
                {
                    if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) qv).getResultSet() == null)
                    {
                        return false;
                    }
                    if (tuple == null)
                    {
                        return false;
                    }
                    // When new lines are allowed only at detail level, the tuple must be a detail
                    // tuple. None of its elements may be a hierarchy node or a result member.
                    if (!qv.isNewLinesOnAnyLevel())
                    {
                        if (!tuple.isDetail())
                        {
                            return false;
                        }
                        for (var i = 0; i < tuple.size(); i++)
                        {
                            var elem = tuple.getElement(i);
                            if (elem != null)
                            {
                                var ch = elem.getCharacteristicMember();
                                // Structure nodes are skipped before the general node test, so
                                // they never reject a tuple.
                                if (ch is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvStructureNode)
                                {
                                     continue;
                                }
                                if (ch is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode)
                                {
                                    return false;
                                }
                                // A tuple holding a result member is not a detail row that can
                                // take input.
                                if (ch is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    // Without a dummy tuple or a cell at the intersection, the flow falls through
                    // to the false at the end.
                    var dummyHeaderTuple = ((INewLineGrid) grid).getDummyDataEntryTuple();
                    if (dummyHeaderTuple != null)
                    {
                        var dummyCell = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) qv).getResultSet().getDataCell(tuple, dummyHeaderTuple);
                        if (dummyCell != null)
                        {
                            // The result-set cell is cast to IRsDataEntry, and its data-entry
                            // state gives the final answer.
                            return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry) dummyCell).isDataEntryEnabled();
                        }
                    }
                }
                if (isAttributeHeader())
                {
                    return false;
                }
            }
            else
            {
                // enableInput was already found true above, so every non-new-line grid with a
                // query view accepts input here.
                return enableInput;
            }
            // Reached by data-cell headers that lack a dummy cell and by headers of no kind.
            return false;
        }

        // Creates a header bound to nothing. With no characteristic, attribute or tuple,
        // applyDefaultProperties sets the flags from the grid and updateId leaves the empty id, so
        // isDummyHeader is true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      34, 232, 25, 167, 167, 231, 70, 167, 167, 135, 135, 135, 135, 135,
                                                      135, 135, 231, 72, 167, 134, 102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid)
        {
            characteristic = null;
            presentation = null;
            attribute = null;
            tag = null;
            id = null;
            // Every flag is cleared in one chained assignment before the grid defaults are
            // applied.
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            // The grid must be assigned first, because the defaults are read from it.
            applyDefaultProperties();
            updateId();
        }

        // Creates an unbound header like the grid-only constructor, but with a tag that
        // getIdentifier puts in front of the empty id.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      49, 232, 10, 167, 167, 231, 70, 167, 167, 135, 135, 135, 135,
                                                      135, 135, 135, 231, 87, 103, 167, 134, 102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid, string tag)
        {
            characteristic = null;
            presentation = null;
            attribute = null;
            this.tag = null;
            id = null;
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            // The tag is set after the common reset, which had cleared it to null.
            this.tag = tag;
            applyDefaultProperties();
            updateId();
        }

        // Creates a characteristic header. A null presentation is replaced by the characteristic's
        // first result-set presentation, or DISPLAY_KEY when that list is null or empty. The
        // presentation then goes through setPresentation, which may swap a mixed-compound key.
        // Grid defaults come next and forced grid settings last, so forced values are layered on
        // top of the defaults.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      67, 232, 159, 184, 167, 167, 231, 70, 167, 167, 135, 135, 135,
                                                      135, 135, 135, 135, 231, 105, 167, 103, 103, 167, 102, 103, 114,
                                                      110, 101, 167, 168, 166, 166, 102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic,
            dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Every field is reset before the arguments are stored, the same as in the other
            // constructors.
            this.characteristic = null;
            this.presentation = null;
            attribute = null;
            tag = null;
            id = null;
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            this.characteristic = characteristic;
            attribute = null;
            tuple = null;
            if ((object) presentation == null)
            {
                // The characteristic must be non-null when no presentation is given, because its
                // presentation list is read here.
                var presentations = characteristic.getResultSetPresentations();
                if (presentations != null && presentations.size() > 0)
                {
                    presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) presentations.get(0);
                }
                else
                {
                    presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                }
            }
            // setPresentation runs after the characteristic is stored, so it sees a characteristic
            // header. It also applies the compound rule for member grids.
            setPresentation(presentation);
            applyDefaultProperties();
            // Must follow applyDefaultProperties, which would otherwise overwrite the forced
            // flags.
            forceCharacteristicGridProperties();
            updateId();
        }

        // Creates an attribute header without a presentation. The characteristic is taken from the
        // attribute's container, so the attribute must be non-null and its container must be an
        // IQvCharacteristic. With presentation null, fallback support comes out false and the id
        // is the attribute name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      103, 232, 159, 148, 167, 167, 231, 70, 167, 167, 135, 135, 135,
                                                      135, 135, 135, 135, 231, 160, 77, 167, 113, 103, 103, 167, 134,
                                                      102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute)
        {
            characteristic = null;
            presentation = null;
            this.attribute = null;
            tag = null;
            id = null;
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            // Storing the container keeps the attribute header among its characteristic's
            // siblings.
            characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) attribute.getAttributeContainer();
            this.attribute = attribute;
            tuple = null;
            presentation = null;
            applyDefaultProperties();
            updateId();
        }

        // Creates an attribute header that carries a presentation. setPresentation stores it but
        // skips the characteristic branch, because the attribute is already set. The header
        // therefore stays an attribute header, and the later fallback check sees a non-null
        // presentation.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      126, 232, 159, 125, 167, 167, 231, 70, 167, 167, 135, 135, 135,
                                                      135, 135, 135, 135, 231, 160, 100, 167, 113, 103, 167, 168, 134,
                                                      102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute,
            dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            characteristic = null;
            this.presentation = null;
            this.attribute = null;
            tag = null;
            id = null;
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) attribute.getAttributeContainer();
            this.attribute = attribute;
            tuple = null;
            // Called after the attribute is set. If the order were reversed, the characteristic
            // branch would run and clear the attribute.
            setPresentation(presentation);
            applyDefaultProperties();
            updateId();
        }

        // Creates a data-cell header for an axis tuple. The id becomes the tuple's string form,
        // and the new-member default comes from the tuple's structure members if the grid allows
        // new members.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      160, 86, 232, 159, 101, 167, 167, 231, 70, 167, 167, 135, 135,
                                                      135, 135, 135, 135, 135, 231, 160, 124, 167, 103, 103, 103, 167,
                                                      134, 102
                                                  }
        )]
        public DataGridHeader(IDataGrid grid, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple)
        {
            characteristic = null;
            presentation = null;
            attribute = null;
            tag = null;
            id = null;
            enableIgnoreEmpty = enableFillUnassignedEmpty = enableCaseInsensitiveMember = enableMemberTrim =
                enableInput = enableFallbackPresentation = supportedFallbackPresentation = enableNewMembers = false;
            this.grid = grid;
            characteristic = null;
            attribute = null;
            this.tuple = tuple;
            presentation = null;
            applyDefaultProperties();
            updateId();
        }

        // True whenever no characteristic and no attribute are bound. This includes data-cell
        // headers, because the tuple is not tested.
        public virtual bool isDummyHeader()
        {
            if (characteristic == null && attribute == null)
            {
                return true;
            }
            return false;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic()
        {
            return characteristic;
        }

        // Rebinds the header to a characteristic, clearing the attribute and tuple. The
        // presentation becomes the first result-set presentation, or DISPLAY_KEY when there is
        // none, and the characteristic must be non-null. The other behaviour flags keep their
        // current values, because applyDefaultProperties is not called. It always returns true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      160, 192, 103, 103, 167, 102, 103, 114, 141, 168, 127, 6, 113, 101,
                                                      199, 166, 134
                                                  }
        )]
        public virtual bool setCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
        {
            this.characteristic = characteristic;
            attribute = null;
            tuple = null;
            var presentation =
                dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
            var presentations = characteristic.getResultSetPresentations();
            if (presentations != null && presentations.size() > 0)
            {
                presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) presentations.get(0);
            }
            setPresentation(presentation);
            // The new-member flag here looks only at the characteristic's own creation support,
            // since the tuple has just been cleared.
            if (grid is IMemberGrid && ((IMemberGrid) grid).isNewMembersAllowed())
            {
                enableNewMembers = this.characteristic.supportsCreatingMembers();
            }
            else
            {
                enableNewMembers = false;
            }
            // Run again so the support flag matches the new characteristic even when
            // setPresentation did not take the characteristic branch.
            verifyFallbackPresentation();
            updateId();
            return true;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDataCellTuple()
        {
            return tuple;
        }

        // Rebinds the header to a data-cell tuple. applyDefaultProperties resets all flags,
        // including input, to the grid defaults. It always returns true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {160, 236, 103, 103, 103, 167, 166, 134}
        )]
        public virtual bool setDataCellTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple)
        {
            characteristic = null;
            attribute = null;
            this.tuple = tuple;
            presentation = null;
            applyDefaultProperties();
            updateId();
            return true;
        }

        // Rebinds a data-cell header to the current result set's column tuple that has the same
        // string form as the cached id. It returns true for other header kinds, when the held
        // tuple is still present, or when a match by text is found. It returns false when the
        // grid, query view or result set is missing, or when nothing matches.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      160, 252, 139, 162, 127, 17, 118, 108, 103, 104, 140, 98, 150, 103,
                                                      226, 56, 237, 79
                                                  }
        )]
        public virtual bool syncHeaderDataCellTuple()
        {
            if (!isDataCellHeader())
            {
                return true;
            }
            if (grid != null && grid.getQueryView() != null &&
                ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) grid.getQueryView()).getResultSet() != null)
            {
                var columnsAxis = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) grid.getQueryView()).getResultSet().getColumnsAxis();
                // With no column tuples the loop is skipped and the result is false.
                if (columnsAxis.getTuplesCount() > 0)
                {
                    for (var i = 0; i < columnsAxis.getTuplesCount(); i++)
                    {
                        var newTuple = columnsAxis.getTuple(i);
                        // An identity match means the header is still current, so it is tested
                        // before the string comparison.
                        if (newTuple == tuple)
                        {
                            return true;
                        }
                        // The cached id holds the old tuple's string form, so a fresh tuple with
                        // equal text replaces the old one. The id stays valid because the text is
                        // equal.
                        if (java.lang.String.instancehelper_equals(id, newTuple.ToString()))
                        {
                            tuple = newTuple;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        // Characteristic and attribute headers support value help in every grid that has a query
        // view. In a new-line grid a data-cell header defers to its query-view cell, and returns
        // false when that cell is missing. Other headers return false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      161, 72, 107, 130, 108, 102, 162, 176, 139, 103, 102, 137, 139,
                                                      98, 139, 226, 70, 139, 98, 139, 226, 70
                                                  }
        )]
        public virtual bool supportsValueHelp()
        {
            if (grid == null)
            {
                return false;
            }
            var qv = grid.getQueryView();
            if (qv == null)
            {
                return false;
            }
            if (grid is INewLineGrid)
            {
                if (isDataCellHeader())
                {
                    var dataCell = getQueryViewCell();
                    if (dataCell != null)
                    {
                        return dataCell.supportsValueHelp();
                    }
                }
                else
                {
                    if (isCharacteristicHeader())
                    {
                        return true;
                    }
                    if (isAttributeHeader())
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (isCharacteristicHeader())
                {
                    return true;
                }
                if (isAttributeHeader())
                {
                    return true;
                }
            }
            return false;
        }

        // Follows the same branching as supportsValueHelp. Characteristic and attribute headers
        // return their own characteristic or attribute as the member accessor. A new-line
        // data-cell header returns its query-view cell's accessor, or null when there is no such
        // cell.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      161, 118, 107, 130, 108, 102, 162, 176, 139, 103, 102, 137, 139,
                                                      103, 139, 231, 70, 139, 103, 139, 231, 70
                                                  }
        )]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor getValueHelpMemberAccessor()
        {
            if (grid == null)
            {
                return null;
            }
            var qv = grid.getQueryView();
            if (qv == null)
            {
                return null;
            }
            if (grid is INewLineGrid)
            {
                if (isDataCellHeader())
                {
                    var dataCell = getQueryViewCell();
                    if (dataCell != null)
                    {
                        return dataCell.getMemberAccessor();
                    }
                }
                else
                {
                    if (isCharacteristicHeader())
                    {
                        return characteristic;
                    }
                    if (isAttributeHeader())
                    {
                        return attribute;
                    }
                }
            }
            else
            {
                if (isCharacteristicHeader())
                {
                    return characteristic;
                }
                if (isAttributeHeader())
                {
                    return attribute;
                }
            }
            return null;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute getAttribute()
        {
            return attribute;
        }

        // Turns a characteristic header into an attribute header of the same characteristic
        // object, then clears the presentation so the kind tests change. Any other case leaves the
        // header unchanged and returns false. Because the kind test comes first, a
        // non-characteristic header returns false before the attribute is dereferenced.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {161, 212, 127, 2, 103, 167, 166, 134, 130}
        )]
        public virtual bool setAttribute(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute)
        {
            if (isCharacteristicHeader() &&
                characteristic == (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) attribute.getAttributeContainer())
            {
                this.attribute = attribute;
                presentation = null;
                // With the presentation now null, this sets fallback support to false.
                verifyFallbackPresentation();
                updateId();
                return true;
            }
            return false;
        }

        // Invalidates every cell in this header's column, as found by getCells.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
         IKVM.Attributes.LineNumberTable(new byte[]
                                         {162, 17, 125, 38, 168})]
        public virtual void invalidate()
        {
            var iter = getCells().iterator();
            while (iter.hasNext())
            {
                var cell = (IDataGridCell) iter.next();
                cell.invalidate();
            }
        }

        // The value is overwritten when applyDefaultProperties runs, as it does in the
        // constructors and in setDataCellTuple.
        public virtual void setInputEnabled(bool enableInput)
        {
            this.enableInput = enableInput;
        }

        // Writes the flag into the characteristic's undeclared-member setting. Both values are
        // passed through unchanged, and a characteristic that is not a planning characteristic is
        // left alone.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {158, 209, 163, 102, 112, 146, 101, 112, 178}
        )]
        public virtual void setDeriveEmpty(bool enableDeriveEmpty)
        {
            if (enableDeriveEmpty)
            {
                if (characteristic is IQvCharacteristicMemberPlanning)
                {
                    ((IQvCharacteristicMemberPlanning) characteristic).setUndeclaredMembersAllowed(
                        true);
                }
            }
            else if (characteristic is IQvCharacteristicMemberPlanning)
            {
                ((IQvCharacteristicMemberPlanning) characteristic).setUndeclaredMembersAllowed(
                    false);
            }
        }

        // Derive-empty takes precedence. While it is active, fill-unassigned reports false
        // whatever the stored flag says.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 146, 107, 130}
        )]
        public virtual bool isFillUnassignedEmpty()
        {
            if (isDeriveEmpty())
            {
                return false;
            }
            return enableFillUnassignedEmpty;
        }

        public virtual void setFillUnassignedEmpty(bool enableFillUnassignedEmpty)
        {
            this.enableFillUnassignedEmpty = enableFillUnassignedEmpty;
        }

        // For example, with ignore-empty and fill-unassigned both stored as true, this returns
        // false. With only ignore-empty true and no derive-empty, it returns true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 159, 118, 135}
        )]
        public virtual bool isIgnoreEmpty()
        {
            // Fill-unassigned and derive-empty take precedence, so ignore-empty reports false
            // while either is active, whatever the stored flag says.
            if (enableFillUnassignedEmpty || isDeriveEmpty())
            {
                return false;
            }
            return enableIgnoreEmpty;
        }

        // Stores the raw flag. isIgnoreEmpty applies the precedence rules when it is read.
        public virtual void setIgnoreEmpty(bool enableIgnoreEmpty)
        {
            this.enableIgnoreEmpty = enableIgnoreEmpty;
        }

        // True when initial-as-default holds and the new-line grid does not use its new-line
        // check. The INewLineGrid test repeats one that isInitialAsDefault already makes.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {162, 182, 107, 112, 117, 194}
        )]
        public virtual bool isInitialAsDefault_ByClient()
        {
            if (isInitialAsDefault() && grid is INewLineGrid && !((INewLineGrid) grid).isNewLineCheckUsed())
            {
                return true;
            }
            return false;
        }

        public virtual bool isCaseInsensitiveMember()
        {
            return enableCaseInsensitiveMember;
        }

        public virtual void setCaseInsensitiveMember(bool enableCaseInsensitiveMember)
        {
            this.enableCaseInsensitiveMember = enableCaseInsensitiveMember;
        }

        public virtual bool isMemberTrim()
        {
            return enableMemberTrim;
        }

        public virtual void setMemberTrim(bool enableMemberTrim)
        {
            this.enableMemberTrim = enableMemberTrim;
        }

        // Sets only the requested switch. Support is not recomputed here, so
        // isFallbackPresentation still needs the characteristic's key and text presentations.
        public virtual void setFallbackPresentation(bool enableFallbackPresentation)
        {
            this.enableFallbackPresentation = enableFallbackPresentation;
        }

        // Picks an alternative presentation for a characteristic header that has fallback enabled
        // and supported. A key presentation falls back to the first text presentation used by
        // another characteristic header of the same characteristic. Any other presentation falls
        // back to DISPLAY_KEY, or to KEY if DISPLAY_KEY is not available. The choice must appear
        // among the characteristic's supported literal presentations, otherwise the result is
        // null. For example, a text header whose literals include KEY but not DISPLAY_KEY gets
        // KEY.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      162, 224, 107, 130, 107, 130, 107, 162, 113, 102, 130, 162, 208,
                                                      103, 114, 121, 116, 105, 115, 99, 229, 59, 232, 76, 114, 226, 77,
                                                      197, 134, 114, 130, 102, 134, 114, 226, 70
                                                  }
        )]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getFallBackPresentation()
        {
            if (!isFallbackPresentation())
            {
                return null;
            }
            if (getPresentation() == null)
            {
                return null;
            }
            if (!isCharacteristicHeader())
            {
                return null;
            }
            // The allowed alternatives come from the characteristic's member-access selection
            // capabilities, not from its display presentations.
            var presentations = characteristic.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations();
            if (presentations == null)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation fallback = null;
            if (presentation.isKeyPresentation())
            {
                // The sibling list also contains this header, which the loop skips by reference.
                var list = getBrothersAndSisters();
                // A single entry cannot hold another header, so a list of size one leaves fallback
                // null.
                if (list != null && list.size() > 1)
                {
                    var iter = list.iterator();
                    while (iter.hasNext())
                    {
                        var item = (IDataGridHeader) iter.next();
                        if (item != this && item.isCharacteristicHeader())
                        {
                            var p = item.getPresentation();
                            if (p != null && p.isTextPresentation())
                            {
                                fallback = p;
                                break;
                            }
                        }
                    }
                }
                // A text presentation that the literal presentations do not support is dropped,
                // leaving null.
                if (fallback != null && !presentations.contains(fallback))
                {
                    fallback = null;
                }
            }
            else
            {
                // Candidates for non-key presentations are tried in a fixed order: DISPLAY_KEY
                // first, then KEY.
                fallback = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                if (fallback != null && !presentations.contains(fallback))
                {
                    fallback = null;
                }
                if (fallback == null)
                {
                    fallback = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
                    if (fallback != null && !presentations.contains(fallback))
                    {
                        fallback = null;
                    }
                }
            }
            return fallback;
        }

        // Re-checks the stored flag against the grid's current permission and the live creation
        // support. For example, a flag stored as true reports false once the grid no longer allows
        // new members.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {163, 67, 107, 127, 6, 137, 130}
        )]
        public virtual bool isNewMembersAllowed()
        {
            return enableNewMembers &&
                   (grid is IMemberGrid && ((IMemberGrid) grid).isNewMembersAllowed() &&
                    supportsCreatingNewValues());
        }

        // Stores the requested value and returns it as given. The grid and characteristic checks
        // are applied later, when isNewMembersAllowed reads the flag.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {158, 152, 99, 135, 127, 12, 123, 167}
        )]
        public virtual bool setNewMembersAllowed(bool allowNewMembers)
        {
            enableNewMembers = allowNewMembers;
            if (allowNewMembers && grid is IMemberGrid && ((IMemberGrid) grid).isNewMembersAllowed() &&
                characteristic != null &&
                characteristic.supportsCreatingMembers())
            {
                enableNewMembers = allowNewMembers;
            }
            return enableNewMembers;
        }

        // Builds the full filtered message list from getMessages only to test whether it is empty.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(997)]
        public virtual bool hasMessages()
        {
            if (getMessages().size() > 0)
            {
                return true;
            }
            return false;
        }

        // Only getIdentifier reads the tag, so the id and the sibling relations are unaffected.
        public virtual void setTag(string tag)
        {
            this.tag = tag;
        }

        public virtual string getTag()
        {
            return tag;
        }

        // Returns the cached id for every header kind, not only for data-cell headers.
        public virtual string getDataCellTupleId()
        {
            return id;
        }

        // Combines the optional tag, the id and the optional presentation, separated by " - ". For
        // example, tag T, id C and a presentation P give "T - C - " followed by P's string.
        // Without a tag the result starts with the id. A null id is first replaced in the field by
        // the empty string.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
                                                  {
                                                      163, 151, 107, 139, 107, 127, 12, 101, 135, 107, 159, 12
                                                  }
        )]
        public virtual string getIdentifier()
        {
            if (id == null)
            {
                id = "";
            }
            string retval;
            if (tag != null)
            {
                retval = new java.lang.StringBuilder(java.lang.String.valueOf(tag))
                    .append(" - ")
                    .append(id)
                    .ToString();
            }
            else
            {
                retval = id;
            }
            if (presentation != null)
            {
                retval = new java.lang.StringBuilder(java.lang.String.valueOf(retval))
                    .append(" - ")
                    .append(presentation.ToString())
                    .ToString();
            }
            return retval;
        }

        // Prefixes the id with "*" when input is enabled, so id C shows as "*C". Because this
        // calls isInputEnabled, it may query the grid's query view and result set. Like
        // getIdentifier, it replaces a null id with the empty string in the field.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTable(new byte[]
                                         {163, 179, 107, 139, 107, 147})]
        public override string ToString()
        {
            if (id == null)
            {
                id = "";
            }
            if (isInputEnabled())
            {
                return java.lang.String.instancehelper_concat("*", id);
            }
            return id;
        }
    }
}
