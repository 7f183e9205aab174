/*
 * Models an empty worksheet range as a drop target, so that items dragged from an information pane
 * or a data-source menu can be pasted onto a blank cell. PasteAllowed chooses which paste
 * positions are offered and sets the drop target, either this object or the shared CrAvailables
 * instance. Paste then runs the matching info-field insert or removal, and fills iUndoBuffer
 * through ref so that Undo and Redo can hand the same strings back to
 * EaCommandValueListInsertInfoField. The range and application are set in the constructor, and the
 * reference key is built lazily from the range address. EaModelNoWorkbook is a separate
 * out-of-context model that refuses every command.
 */
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.informationpane;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Only mRange is left for serialization; mApp and mRefKey are NonSerialized and come back as
    /// null, so ModelWbApplication returns null and RefKey has to rebuild its cache after
    /// deserialization.
    /// </summary>
    [Serializable]
    public class EaEmpty : CrEmpty, ICoNameTextSupport
    {
        //--------------------------------------------------------------------------------

        private EaRange mRange;

        //--------------------------------------------------------------------------------
        // Do not serialize the following members. They should be recreated based on the names
        // to be created. A deserialized EaItemManager then regenerates these objects.
        [NonSerialized]
        private EaModelWbApplication mApp;

        /// <summary>
        /// Cache for RefKey, filled the first time RefKey is read while a range is set.
        /// </summary>
        [NonSerialized]
        private String mRefKey;

        //--------------------------------------------------------------------------------

        public EaEmpty(EaRange iRange, EaModelWbApplication iApp)
            : base(iApp)
        {
            mRange = iRange;

            // The application also goes to the base constructor; this copy is what
            // ModelWbApplication returns.
            this.mApp = iApp;
        }

        //--------------------------------------------------------------------------------

        public EaRange EaRange
        {
            get
            {
                return mRange;
            }
        }

        //--------------------------------------------------------------------------------

        public EaModelWbApplication ModelWbApplication
        {
            get
            {
                return mApp;
            }
        }

        public bool WorksheetProtected()
        {
            // Reads the protection state of Excel's active worksheet through the global
            // application, not the sheet of mRange, so the answer follows whichever sheet is
            // active.
            return CrCofGlobals.CofExcelApplication.ProtectionService.ActiveWorksheetIsProtected();
        }

        //--------------------------------------------------------------------------------

        public override String RefKey
        {
            get
            {
                // With no cached key and no range, this plain key is returned and nothing is
                // cached.
                String lRefKey = "EmptyCell";

                if (!string.IsNullOrEmpty(this.mRefKey))
                {
                    lRefKey = mRefKey;
                }
                else if (mRange != null)
                {
                    // Example: if GetAddressInWorkbook returns A, the key becomes "EmptyCell:A"
                    // and is cached, and every later read returns that stored string without
                    // asking the range again.
                    this.mRefKey = String.Format("{0}:{1}", lRefKey, mRange.GetAddressInWorkbook());
                    lRefKey = mRefKey;
                }

                return lRefKey;
            }
        }

        //--------------------------------------------------------------------------------

        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // Returned unchanged when the paste info, its source context or its first view is
            // null, or when no data provider is found.
            CoPastePositions lPastePositions = new CoPastePositions();

            if (iPasteInfo != null && iPasteInfo.SourceContext != null )
            {
                // Information-pane items are dropped onto this cell itself, offering only
                // OnElement; Paste later inserts the info field at EaRange.
                if (iPasteInfo.SourceContext.FirstView is CnInformationPaneView)
                {
                        lPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
                        lPastePositions.DefaultPosition = CoePastePosition.OnElement;

                        iPasteInfo.DropTarget = this;
                }
                else if (iPasteInfo.SourceContext.FirstView != null)
                {
                    // check if datasource is pasted to empty sheet
                    ICrDataProvider lDataProvider =
                        CrTypes.Instance.TryGetDataProvider(iPasteInfo.SourceContext.FirstView.ModelObject);

                    // Only sources whose model object resolves to a data provider go on; any other
                    // source keeps the empty result.
                    if (lDataProvider != null)
                    {
                        // CoDD Paste should be possible everywhere
                        lPastePositions = CrAvailables.Instance.PasteAllowed(iPasteInfo);

                        if (lPastePositions.PastePossible)
                        {
                            // A data provider that CrAvailables already holds is kept; only an
                            // empty slot is filled with this source.
                            if (CrAvailables.Instance.DataProvider == null)
                            {
                                CrAvailables.Instance.DataProvider = lDataProvider;
                            }

                            // The drop target becomes the shared CrAvailables object rather than
                            // this cell.
                            iPasteInfo.DropTarget = CrAvailables.Instance;

                            // After is added to the positions CrAvailables returned and becomes
                            // the default.
                            lPastePositions.AllowedPositions.Add(CoePastePosition.After);
                            lPastePositions.DefaultPosition = CoePastePosition.After;
                        }
                    }
                }
            }

            return lPastePositions;
        }

        //--------------------------------------------------------------------------------

        public override Boolean Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition,ref string iUndoBuffer)
        {
            // Stays false on any path that does no insert or removal, including the
            // characteristic-axis path below.
            Boolean lResult = false;

            if (iPasteInfo != null && iPasteInfo.SourceContext != null)
            {
                // The cast happens before any branch, so a source context of another type throws
                // InvalidCastException; the cast value is used only in the menu-item branch.
                CrCommandContext lSourceContext = (CrCommandContext)iPasteInfo.SourceContext;

                if (iPasteInfo.SourceContext.FirstView is CnInformationPaneView)
                {
                    ICrDataProvider lDataProvider =
                        CrTypes.Instance.TryGetDataProvider(iPasteInfo.SourceContext.FirstView.ModelObject);

                    // With a data provider, the view type picks the insert: Filter, Variable and
                    // MeasureFilters each have their own call, and any other type inserts a
                    // data-source info field. Nothing happens when EaRange is null.
                    if (lDataProvider != null)
                    {
                        // insert info field
                        
                            if (EaRange != null)
                            {

                                // check if it is a filter view
                                if (((CnInformationPaneView)iPasteInfo.SourceContext.FirstView).ViewType ==
                                    CnInformationPaneView.InformationPaneViewType.Filter)
                                {
                                    lResult = EaCommandValueListInsertInfoField.InsertDimensionFilterInfoField(
                                        EaRange.GetXlRange(), lDataProvider,
                                        iPasteInfo.SourceContext.FirstView.Key,ref iUndoBuffer);
                                }
                                else if (((CnInformationPaneView)iPasteInfo.SourceContext.FirstView).ViewType ==
                                         CnInformationPaneView.InformationPaneViewType.Variable)
                                {
                                    // Variable and measure-filter inserts take the provider's key
                                    // string, while filter and data-source inserts take the
                                    // provider object itself.
                                    lResult = EaCommandValueListInsertInfoField.InsertVariableInfoField(
                                        EaRange.GetXlRange(),
                                        lDataProvider.Key.StringValue,
                                        iPasteInfo.SourceContext.FirstView.Key,ref iUndoBuffer);

                                } 
                                else if (((CnInformationPaneView)iPasteInfo.SourceContext.FirstView).ViewType ==
                                         CnInformationPaneView.InformationPaneViewType.MeasureFilters)
                                {
                                    lResult = EaCommandValueListInsertInfoField.InsertMeasureFiltersInfoField(
                                        EaRange.GetXlRange(), lDataProvider.Key.StringValue,
                                        iPasteInfo.SourceContext.FirstView.Key, ref iUndoBuffer);
                                }
                                else
                                {
                                    lResult = EaCommandValueListInsertInfoField.InsertDataSourceInfoField(
                                        EaRange.GetXlRange(), lDataProvider,
                                        iPasteInfo.SourceContext.FirstView.Key, ref iUndoBuffer);
                                }
                            }
                        }
                    else if(
                        CrTypes.Instance.TryGetCrModelApplication(
                            iPasteInfo.SourceContext.FirstView.ModelObject) != null)
                    { 
                          // ### Variable InformationPane dragged directly into EmptyCell
                          if (EaRange != null)
                          {
                              // Without a data provider but with a model application, a Variable
                              // view is inserted with "ALL" in place of a provider key, and any
                              // other view becomes a workbook info field.
                              if (((CnInformationPaneView)iPasteInfo.SourceContext.FirstView).ViewType ==
                                 CnInformationPaneView.InformationPaneViewType.Variable)
                              {

                                  lResult = EaCommandValueListInsertInfoField.InsertVariableInfoField(EaRange.GetXlRange(), "ALL",
                                                                                                      iPasteInfo.SourceContext.FirstView.Key,ref iUndoBuffer);
                              }
                              else
                              {
                                  lResult = EaCommandValueListInsertInfoField.InsertWorkbookInfoField(EaRange.GetXlRange(),
                                                                                                      iPasteInfo.SourceContext.FirstView.Key,ref iUndoBuffer);
                              }
                          }
                    }

                }
                else
                {
                    // Drag and Drop of CoddMenu Item

                    // first check, if variable direct selection should be added to the axis
                    List<CrQvCharacteristic>
                        lListOfSelectedCharacteristics = lSourceContext.GetListOfDirectSelectedDrilledDownCharacteristicsInOneQv();
                    // The first check that finds a non-empty selection wins, in this order:
                    // characteristics, then attributes, then characteristic members. Only one kind
                    // is handled per paste.
                    if (lListOfSelectedCharacteristics != null && lListOfSelectedCharacteristics.Count > 0)
                    {
                        // The query view of the first characteristic receives the whole list on
                        // its COLUMNS axis; lResult is not set on this path.
                        lListOfSelectedCharacteristics[0].CrQvAxis.CrQueryView.
                            GetAxis(CrQvAxis.AxisEnum.COLUMNS).AddToAxis(lListOfSelectedCharacteristics);
                    } 
                    else
                    {
                        // check, if attributes are selected
                        List<CrQvAttribute>
                            lListOfSelectedAttributes = lSourceContext.GetListOfDirectSelectedDrilledDownAttributesInOneQv();
                        if (lListOfSelectedAttributes != null && lListOfSelectedAttributes.Count > 0)
                        {
                            lResult = true;
                            foreach (var lAttribute in lListOfSelectedAttributes)
                            {
                                // Because && short-circuits, once a removal returns false the
                                // remaining attributes are not asked to remove themselves.
                                // Example: with three attributes where the second fails, the third
                                // is skipped and the result is false.
                                lResult = lResult && lAttribute.RemoveAttribute();
                            }
                        }
                        else {
                            // check, if characteristics members should be deleted
                            List<CrQvCharacteristicMember>
                                lListOfSelectedMembers = lSourceContext.GetListOfDirectSelectedDrilledDownCharacteristicMembersInOneQv();
                            if (lListOfSelectedMembers != null && lListOfSelectedMembers.Count > 0 )
                            {
                                lResult = true;
                                foreach (var lMember in lListOfSelectedMembers)
                                {
                                    // The same short-circuit as for attributes applies: removal
                                    // stops at the first member that returns false.
                                    lResult = lResult && lMember.RemoveCharacteristicMember();
                                }
                            }
                        }
                    }

                    // there have been perfomed changes to the datasource and this leads to changes of the range/ workbook in general.
                    // even if the command there is no changes if the range is not valid,
                    // the change of status still has to be written to the
                    // cache and this leads finally to the command stack not to be updated to make undo/redo working any more
                    // Hence Clear UNDO-Stack.
                    EaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();

                }
            }

            // Only an info-field insert or a removal pass can produce true.
            return lResult;
        }

        //--------------------------------------------------------------------------------

        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            // The buffer is the string that the info-field inserts in Paste wrote through ref
            // iUndoBuffer; the menu-item path clears the undo stack instead of filling it.
            return EaCommandValueListInsertInfoField.Undo(iUndoBuffer,ref iRedoBuffer);
        }

        //--------------------------------------------------------------------------------

        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            // Redo is the mirror of Undo: it reads the redo buffer and writes a new undo buffer
            // back through ref.
            return EaCommandValueListInsertInfoField.Redo(ref iUndoBuffer,iRedoBuffer);
        }

        //--------------------------------------------------------------------------------
        // BEGIN-SECTION ICoNameTextSupport 

        public string GetName()
        {
            // Name and text are always the same string.
            return ( this.GetText() );
        }

        public string GetText()
        {
            String lText = "Empty Cell";
            // Without a range the fixed label is returned; unlike RefKey, nothing is cached, so
            // the address is read again on each call.
            if (mRange != null)
            {
                lText = mRange.GetAddressInWorkbook();
            }

            return lText;
        }    // END-SECTION
    }

    //--------------------------------------------------------------------------------

    [Serializable]
    public class EaModelNoWorkbook : CrOutOfContext
    {
        //--------------------------------------------------------------------------------

        private readonly String mKey;

        //--------------------------------------------------------------------------------

        public EaModelNoWorkbook()
        {
            // Each instance takes a fresh key from the session when it is constructed.
            this.mKey = EaSession.Instance.GetNextVirtualKey();
        }

        //--------------------------------------------------------------------------------

        public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            // Every command is refused, whatever the command or its context.
            cResult = CoeCommandAllowed.No;
        }

        //--------------------------------------------------------------------------------
    }
}
