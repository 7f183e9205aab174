/*
 * Keeps one shared filter object for the navigation pane and moves items dropped on it onto the
 * free axis of the current query view. Context changes from the main command processor reach
 * ContextChanged, which takes the model application and data provider from the first selected
 * view; QueryView and FreeAxis are then read through that provider each time they are used.
 * PasteAllowed works out from the dropped items which positions are allowed. Paste checks that
 * result again before changing anything, then hands each item to PasteMember, PasteHierarchy or
 * PasteCharacteristic. Characteristics left on the free axis without a selection are recorded by
 * AddParameter in a custom parameter list on that axis, and Undo and Redo swap whole query view
 * states captured as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrFilter : ICoModel, ICoModelPasteable
    {
        public const string REF_KEY = "CrFilter";
        /// <summary>
        /// Created during static initialization, so Init runs at that moment. Init is the only
        /// place the command processor subscription is made, and the private constructor allows no
        /// second instance.
        /// </summary>
        private static CrFilter msInstance = new CrFilter();

        /// <summary>
        /// Subscribers are left out of any serialized form of the object. The event is raised only
        /// via OnFilterChanged, which RaiseFilterChanged exposes to callers outside the class.
        /// </summary>
        [field: NonSerialized]
        public event FilterChangedEventHandler FilterChanged;
        public delegate void FilterChangedEventHandler();

        protected virtual void OnFilterChanged()
        {
            // The null check matters because invoking an event with no subscribers would throw.
            if (FilterChanged != null)
            {
                FilterChanged();
            }
        }

        /// <summary>
        /// ContextChanged fills in both references and the model-changed handlers below clear them.
        /// Every access to the query view goes through mDataProvider.
        /// </summary>
        ICrDataProvider mDataProvider;
        CrModelApplication mModelApp;

        CoPropertyString mKey;

        private CrFilter()
        {
            Init();
        }

        public static CrFilter Instance
        {
            get
            {
                return msInstance;
            }
        }

        void Init()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            // A fixed key. Unlike RefKey, it does not depend on the data provider.
            mKey.StringValue = "NavigationPaneFilter";
            mKey.Owner = this;

            if (CrSession.Instance != null && CrSession.Instance.CommandManager != null &&
                CrSession.Instance.CommandManager.MainCommandProcessor != null)
            {
                // Subscribed once. ContextChanged is then called directly, so the filter binds to
                // the context that is already active instead of waiting for the next change.
                CrSession.Instance.CommandManager.MainCommandProcessor.ContextChanged += new CoCommandProcessor.ContextChangedEventHandler(ContextChanged);

                ContextChanged(CrSession.Instance.CommandManager.MainCommandProcessor, new CoContextChangedEventArgs(CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext));
            }
        }

        public ICrDataProvider DataProvider
        {
            get
            {
                return mDataProvider;
            }
            set
            {
                mDataProvider = value;
            }
        }

        CrModelApplication ModelApp
        {
            get
            {
                return mModelApp;
            }
            set
            {
                // Moves both event subscriptions from the old application to the new one, so the
                // handlers do not stay attached to an application this filter no longer follows.
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal.
                if (mModelApp != null)
                {
                    mModelApp.ModelChangedEvent -= new CommonEventHandler(ModelApp_ModelChanged);

                    if (mModelApp.DataProviderManager != null)
                    {
                        mModelApp.DataProviderManager.ModelChangedEvent -= new CommonEventHandler(DataProviderManager_ModelChanged);
                    }
                }

                mModelApp = value;

                if (mModelApp != null)
                {
                    mModelApp.ModelChangedEvent += new CommonEventHandler(ModelApp_ModelChanged);

                    if (mModelApp.DataProviderManager != null)
                    {
                        mModelApp.DataProviderManager.ModelChangedEvent += new CommonEventHandler(DataProviderManager_ModelChanged);
                    }
                }
            }
        }

        IQueryView QueryView
        {
            get
            {
                // Null when there is no data provider or the provider has no query view. Callers
                // such as FreeAxis, Paste, Undo and Redo then do nothing.
                IQueryView lQv = null;

                if (DataProvider != null && DataProvider.CrQueryView != null)
                {
                    lQv = DataProvider.CrQueryView.QueryView;
                }

                return lQv;
            }
        }

        IQvAxis FreeAxis
        {
            get
            {
                // Every paste targets this axis. It is null whenever QueryView is null.
                IQvAxis lAxis = null;

                IQueryView lQv = QueryView;
                if (lQv != null)
                {
                    lAxis = lQv.getFreeAxis();
                }

                return lAxis;
            }
        }

        public CoPropertyString Key
        {
            get { return mKey; }
        }

        /// <summary>
        /// Leaves cResult untouched, so the caller's own decision stands for every command.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            // empty
        }

        /// <summary>
        /// Deleting does nothing here, and the single instance stays in place.
        /// </summary>
        public virtual void Delete() 
        {
        }

        public virtual string RefKey
        {
            get
            {
                // Example: with a data provider whose key is DP_1 the result is CrFilter&&DP_1,
                // and with no provider it is just CrFilter. The reference therefore changes
                // whenever ContextChanged switches providers.
                string lRefKey = REF_KEY;

                if (DataProvider != null)
                {
                    lRefKey += "&&" + DataProvider.Key.StringValue;
                }

                return lRefKey;
            }
        }

        public CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // An empty list means the paste is refused. Paste checks the requested position
            // against this same list.
            CoPastePositions lPastePositions = new CoPastePositions();

            if (iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null)
            {
                IEnumerator<ICoSelectable> lEnumerator = iPasteInfo.SourceContext.Views.GetEnumerator();
                while (lEnumerator.MoveNext())
                {
                    // Attribute objects match neither branch, so they neither add nor remove
                    // positions.
                    if (CrTypes.Instance.TryGetCrQvAttribute(lEnumerator.Current.ModelObject) == null)
                    {
                        // Member branch: a member adds OnElement only when its characteristic
                        // already sits on the free axis. A member from another axis adds nothing,
                        // but it does not clear positions added earlier either.
                        CrQvCharacteristicMember lMemberCrObj = CrTypes.Instance.TryGetCrQvCharacteristicMember(lEnumerator.Current.ModelObject);
                        if (lMemberCrObj != null)
                        {
                            IQvCharacteristicMember lMember = lMemberCrObj.CharacteristicMember as IQvCharacteristicMember;

                            if (lMember != null)
                            {
                                IQvCharacteristic lCharacteristic = lMember.getCharacteristic();
                                if (lCharacteristic != null)
                                {
                                    if (lCharacteristic.getAxis().getAxisName() == Axis.FREE)
                                    {
                                        if (!lPastePositions.AllowedPositions.Contains(CoePastePosition.OnElement))
                                        {
                                            lPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
                                        }
                                    }

                                    // A structure holding key figures cannot be a background
                                    // filter, so one such member rules out every position, even
                                    // ones added by earlier items; no further items are checked.
                                    if (lCharacteristic is IQvStructure && ((IStructureWithKeyFigureCheck)lCharacteristic).containsKeyfigures())
                                    {
                                        lPastePositions.AllowedPositions.Clear();
                                        break;
                                    }
                                }
                            }
                        }
                        else 
                        {
                            // Characteristic branch: a characteristic without selection state
                            // support clears the list before OnElement can be added. One that
                            // neither aggregates nor is a single-member selection clears it right
                            // after.
                            CrQvCharacteristic lCrObject = CrTypes.Instance.TryGetCrQvCharacteristic(lEnumerator.Current.ModelObject);
                            if (lCrObject != null)
                            {
                                if (!lCrObject.Characteristic.supportsSelectionState())
                                {
                                    lPastePositions.AllowedPositions.Clear();
                                    break;
                                }

                                if (!lPastePositions.AllowedPositions.Contains(CoePastePosition.OnElement))
                                {
                                    lPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
                                }

                                // Example: if two characteristics are dropped, and the first is
                                // acceptable while the second does not aggregate and has a
                                // multi-member selection, the first adds OnElement, the second
                                // clears it, and the result is empty.
                                if (!lCrObject.Characteristic.supportsAggregation() && !CrCharacteristic.IsSingleMemberSelection(lCrObject.Characteristic))
                                {
                                    lPastePositions.AllowedPositions.Clear();
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            return lPastePositions;
        }

        public bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            // Running PasteAllowed again means Paste rejects any position the current items do not
            // allow, even when the caller skipped that check.
            if (!PasteAllowed(iPasteInfo).AllowedPositions.Contains(iPastePosition))
            {
                return false;
            }

            IQueryView lQv = QueryView;

            // lResult stays true. Once the position check passes, Paste reports success even when
            // no query view is reachable and nothing changed.
            bool lResult = true;
            if (lQv != null)
            {
                // The state is captured before any change so that Undo can restore it, and
                // iUndoBuffer receives it only when a query view exists.
                iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQv, true);

                IQvAxis lTargetAxis = null;


                lTargetAxis =FreeAxis;

                if (lTargetAxis != null && iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null)
                {
                    IEnumerator<ICoSelectable> lEnumerator = iPasteInfo.SourceContext.Views.GetEnumerator();
                    while (lEnumerator.MoveNext())
                    {
                        // Each item is tried as a member, then as a hierarchy, then as a
                        // characteristic, and the first match handles it. Objects that match none
                        // of these are ignored.
                        CrQvCharacteristicMember lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lEnumerator.Current.ModelObject);
                        if (lMember != null)
                        {
                            PasteMember(lTargetAxis, lMember);
                            continue;
                        }

                        if (lEnumerator.Current.ModelObject is CrMdHierarchy)
                        {
                            PasteHierarchy(lTargetAxis, (CrMdHierarchy)lEnumerator.Current.ModelObject);
                            continue;
                        }

                        CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lEnumerator.Current.ModelObject);
                        if (lCharacteristic != null)
                        {
                            // When a characteristic's values view is dropped while a hierarchy is
                            // assigned, the hierarchy is removed first so the characteristic is
                            // shown flat. This happens only when flat mode is supported; otherwise
                            // the hierarchy stays.
                            if (lEnumerator.Current.ModelObject is CrQvCharacteristicValues && lCharacteristic.Characteristic.isHierarchyAssigned() && lCharacteristic.Characteristic.supportsFlatMode())
                            {
                                lCharacteristic.Characteristic.setHierarchy(null);
                            }

                            PasteCharacteristic(lTargetAxis, lCharacteristic);
                        }
                    }
                }
            }

            return lResult;

        }

        /// <summary>
        /// Adds the member to its characteristic's selection state, then places that characteristic
        /// on the free axis. Any null link, or a characteristic without selection state support,
        /// ends the call with no change.
        /// </summary>
        private static void PasteMember(IQvAxis iFreeAxis, CrQvCharacteristicMember iMember)
        {
            if (iFreeAxis == null)
            {
                return;
            }

            if (iMember == null)
            {
                return;
            }

            ICharacteristicMember lSelectionMember = iMember.CharacteristicMember as ICharacteristicMember;

            if (lSelectionMember == null)
            {
                return;
            }

            ICharacteristic lCharacteristic = lSelectionMember.getCharacteristic();

            if (lCharacteristic == null)
            {
                return;
            }

            if (!lCharacteristic.supportsSelectionState())
            {
                return;
            }

            lCharacteristic.getSelectionState().addMember(lSelectionMember);
            iFreeAxis.getCharacteristics().add(lCharacteristic);
        }

        private void PasteCharacteristic(IQvAxis iFreeAxis, CrQvCharacteristic iCharacteristic)
        {
            if (iFreeAxis == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            IQvCharacteristic lCharacteristic = iCharacteristic.Characteristic;

            if (lCharacteristic == null)
            {
                return;
            }

            // Comparing axis names keeps a characteristic that is already on the free axis from
            // being added again.
            if (!lCharacteristic.getAxis().getAxisName().Equals(iFreeAxis.getAxisName()))
            {
                iFreeAxis.getCharacteristics().add(lCharacteristic);
            }

            if (!lCharacteristic.supportsSelectionState())
            {
                return;
            }

            IComponentList lComponentList = null;
            IModifiableList lMembers = null;


            // Selection state is read only after the axis move, so a characteristic without
            // selection state support is still moved but never recorded.
            lComponentList = lCharacteristic.getSelectionState();

            if(lComponentList == null)
            {
                return;
            }

            lMembers = lComponentList.getComponents();
            // A null component list also skips AddParameter. Only an existing, empty list triggers
            // it.
            if (lMembers != null && lMembers.isEmpty())
            {
                AddParameter(lCharacteristic);
            }
        }

        /// <summary>
        /// Applies the dropped hierarchy to the query view's characteristic that has the same
        /// metadata name. Only when SetHierarchy reports success is that characteristic moved to
        /// the free axis and recorded.
        /// </summary>
        private void PasteHierarchy(IQvAxis iFreeAxis, CrMdHierarchy iHierarchy)
        {
            if (iFreeAxis == null)
            {
                return;
            }

            if (iHierarchy == null)
            {
                return;
            }

            IMdHierarchy lHierarchy = iHierarchy.MdHierarchy;

            if (lHierarchy == null)
            {
                return;
            }

            IMdCharacteristic lMdCharacteristic = lHierarchy.getMdCharacteristic();

            if (lMdCharacteristic == null)
            {
                return;
            }

            IQueryView lQueryView = iFreeAxis.getQueryView();

            if (lQueryView == null)
            {
                return;
            }

            IQvCharacteristic lCharacteristic = lQueryView.getCharacteristic(lMdCharacteristic.getName());

            if (lCharacteristic == null)
            {
                return;
            }

            CrQvCharacteristic lCrCharacteristic = iHierarchy.CrCharacteristic;
            bool isDimSyncDependent = false;
            if (lCrCharacteristic != null)
            {
                // With no wrapper characteristic, the dependency flag stays false.
                isDimSyncDependent = lCrCharacteristic.IsDimensionSynchronizationDependent;
            }
            if (CrQvCharacteristic.SetHierarchy(lCharacteristic, lHierarchy, isDimSyncDependent, false, true, true))
            {
                iFreeAxis.getCharacteristics().add(lCharacteristic);
                AddParameter(lCharacteristic);
            }
        }

        /// <summary>
        /// Records the characteristic's name as a new characteristic entry in the navigation filter
        /// parameter list of its query view's free axis, then writes the list back to the axis.
        /// Example: entries at indexes 0 and 1 make getMaximumIndex return 1, so the new entry goes
        /// to index 2. A name already listed is not added again, and a null characteristic, query
        /// view, axis or list does nothing.
        /// </summary>
        public static void AddParameter(IQvCharacteristic iCharacteristic)
        {
            IQueryView lQueryView = null;
            IQvAxis lFreeAxis = null;
            
            if (iCharacteristic != null)
            {
                lQueryView = iCharacteristic.getQueryView();
                
                if (lQueryView != null)
                {
                    lFreeAxis = lQueryView.getFreeAxis();

                    if (lFreeAxis != null)
                    {
                        IParameter lParameter = null;
                        IParameterList lParameters = lFreeAxis.getCustomParameters("dramevel.ip.bi.bics.office.navigation.filter");

                        if (lParameters != null && !ExistsParameter(lParameters, iCharacteristic))
                        {
                            lParameter = ParameterFactory.createParameter("characteristic");
                            lParameter.setValue(iCharacteristic.getName());

                            lParameters.set(lParameter, lParameters.getMaximumIndex("characteristic") + 1);
                            lFreeAxis.setCustomParameters("dramevel.ip.bi.bics.office.navigation.filter", lParameters);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans indexes 0 through the maximum index and skips indexes that have no entry, so
        /// sparse entries such as 0 and 3 are both checked. The match uses exact, case-sensitive
        /// string equality on the name. Returns false for a null list or one without characteristic
        /// entries.
        /// </summary>
        public static bool ExistsParameter(IParameterList iParameters, IQvCharacteristic iCharacteristic)
        {
            bool lResult = false;
            
            if (iParameters != null)
            {
                int lMaximumIndex = iParameters.getMaximumIndex("characteristic");
                if (iParameters.existsAny("characteristic"))
                {
                    for (int i = 0; i < lMaximumIndex + 1; i++)
                    {
                        if (iParameters.exists("characteristic", i))
                        {
                            IParameter lParameter = iParameters.getParameter("characteristic", i);
                            if (lParameter != null && iCharacteristic.getName().Equals(lParameter.getValue()))
                            {
                                lResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            
            return lResult;
        }

        /// <summary>
        /// The current state is stored in iRedoBuffer before the undo state is restored, so Redo
        /// can return to it; Redo mirrors this with iUndoBuffer. Both return false and leave the
        /// buffer untouched when no query view is reachable.
        /// </summary>
        public bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            bool lResult = false;

            IQueryView lQv = QueryView;
            if (lQv != null)
            {
                iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(lQv, true);
                // The buffer is decompressed back to XML before it is applied, so it must be a
                // string produced by CaptureState.
                lQv.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                lResult = true;
            }

            return lResult;
        }

        public bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            bool lResult = false;

            IQueryView lQv = QueryView;
            if (lQv != null)
            {
                iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQv, true);
                lQv.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                lResult = true;
            }

            return lResult;
        }

        /// <summary>
        /// Only the first view of the context is examined. The model application is replaced even
        /// by null, which drops the old subscriptions. The data provider is replaced only by a
        /// non-null one, so switching to a context without a provider keeps the previous provider
        /// and its query view.
        /// </summary>
        public void ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            if (iEventArgs.CommandContext != null &&
                iEventArgs.CommandContext.Views != null &&
                iEventArgs.CommandContext.Views.Count > 0)
            {
                CrModelApplication lModelApp = CrTypes.Instance.TryGetCrModelApplication(iEventArgs.CommandContext.FirstView.ModelObject);
                if (lModelApp != ModelApp)
                {
                    ModelApp = lModelApp;
                }

                ICrDataProvider lDataProvider = CrTypes.Instance.TryGetDataProvider(iEventArgs.CommandContext.FirstView.ModelObject);
                if (lDataProvider != null && lDataProvider != DataProvider)
                {
                    DataProvider = lDataProvider;
                }
            }
        }

        void DataProviderManager_ModelChanged(CoEventArgs iEventArgs)
        {
            // The provider is cleared before the removal happens, so QueryView cannot reach a
            // provider that is being removed. Any provider removal clears it, not only the removal
            // of the provider in use.
            if (iEventArgs is CrDataProviderManager.EventArgs && ((CrDataProviderManager.EventArgs)iEventArgs).Type == CrDataProviderManager.EventType.BeforeDataProviderRemove)
            {
                DataProvider = null;
            }
        }

        void ModelApp_ModelChanged(CoEventArgs e)
        {
            // Assigning null goes through the setter, which unsubscribes both handlers from the
            // application being deleted.
            if (e is ModelAppEventArgs && ((ModelAppEventArgs)e).Type == AppEvents.BeforeApplicationDelete)
            {
                ModelApp = null;
            }
        }

        public override string ToString()
        {
            // Localized display text, with Filter passed as the default text.
            return CoLanguageOptions.GetLocalizedText("lbl.Filter", "Filter");
        }

        /// <summary>
        /// Needed because a C# event can be invoked only inside its declaring class.
        /// </summary>
        public void RaiseFilterChanged()
        {
            OnFilterChanged();
        }
    }
}
