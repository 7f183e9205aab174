using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.commands;
using java.util;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.preparation;

namespace dramevel.ip.bi.pioneer.powerpoint.items
{
    /// <summary>Helper class for item management</summary>
    [Serializable]
    public class PaItemManager : CrItemManager
    {
        private Dictionary<String, PaDpItemBase> mViews;
        private Dictionary<String, PaDpItemBase> mViewsTemp;
        private List<String[]> mDpRelations;
        private List<String> mDeletedItemKeys;
        private PaDpItemBase mCopyItem;
        private PaCommandContext mCommandContext; // used for storing context before processing command PaCommandInsertQuery
        private PaCommandDelete mCommandDelete;
        private Dictionary<String, ICrDataProvider> mDeletedDataProviders;
        #region constructor / destructor

        public PaItemManager() 
            : base( PaSession.Instance.ActiveModelApplication)
        {
            mViews = new Dictionary<string, PaDpItemBase>();
            mDpRelations = new List<String[]>();
            mDeletedItemKeys = new List<String>();
            mDeletedDataProviders = new Dictionary<string, ICrDataProvider>();
            
            // Register the command event handler
            CoCommandProcessor lProcessor = PaSession.Instance.CommandProcessor;
            lProcessor.ProcessingFinished += new CoCommandProcessor.ProcessingFinishedEventHandler(OnCoCommandProcessor_CommandFinished);
            lProcessor.ProcessingStarted += new CoCommandProcessor.ProcessingStartedEventHandler(OnCoCommandProcessor_CommandStarted);

            PaSession.Instance.RedisplayNecessary += new CoSession.RedisplayNecessaryEventHandler(OnRedisplayNecessary);
        }

        ~PaItemManager()
        {
            // Clear data structures
            mDpRelations.Clear();
            mDeletedItemKeys.Clear();
            mDeletedDataProviders.Clear();

            // Unregister the command event handler
            CoCommandProcessor lProcessor = PaSession.Instance.CommandProcessor;
            lProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(OnCoCommandProcessor_CommandFinished);
            lProcessor.ProcessingStarted -= new CoCommandProcessor.ProcessingStartedEventHandler(OnCoCommandProcessor_CommandStarted);

            PaSession.Instance.RedisplayNecessary -= new CoSession.RedisplayNecessaryEventHandler(OnRedisplayNecessary);
        }

        #endregion

        #region public methods

        /// <summary>Getter for managed PaDpItem objects</summary>
        public Dictionary<String, PaDpItemBase> Items
        {
            get { return mViews; }
        }

        /// <summary>Indexer for getting a managed PaDpItem object</summary>
        /// <param name="iKey">The key of the PaDpItem</param>
        /// <returns>Returns the managed PaDpItem object</returns>
        public PaDpItemBase this[String iKey]
        {
            get { return SearchPaDpItemBase(iKey); }
        }


        /// <summary>Add a PaDpItem</summary>
        /// <param name="iView">The PaDpItem</param>
        public void AddItem(PaDpItemBase iView)
        {
            mViews.Add(iView.Key, iView);

            // Every managed item goes into the "Default" container, which is created on first use.
            if (!ItemsByContainer.ContainsKey("Default"))
            {
                AddContainer("Default", new CrItemContainer(this, "Default"));
            }
            AddItem(iView, "Default");

            if (iView.ModelObject != null)
            {
                // The item-to-model relation is recorded so that DeleteItem can tell whether
                // another item still shares the data provider.
                mDpRelations.Add(new String[2] { iView.Key, iView.ModelObject.Key.ToString() });
            }

            CoLogger.Write("Added item '" + iView.Key + "' and PowerPoint Shape '" + iView.KeyPpt + "'",
                CoLogger.Severity.Verbose);

            // Chart items and additions made while events are suppressed skip the immediate sync.
            // Every other addition re-checks all items against the current slides.
            if (!(iView is PaDpChartItem) && !PaSession.Instance.IgnoreEvents)
            {
                Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
            }
        }

        /// <summary>Update a PaDpItem</summary>
        /// <param name="lOldKey">The old key</param>
        /// <param name="lNewKey">The new key</param>
        public void UpdateItem(String lOldKey, String lNewKey)
        {
            if (lOldKey != lNewKey)
            {
                PaDpItemBase lView = mViews[lOldKey];
                lView.Key = lNewKey;
                mViewsTemp.Add(lNewKey, lView);
                mViewsTemp.Remove(lOldKey);

                CoLogger.Write("Updated item '" + lView.Key + "' and PowerPoint Shape '" + lView.KeyPpt + "'", CoLogger.Severity.Verbose);
            }
        }


        public void ReplaceItem(String iKey, PaDpItemBase iView)
        {
            mViews[iKey] = iView;
            base.Items[iKey] = iView;

            if (iView.ModelObject != null)
            {
                // Relations keyed by the old item key are rewritten to the new item's key and
                // model. Nothing changes if the new item has no model object.
                for (int i = 0; i < mDpRelations.Count; i++)
                {
                    if (mDpRelations[i][0] == iKey)
                    {
                        mDpRelations[i] = new String[2] { iView.Key, iView.ModelObject.Key.ToString() };
                    }
                }
            }

            CoLogger.Write("Replaced item '" + iView.Key + "' for PowerPoint Shape '" + iView.KeyPpt + "'", CoLogger.Severity.Verbose);
        }


        /// <summary>Delete a PaDpItem</summary>
        /// <param name="iItem">The PaDpItem to be deleted</param>
        public void DeleteItem(PaDpItemBase iItem, bool iDeleteDP)
        {
            bool lRemoveDP = true;
            String[] lDpRelation = new String[2];
            // prevent item deletion because item deletion is handled in the deleted event again.
            if (PaSession.Instance.IgnoreEvents) return;

            if (mViewsTemp != null && iItem != null)
                mViewsTemp.Remove(iItem.Key);

            if (iItem == null) return;
            if (iItem.ModelObject != null)
            {
                // The loop runs backwards so that RemoveAt(i) does not shift entries that have not
                // been visited yet.
                for (int i = mDpRelations.Count - 1; i > -1; i--)
                {
                    lDpRelation = mDpRelations[i];
                    if (lDpRelation[0] == iItem.Key && lDpRelation[1] == iItem.ModelObject.Key.ToString())
                    {
                        mDpRelations.RemoveAt(i);
                    }
                    // suppress DP deletion when reference to DP exists
                    else if (lDpRelation[1] == iItem.ModelObject.Key.ToString())
                    {
                        lRemoveDP = false;

                    }
                }
            }
            if (lRemoveDP && iDeleteDP)
            {
                if (iItem.ModelObject != null)
                {
                    ICrDataProvider lDataProvider = iItem.ModelObject as ICrDataProvider;
                    if (lDataProvider != null)
                    {
                        CoLogger.Write("Removing DataProvider " + iItem.ModelObject.Key.StringValue + " from DataProviderManager and add it to DeletedDataProvider collection", CoLogger.Severity.Verbose);
                        // Only one parked provider is kept per shape key. A later deletion for the
                        // same KeyPpt replaces the earlier entry instead of throwing on a
                        // duplicate key.
                        if (mDeletedDataProviders.ContainsKey(iItem.KeyPpt))
                            mDeletedDataProviders.Remove(iItem.KeyPpt);

                        // The provider is parked under the shape key so that
                        // ReconnectDataProviders can add it back if the shape reappears through
                        // undo.
                        mDeletedDataProviders.Add(iItem.KeyPpt, lDataProvider);

                        ModelApplication.DataProviderManager.RemoveDataProvider(lDataProvider);
                        
                    }
                }
            }
            else if (lRemoveDP && !iDeleteDP && iItem.ModelObject != null)
            {
                CoLogger.Write("Last reference to DP: " + iItem.ModelObject.Key.StringValue + " deleted but DP was kept alive for further actions.", 
                    CoLogger.Severity.Verbose);
            }
            iItem.Delete();

            // This removes from mViews only when the base manager no longer holds the key, so the
            // two collections stay aligned after iItem.Delete().
            if (!base.Items.ContainsKey(iItem.Key))
            {
                Items.Remove(iItem.Key);
               
      
            }

            CoLogger.Write("Removed item '" + iItem.Key + "' and PowerPoint Shape '" + iItem.KeyPpt + "'",
                  CoLogger.Severity.Verbose);
        }

        /// <summary>Copy a PaDpItem</summary>
        public Boolean CopyItem(String iKey, Boolean iCloneDp)
        {
            Boolean lIsSuccessfull = false;

            // The lookup uses a copy of Items. The indexer throws KeyNotFoundException for an
            // unknown key instead of giving null.
            Dictionary<String, PaDpItemBase> lItems = new Dictionary<string, PaDpItemBase>(Items);

            PaDpItemBase lItem = lItems[iKey];

            if (lItem != null)
            {
                List<IPaPptShape> lPptShapesToCopy = new List<IPaPptShape>();
                ICrDataProvider lDataProvider = null;
                if (lItem is PaDpTableItem)
                {
                    mCopyItem = lItem;

                    // clone DP then create out of clone DP
                    if (iCloneDp)
                    {
                        mCopyItem.AssignDataProvider(lDataProvider);
                    }
                    lPptShapesToCopy = ((PaDpTableItem)mCopyItem).GetShapes();
                }

                if (lItem is PaDpInfoFieldItem)
                {
                    // Info fields are cloned before copying. Table and chart items keep a
                    // reference to the live item, and PasteItem later replaces it.
                    mCopyItem = ((PaDpInfoFieldItem)lItem).Clone() as PaDpInfoFieldItem;

                    // clone DP then create out of clone DP
                    if (iCloneDp)
                    {
                        mCopyItem.AssignDataProvider(lDataProvider);
                    }
                    IPaPptShape lShape = ((PaDpInfoFieldItem)mCopyItem).GetShape();
                    lPptShapesToCopy.Add(lShape);
                    

                }

                if (lItem is PaDpChartItem)
                {
                    mCopyItem = lItem;
                    IPaPptShape lShape = lItem.GetShape();
                    lPptShapesToCopy.Add(lShape);
                }

                // Copy selected PowerPoint Shape(s)
                foreach (IPaPptShape lPptShape in lPptShapesToCopy)
                {
                    // Copy goes through the PowerPoint clipboard. mCopyItem only remembers which
                    // BI item the clipboard shapes belong to.
                    lPptShape.Copy();
                }
                lIsSuccessfull = true;
            }

            return lIsSuccessfull;
        }


        public Boolean PasteItem(Int32 iSlideIndex)
        {
            Boolean lIsSuccessfull = false;

            try
            {
                // Paste events are suppressed so that the new shapes are not taken as user
                // insertions while the copied item is rebound. IgnoreEvents and mCopyItem are
                // always reset in finally, so a copied item can be pasted only once.
                PaSession.Instance.IgnoreEvents = true;
                IPaPptShapeRange lPastedShapes = null;


                if (mCopyItem != null)
                {
                    Int32 lSlideIndex = 0;
                    if (iSlideIndex < 0)
                    {
                        lSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
                    }
                    else
                    {
                        // iSlideIndex is one-based here and is converted to the zero-based index
                        // used for the Slides collection. A negative value means the currently
                        // selected slide.
                        lSlideIndex = iSlideIndex - 1;
                    }


                    // try to switch to the active slide
                    PaSession.Instance.PptApplication.ActiveWindow.View.GotoSlide(lSlideIndex + 1);

                    // now paste the copied shapes to new slide
                    lPastedShapes = PaSession.Instance.PptApplication.ActivePresentation.Slides[lSlideIndex].Shapes.Paste() as IPaPptShapeRange;

                    if (lPastedShapes != null)
                    {
                        // Replace PaDpItem(s)
                        IPaPptShape lShape = lPastedShapes[0] as IPaPptShape;
                        List<String> lUniquePastedShapeList = new List<String>();

                        for (Int32 i = 0; i < lPastedShapes.Count; i++)
                        {
                            lUniquePastedShapeList.Add(lPastedShapes[i].ShapeId);
                        }

                        // If the paste produced no shapes, this returns false. The finally block
                        // still clears mCopyItem.
                        if (lUniquePastedShapeList.Count < 1)
                        {
                            return false;
                        }

                        if (mCopyItem is PaDpChartItem)
                        {
                            PaDpChartItem lView = new PaDpChartItem(mCopyItem.DataProvider, mCopyItem.Key,
                                lShape.ShapeId, -1);
                            lView.GridSettings = mCopyItem.GridSettings;
                            // The pasted item keeps the original item key but points at the new
                            // shape ids, so it replaces the copied entry in place.
                            ReplaceItem(mCopyItem.Key, lView);
                        }
                        if (mCopyItem is PaDpTableItem)
                        {
                            PaDpTableItem lView = new PaDpTableItem(mCopyItem.DataProvider
                                , mCopyItem.Key, lUniquePastedShapeList, ((PaDpTableItem)mCopyItem).IsSplit, ((PaDpTableItem)mCopyItem).MaxRows, 
                                                                        ((PaDpTableItem)mCopyItem).MaxCols, ((PaDpTableItem)mCopyItem).HeaderRows);
                            lView.GridSettings = mCopyItem.GridSettings;
                            ReplaceItem(mCopyItem.Key, lView);
                        }
                        if (mCopyItem is PaDpInfoFieldItem)
                        {
                            //the original shape of the item is only a copy of the shape inside the item. It's not the original.
                            IPaPptGroupShapes lPastedShapeAnker = lShape.GroupItems;
                            // A pasted info field must be a group with exactly two parts, text
                            // first and background second. Anything else is rejected.
                            if (lPastedShapeAnker == null || lPastedShapeAnker.Count != 2)
                            {
                                return false;
                            }
                            String lAnkerText = lPastedShapeAnker[0].ShapeId;
                            String lAnkerTextBg = lPastedShapeAnker[1].ShapeId;
                            PaDpInfoFieldItem lView = new PaDpInfoFieldItem(mCopyItem.DataProvider, ((PaDpInfoFieldItem)mCopyItem).InfoFieldType, mCopyItem.Key,
                                lAnkerText, lAnkerTextBg, ((PaDpInfoFieldItem)mCopyItem).LabelChangedByUser);
                            ReplaceItem(mCopyItem.Key, lView);
                        }

                        lIsSuccessfull = true;
                    }
                    else
                    {
                        lIsSuccessfull = false;
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("PaItemManager.PasteItem(): " + e.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mCopyItem = null;
                PaSession.Instance.IgnoreEvents = false;
            }

            return lIsSuccessfull;
        }


        public Boolean CutItem(String iKey)
        {
            Boolean lIsSuccessful = false;
            try
            {
                // Events are suppressed so that deleting the shapes after the copy does not start
                // the user-deletion sync. mCopyItem stays set so that the following paste can
                // rebind the item.
                PaSession.Instance.IgnoreEvents = true;
                lIsSuccessful = CopyItem(iKey, false);
                if (lIsSuccessful)
                {
                    // Delete selected PowerPoint Shape(s)

                    List<IPaPptShape> lPptShapes = new List<IPaPptShape>();
                    if (mCopyItem is PaDpTableItem)
                    {
                        lPptShapes = ((PaDpTableItem)mCopyItem).GetShapes();
                    }
                    if (mCopyItem is PaDpInfoFieldItem)
                    {
                        IPaPptShape lShape = ((PaDpInfoFieldItem)mCopyItem).GetShape();
                        lPptShapes.Add(lShape);
                    }
                    if (mCopyItem is PaDpChartItem)
                    {
                        IPaPptShape lShape = ((PaDpChartItem)mCopyItem).GetShape();
                        lPptShapes.Add(lShape);
                    }
                    foreach (IPaPptShape lPptShape in lPptShapes)
                    {
                        lPptShape.Delete();
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("PaItemManager.CutItem(): " + e.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                PaSession.Instance.IgnoreEvents = false;
            }

            return lIsSuccessful;
        }



        /// <summary>
        /// Remove item which shape has been deleted from list of deleted item because of undo command. After thid the item is not longler restored after save and load.
        /// </summary>
        /// <param name="iKeyPpt"></param>
        public void RemoveFromDeletedItems(String iKeyPpt)
        {
            // When the shape was restored some other way, the key is removed from both the delete
            // command's saved data and the parked providers. This way it is not restored again
            // after save and load.
            if (mDeletedItemKeys.Contains(iKeyPpt))
            {
                // remove shape from those to be restored after save and load: not only when ppt is closed.
                mDeletedItemKeys.Remove(iKeyPpt);
                mCommandDelete.RemoveSerializedData(iKeyPpt);
            }
            if (mDeletedDataProviders.ContainsKey(iKeyPpt))
            {
                // remove parked datprovider
                mDeletedDataProviders.Remove(iKeyPpt);
            }
        }

       #endregion

        #region private methods

        /// <summary>Check for DataProviders which are deleted but should be reconnectable by Ctrl-Z keyboard shortcut</summary>
        private void ReconnectDataProviders()
        {
            List<String> lDeletedShapeKeysWithExistingShape = new List<string>();

            // prevent item deletion because item deletion is handled in the deleted event again.
            PaSession.Instance.IgnoreEvents = true;


            // collect those deleted items where the shapes are available again (could be through
            // usage of Ctrl-Z 
            foreach (String lKeyPpt in mDeletedItemKeys)
            {
                // case 1: powerpoint table was deleted really ==> not exist any longer
                if (PaHelper.ShapeExists(lKeyPpt))
                {
                    // case 2: shape was delete by corresponding item<->shape sync in PowerPoint
                    Boolean lItemWithShapeExits = false;
                    foreach (PaDpItemBase mView in Items.Values)
                    {
                        if (lKeyPpt.CompareTo(mView.KeyPpt) == 0)
                        {
                            lItemWithShapeExits = true;
                            break;
                        }
                    }
                    if (!lItemWithShapeExits)
                    {
                        lDeletedShapeKeysWithExistingShape.Add(lKeyPpt);
                    }
                }
            }

            // reconnect DataProvider
            if (lDeletedShapeKeysWithExistingShape.Count > 0)
            {
                ICrDataProvider lDataProvider = null;
                foreach (String lKeyPpt in lDeletedShapeKeysWithExistingShape)
                {
                    // Check if DataProvider list from deleted Shape is empty. If it is empty no future checks should be done.
                    if (mDeletedDataProviders.Count == 0)
                    {
                        break;
                    }

                    // Check if the deleted shape key has a DataProvider. If no DataProvider exists, the shape will be removed without a new creation. 
                    // This could happen if an item and its shape is removed / created multiple times.
                    if (mDeletedDataProviders.ContainsKey(lKeyPpt))
                    {
                        lDataProvider = mDeletedDataProviders[lKeyPpt];

                        if (lDataProvider != null)
                        {
                            //  Check if DataProviderList contains this DataProvider. If not it should reinserting. If it exists, nothing should be done.
                            if (PaSession.Instance.ActiveModelApplication.DataProviderManager.GetDataProvider(lDataProvider.Key.StringValue) == null)
                            {
                                PaSession.Instance.ActiveApplication.DataProviderManager.AddDataProvider(lDataProvider);
                            }
                            // remove from list of deleted data providers
                            mDeletedDataProviders.Remove(lKeyPpt);
                        }

                        // ! important: update of mViews is done here
                        mCommandDelete.Undo(new List<String>() { lKeyPpt });

                        // refresh DataProvider
                        PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(
                            (CrCommandRefreshAll)PaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(
                            "dramevel.ip.bi.pioneer.core.command.refresh"));

                        CoLogger.Write("Recreated DataProvider connection for PowerPoint Shape '" + lKeyPpt + "'",
                            CoLogger.Severity.Verbose);

                        // The key leaves the deleted list only after a reconnect. Keys without a
                        // parked provider stay in the list for later passes.
                        mDeletedItemKeys.Remove(lKeyPpt);
                    }
                }
            }

            // free to process events again
            PaSession.Instance.IgnoreEvents = false;
        }


        /// <summary>Comparer for slide indices</summary>
        internal class SlideIndicesComparer : IComparer<ICrModel>
        {
            public Int32 Compare(ICrModel iItem1, ICrModel iItem2)
            {
                // Equal slide indices return 1 rather than 0. Only the order between different
                // slides is relied on, and items on the same slide keep no defined relative order.
                if (((PaDpItemBase)iItem1).SlideIndex == ((PaDpItemBase)iItem2).SlideIndex)
                {
                    return 1;
                }
                else if (((PaDpItemBase)iItem1).SlideIndex > ((PaDpItemBase)iItem2).SlideIndex)
                {
                    return 1;
                }
                else if (((PaDpItemBase)iItem1).SlideIndex < ((PaDpItemBase)iItem2).SlideIndex)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>Delete orphaned shape</summary>
        private void DeleteOrphanedShapes()
        {
            IPaPptShape lShape;
            IPaPptSlide lSlide;
            IPaPptSlides lSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            String lShapeName;

            for (int i = 0; i < lSlides.Count; i++)
            {
                lSlide = lSlides[i];

                // iterate shapes in reverse order because collections are recreated
                // by GetShape() after one shape was deleted
                for (int j = lSlide.Shapes.Count - 1; j > -1; j--)
                {
                    lShape = lSlide.Shapes[j];

                    // Is shape orphaned?
                    if (lShape.ShapeId.StartsWith("-1_"))
                    {
                        lShapeName = lShape.ShapeId;
                        lShape.Delete();

                        CoLogger.Write("Deleted orphaned PowerPoint Shape '" + lShapeName + "'.", CoLogger.Severity.Verbose);
                    }
                }
            }
        }

        /// <summary>
        /// Undo stack must be cleared because PowerPoint undo functionality but BIPpt implements alos undo functionality, too. 
        /// If PowerPoint Deletion and BICommandDelete undo exist in parallel inconsistencies could be the result.
        /// </summary>
        public void ClearPowerPointUndoStack()
        {
            // ensure BIPpt plug-in really is loaded
            try
            {
                if (PaSession.Instance.PptApplication.ActivePresentation == null) return;
                if (PaSession.Instance.PptApplication.ActivePresentation.Slides.Count < 1) return;

                // first shape could be placed on any slide. Find first shape and add customer data so clear PowerPoint undo stack
                for (int i = 0; i < PaSession.Instance.PptApplication.ActivePresentation.Slides.Count; i++)
                {
                    IPaPptSlide lSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides[i];
                    if ((lSlide.Shapes == null) || (lSlide.Shapes.Count < 1))
                    {
                        continue;
                    }

                    // add customer data
                    lSlide.Shapes[0].AddCustomerData();
                    break;
                }
            }
            catch (Exception e)
            {
                // swallow all exceptions before tables will be redisplayed
            }
        }

        /// <summary>
        /// Syncronizes our internal representation with PowerPoint. Will be called e.g. if shapes will be deleted etc. in PowerPoint and our items
        /// refer to this shapes but shapes are gone.
        /// </summary>
        /// <param name="iSlideCount"></param>
        public void Sync(Int32 iSlideCount)
        {
            List<ICrModel> lDeleteList = new List<ICrModel>();

            Boolean lDeleteItem;
            Int32 lSlideCount = iSlideCount;
            IPaPptShape lShape = null;

            // prevent item deletion because item deletion is handled in the deleted event again.
            if (PaSession.Instance.IgnoreEvents) return;

            // check for DataProviders which are deleted but should be reconnectable
            ReconnectDataProviders();

            // iterate copy of all items
            Dictionary<String, PaDpItemBase> lTempItems = new Dictionary<string, PaDpItemBase>(Items);

            foreach (PaDpItemBase lItem in lTempItems.Values)
            {
                lDeleteItem = false;
                lShape = null;
                // loop only necessary when there are slides in the presentation
                if (lSlideCount > 0)
                {
                    // try to access shape to figure out whether it still exists
                    String lKeyPpt = lItem.KeyPpt;
                    // KeyPpt has the form "slideId_shapeName". Taking part [0] gives the slide id,
                    // and part [1] at line 692 gives the shape name. For example, "256_Table 3"
                    // gives slide "256" and shape "Table 3".
                    String lSlideId = lKeyPpt.Split(new Char[] { '_' })[0];
                    IPaPptSlide lSlide;

                    try
                    {
                        lSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(lSlideId);
                    }
                    catch
                    {
                        lSlide = null;
                        //1.2.Check for retain value so no item will be deleted after add-in will be loaded the second time mDeletedItemKeys will not contain 
                        //    any mKeyPpt and the exceptio at shape.Delete will be triggered.

                        lShape = IsTablePartExisting(lItem);
                    }

                    if (lSlide != null)
                    {
                        lItem.SlideIndex = lSlide.SlideIndex;

                        // check for split tables
                        if (lItem is PaDpTableItem)
                        {
                            List<Int32> lSlideIndexList = new List<Int32>();
                            IPaPptSlide lSlideRef = null;
                            foreach (String lShapeKey in ((PaDpTableItem)lItem).TableKeys)
                            {
                                try
                                {
                                    lSlideRef = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(lShapeKey.Split(new Char[] { '_' })[0]);
                                    lSlideIndexList.Add(lSlideRef.SlideIndex);
                                }
                                catch (Exception e2)
                                {
                                    lSlideIndexList.Add(-1);
                                    continue;
                                }
                            }
                            ((PaDpTableItem)lItem).SlideIndices = lSlideIndexList;
                        }

                        // A KeyPpt without '_' carries no shape name, so the item is kept and is
                        // not checked for deletion.
                        if (lKeyPpt.IndexOf('_') != -1)
                        {
                            String lShapeName = lKeyPpt.Split(new Char[] { '_' })[1];

                            try
                            {
                                lShape = lSlide.Shapes[lShapeName];
                            }
                            catch
                            {
                                lShape = null;
                            }
                            finally
                            {
                                //1.Check for table split exisitng: ok
                                //2.Check for group shape existing: not ok
                                if (lShape == null)
                                {
                                    //1.1 First check the existences of the table split
                                    lShape = IsTablePartExisting(lItem);
                                    //1.2.if it returns a value the table split still exists so no table should be deleted

                                    //2.1 First check the existences of group items
                                    if (lShape == null)
                                    {
                                        lShape = IsGroupItem(lSlide, lShapeName);
                                    }
                                }
                            }

                            if (lShape == null)
                            {
                                 lDeleteItem = true;
                            }
                        }
                        else
                        {
                            lDeleteItem = false;
                        }
                    }
                    else
                    {
                        CoLogger.Write("Slide: " + lSlideId + " seems to be deleted", CoLogger.Severity.Verbose);
                        //1.1 First check the existences of he table split
                        if (lShape == null)
                        {
                            lDeleteItem = true;
                        }
                    }
                }
                else
                {
                    lDeleteItem = true;
                }

                // what to do with item
                if (lDeleteItem)
                {
                    CoCommandContext lContext = PaSession.Instance.CommandProcessor.CommandContext;

                    CoLogger.Write("User has deleted PowerPoint Shape '" + lItem.KeyPpt + "' ==> Executing Delete commando...",
                        CoLogger.Severity.Verbose);

                    // only add item to list once otherwise in case of multiple shapes (InfoFieldItem, PaDpTableItem) one item
                    // would be deleted multiple times
                    if (!mDeletedItemKeys.Contains(lItem.KeyPpt))
                    {
                        mDeletedItemKeys.Add(lItem.KeyPpt);
                        lDeleteList.Add(lItem);
                    }
                }
                else
                {
                    // Shape exists, so update the id because the ppt id could be changed.
                    lItem.Update();
                }
            }

            // if list is empty delete item commands cannot be executed
            if (lDeleteList.Count > 0)
            {
                // we need to sort the lDeleteList by SlideIndex to due too fact
                // that we want to support undo deletions
                SlideIndicesComparer lSlideIndicesComparer = new SlideIndicesComparer();
                lDeleteList.Sort(lSlideIndicesComparer);
                int numberOfDpsBefore = PaSession.Instance.ActiveApplication.DataProviderManager.Count;

                // Delete the items
                for (Int32 i = 0; i < lDeleteList.Count; i++)
                {
                    DeleteItem((PaDpItemBase)lDeleteList[i], true);
                }
                // If any data provider really left the manager, the BI undo/redo stack is cleared,
                // because its earlier commands may refer to providers that are gone.
                if (numberOfDpsBefore > PaSession.Instance.ActiveApplication.DataProviderManager.Count)
                {
                    PaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
                }
                // DeleteItem has already removed the items. The command records the deletion so
                // that Undo in ReconnectDataProviders can restore the entries in mViews.
                DeleteUsingCommand(lDeleteList, true);
            }
        }


        public List<PaDpItemBase> GetAaoItemsOnSlide(String iSlideId)
        {
            List<PaDpItemBase> lAaoItems = new List<PaDpItemBase>();
            IPaPptSlide lSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(iSlideId);

            Dictionary<String, PaDpItemBase> lTempItems = new Dictionary<string, PaDpItemBase>(Items);

            foreach (PaDpItemBase lItem in lTempItems.Values)
            {
                if (lSlide != null)
                {
                    // as special case for tabled that are splitted the splitted parts (keys) must be used.
                    if (lItem is PaDpTableItem)
                    {
                        foreach (String lShapeKey in ((PaDpTableItem)lItem).TableKeys)
                        {
                            if (lShapeKey.Split(new Char[] { '_' })[0] == iSlideId)
                            {
                                lAaoItems.Add(lItem);
                            }

                        }
                    }
                    else
                    {
                        if (lItem.KeyPpt.Split(new Char[] { '_' })[0] == iSlideId)
                        {
                            lAaoItems.Add(lItem);
                        }
                    }
                }
            }

            return lAaoItems;
        }


        /// <summary>
        /// The items will be deleted in a command to make the deletion / undo an redo possible.
        /// </summary>
        /// <param name="iDeleteList"></param>
        /// <param name="iAddToUndoStack"></param>
        private void DeleteUsingCommand(List<ICrModel> iDeleteList, bool iAddToUndoStack)
        {
            if (iDeleteList != null && iDeleteList.Count > 0)
            {
                try
                {
                    // create a new DeleteCommand if mCommandDelete doesn't exist
                    if (mCommandDelete == null)
                    {
                        mCommandDelete = (PaCommandDelete)PaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(PaConstants.COMMAND_DELETE);
                    }
                }
                catch (Exception e)
                {
                    return;
                }

                mCommandDelete.DeleteList = iDeleteList;
                PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(mCommandDelete);
            }
        }

        public IPaPptShape IsGroupItem(IPaPptSlide iSlide, String iShapeName)
        {
            IPaPptShape lShape = null;
            for (int i = 0; i < iSlide.Shapes.Count; i++)
            {
                IPaPptGroupShapes lGroupItems = iSlide.Shapes[i].GroupItems;
                if (lGroupItems != null)
                {
                    try
                    {
                        // The first group that contains the name is returned. Groups whose indexer
                        // throws for that name are skipped.
                        lShape = lGroupItems[iShapeName];
                    }
                    catch (Exception e)
                    {
                        continue;
                    }
                    break;
                }
            }
            return lShape;

        }

        private IPaPptShape IsTablePartExisting(PaDpItemBase iItem)
        {
            IPaPptShape lShape = null;
            if (iItem is PaDpTableItem)
            {
                PaDpTableItem lPtt = iItem as PaDpTableItem;
                if (lPtt.IsSplit)
                {
                    for (int i = 0; i < lPtt.PptTables.Count; i++)
                    {
                        // Only parts whose COM object is still valid are looked up. The first part
                        // found on an existing slide keeps the table alive.
                        if (lPtt.PptTables[i].IsTableComObjectValid())
                        {
                            String lSlideId = lPtt.PptTables[i].Slide.SlideID;
                            IPaPptSlide lSlide = null;
                            try
                            {
                                lSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(lSlideId);
                            }
                            catch
                            {
                                lSlide = null;
                            }

                            if (lSlide != null)
                            {
                                String lShapeName = lPtt.PptTables[i].ShapeName;
                                try
                                {
                                    lShape = lSlide.Shapes[lShapeName];
                                }
                                catch
                                {
                                    continue;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return lShape;
        }

        /// <summary>Check whether the Clipboard contains Powerpoint shape(s)</summary>
        /// <param name="iItem"></param>
        private Boolean IsItemInClipboard(PaDpItemBase iItem)
        {
            Boolean lItemInClipboard = false;
            // The clipboard counts as holding a shape when any of its format names contains
            // "shape", compared without regard to case.
            foreach (string lDataFormat in System.Windows.Forms.Clipboard.GetDataObject().GetFormats())
            {
                if (lDataFormat.ToLower().IndexOf("shape") != -1)
                {
                    lItemInClipboard = true;
                    break;
                }
            }
            return lItemInClipboard;
        }


        /// <summary>Registers an additional command processor calling the items</summary>
        /// <param name="iCommandProcessor">the command processor to register</param>
        public void RegisterCommandProcessor(CoCommandProcessor iCommandProcessor)
        {
            // Extra processors report to the same handlers, so their commands also redisplay and
            // sync the items.
            iCommandProcessor.ProcessingStarted +=
               new CoCommandProcessor.ProcessingStartedEventHandler(OnCoCommandProcessor_CommandStarted);
            iCommandProcessor.ProcessingFinished +=
                new CoCommandProcessor.ProcessingFinishedEventHandler(OnCoCommandProcessor_CommandFinished);
        }

        /// <summary>Redisplay all add-in items</summary>
        public void Redisplay()
        {
            Exception exception = null;
            // UpdateItem writes into this snapshot, so it is only valid while Redisplay runs.
            // Outside Redisplay, mViewsTemp is null until the first call, and UpdateItem would
            // then throw.
            mViewsTemp = new Dictionary<string, PaDpItemBase>(mViews);

            DataSourceConfiguration lApplicationVersion = new DataSourceConfiguration();

            // With RFC bundling on, the result-set fetch for every distinct data provider is
            // prepared in one mass call before any item redisplays. Providers are de-duplicated by
            // key string, so two items that share a provider add its query view and selector only
            // once.
            if ((Boolean)lApplicationVersion.RfcBundling.Value)
            {
                Dictionary<String, ICrDataProvider> lDataProviders = new Dictionary<String, ICrDataProvider>();
                foreach (PaDpItemBase lItem in mViews.Values)
                {
                    List<ICrDataProvider> lDataProviderList = new List<ICrDataProvider>();
                    lItem.GetObjectsForMassCall(lDataProviderList);
                    foreach (ICrDataProvider lDataProvider in lDataProviderList)
                    {
                        if (!lDataProviders.ContainsKey(lDataProvider.Key.StringValue))
                        {
                            lDataProviders.Add(lDataProvider.Key.StringValue, lDataProvider);
                        }
                    }
                }

                java.util.List lList = new java.util.ArrayList();
                foreach (ICrDataProvider lDataProvider in lDataProviders.Values)
                {
                    if (lDataProvider.IsQueryViewReady())
                    {
                        lList.add(lDataProvider.CrQueryView.QueryView);
                    }
                    if (lDataProvider.IsSelectorReady())
                    {
                        lList.add(lDataProvider.CrSelector.BicsSelector);
                    }
                }

                // When there are no data providers or no BicsApplication, the preparation service
                // is skipped and each item fetches on its own during Redisplay.
                if (lDataProviders.Count > 0 && BicsApplication != null)
                {
                    IPreparationServiceDescription lPreparationServiceDescription = IPreparationService.SERVICE_TYPE.
                        createServiceDescription(BicsApplication) as IPreparationServiceDescription;
                    IPreparationService lService =
                        BicsApplication.createService(lPreparationServiceDescription, this) as IPreparationService;
                    lService.prepareResultSetFetch(lList, false);
                }
            }

            foreach (PaDpItemBase lView in mViews.Values)
            {
                try
                {
                    lView.Redisplay();
                }
                catch (Exception e)
                {
                    CoLogger.Write("Redisplay of item '" + lView.Key + "' (PowerPoint Shape " + lView.KeyPpt + ") throws an exception", CoLogger.Severity.Error);
                    exception = e;
                }
            }
            // mViews is swapped for mViewsTemp only after every item has redisplayed, because
            // UpdateItem renames keys in mViewsTemp while the loop above is still enumerating
            // mViews. Writing to mViews inside that loop would invalidate the enumerator.
            mViews = mViewsTemp;

            // Each failing item is logged, but only the last exception is rethrown, and only after
            // every item has had its turn and the key swap is done.
            if (exception != null)
            {
                CoNestedException.ThrowNestedException(exception);
            }
        }

        /// <summary>
        /// Returns the CrModelItem via the key of a given PaShapeContextEntry
        /// </summary>
        /// <param name="lContextEntry">Wanted PaShapeContextEntry</param>
        /// <returns>The wanted CrModelItem</returns>
        public CrModelItem GetItem(PaShapeContextEntry lContextEntry)
        {
            String lShapeName = lContextEntry.Shape.ShapeId;
            return base.GetItem(lShapeName);
        }

        /// <summary>
        /// Checks if there is anything stored in mCopyItem
        /// </summary>
        /// <returns>True, wenn an Item is stored in mCopyItem otherwise false</returns>
        public Boolean IsItemInClipboard()
        {
            if (mCopyItem != null)
            {
                return true;
            }
            return false;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return mViews.GetEnumerator();
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Eventhandler for starting events from the CoCommandProcessor, so you can react
        /// to the event. 
        /// </summary>
        /// <param name="iSender">Sender who called this eventhandler.</param>
        /// <param name="iEventArgs">Additional Arguments from the Sender</param>
        private void OnCoCommandProcessor_CommandStarted(Object iSender, CoProcessingStartedEventArgs iEventArgs)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The context is cloned before the command runs, so that the selection can be restored
            // after the command has changed the live context.
            mCommandContext = iEventArgs.Command.CommandContext.Clone() as PaCommandContext;
        }

        /// <summary>Handles request for re-display by calling Redisplay</summary>
        /// <param name="modelApplication">The model application of this event</param>
        private void OnRedisplayNecessary(ICoModel modelApplication)
        {
            OnCoCommandProcessor_CommandFinished(null, null);
        }

        private void CorrectDuplicateShapeNames()
        {
            // check if there were any duplicate shape names created after move to other slides.
            // e.g. query1_query1_table1
            String lNewShapeName = "";
            String lShapeName = "";
            String lSlideId = "";
            Int32 lNbrShapes = -1;
            foreach (PaDpItemBase lItem in Items.Values)
            {
                // Are there more than one shapes named xxyyzz on slide vvv where vvv is current Shape slide. This must be treated when
                // copy/paste or cut/paste is done.

                lShapeName = lItem.KeyPpt.Split(new Char[] { '_' })[1];
                lSlideId = lItem.KeyPpt.Split(new Char[] { '_' })[0];
                lNbrShapes = PaHelper.GetShapesCount(lSlideId, lShapeName);

                // The loop renames until the candidate name is unique on its slide. GetShapesCount
                // is evaluated for the new name, and the item is renamed on each pass.
                while (lNbrShapes > 1)
                {
                    lNewShapeName = PaHelper.IncrementShapeName(lShapeName);
                    lNbrShapes = PaHelper.GetShapesCount(lSlideId, lNewShapeName);
                    lItem.RenameShape(lNewShapeName);
                    lShapeName = lNewShapeName;
                }
            }
        }

        /// <summary>Eventhandler for finishing events from the CoCommandProcessor, so you can react
        /// to the event. 
        /// </summary>
        /// <param name="iSender">Sender who called this eventhandler.</param>
        /// <param name="iEventArgs">Additional Arguments from the Sender</param>
		private void OnCoCommandProcessor_CommandFinished(Object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            // The PowerPoint undo stack is cleared after every command, so that PowerPoint undo
            // and the BI delete undo never both hold the same change.
            ClearPowerPointUndoStack();

            CoCommandBase lCommand = null;
            if (iEventArgs != null)
            {
                lCommand = iEventArgs.Command;
            }

            // After cut and paste items must be repositioned
            if (lCommand == null
                || (!(lCommand is PaCommandDelete) && // deletion takes place direct in OnPowerPointShapes_Delete()
                // after save tlogo/document and save as we don't need to redisplay, because via internal item handling the things are going on.
                    !(lCommand is PaCommandSaveAsTlogo)
                    && !(lCommand is PaCommandSaveAsDocument)
                    && !(lCommand is PaCommandSaveTlogo)
                    && !(lCommand is PaCommandSaveDocument)
                    && !(lCommand is CnCommandValueListOpenPresentationsFromRecentList)
                    && !(lCommand is PaCommandOpenDocument)
                    && !(lCommand is PaCommandOpenTlogo)
                    && !(lCommand is PaCommandValueListOpenPresentation))
                )
            {
                Redisplay();
            }
            if (lCommand != null && lCommand is PaCommandMoveTo)
            {
                CorrectDuplicateShapeNames();
            }

            // After Query recent, no new section is created. 
            if (lCommand != null && lCommand is PaCommandInsertQuery)
            {
                PaCommandInsertQuery lCommandInsertQuery = (PaCommandInsertQuery)iEventArgs.Command as PaCommandInsertQuery;
                if (lCommandInsertQuery.KeyPpt != null && lCommandInsertQuery.KeyPpt.Length > 0)
                {
                    String[] lShapeKeys = lCommandInsertQuery.KeyPpt.Split(new Char[] { '_' });
                    String lKeyBi = "";
                    // The selection context is rebuilt only for a "slideId_shapeName" key with
                    // exactly two parts whose KeyPpt belongs to an existing item.
                    if (lShapeKeys.Length == 2)
                    {
                        foreach (PaDpItemBase lItem in Items.Values)
                        {
                            if (lCommandInsertQuery.KeyPpt.CompareTo(lItem.KeyPpt) == 0)
                            {
                                lKeyBi = lItem.Key;
                                break;
                            }
                        }
                        if (lKeyBi.Length > 0)
                        {
                            PaSelectedCell lNewSelectedCell = new PaSelectedCell(lKeyBi, lShapeKeys[0], lShapeKeys[1]);
                            mCommandContext = new PaCommandContext(lCommand.CommandContext.Views, lNewSelectedCell);
                        }
                    }
                }
            }


            // After Query recent, no new section is created. 
            if (lCommand != null && lCommand is PaCommandInsertQueryRecent)
            {
                return;
            }
            
            // after insert of new (empty) tables no action is the correct, because external command is chained to this command.
            if (lCommand != null && !(lCommand is PaCommandInsertChart)
                && !(lCommand is PaCommandValueListInsertInfoField)
                && !(lCommand is PaCommandMoveTo) 
                && !(lCommand is CoCommandShowHelp) 
                // On refresh (e.g. of master queries) no item could be missing so sync not needed.
                && !(lCommand is CrCommandRefreshWithPrompt)
                )
            {
                // Old bug: To avoid strange formattings we reselect the correspnding ppt shape.
                if (mCommandContext != null && mCommandContext.SelectedCell != null && mCommandContext.SelectedCell.Key != "")
                {
                    PaSelectedCell lSelectedCell = mCommandContext.SelectedCell;
                    
                    PaDpItemBase lItem = null;
                    try
                    {
                        lItem = Items[lSelectedCell.Key];

                        if (lItem != null)
                        {
                            IPaPptShape lShape = lItem.GetShape();

                            // InfoFields: Reselect Shape in case the command deletes all items on a slide because all BI-Data of the slide is eleted
                            // (e.g. drag items out of tlogo). For Tables choosing back the last selected Celly String:E338290
                            if (!(lItem is PaDpTableItem) && lShape != null)
                            {
                                lShape.Select();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write("Context can't be recreated: " + e.ToString(), CoLogger.Severity.Warning);
                        // we cannot expect to find the items, find other way to recreate the context
                        mCommandContext = null;
                    }

                }
            }
            else
            {
                mCommandContext = null;
            }

            PaSession.Instance.PptCallbackHandler.RecalculateContextForCurrentSelection();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        PaDpItemBase SearchPaDpItemBase(String iKey)
        {
            PaDpItemBase iItem=null;

            // Direct keys are found first. Otherwise a shape id of any valid part of a split table
            // maps back to its owning table item, and null is returned when nothing matches.
            if(mViews.ContainsKey(iKey))
                return mViews[iKey];
            
            // search table keys splitted into multiple parts

            PaDpTableItem iTempDpItem=null;
            
            foreach(KeyValuePair<String, PaDpItemBase> lPair in mViews)
            {
                if(lPair.Value is PaDpTableItem)
                {
                    iTempDpItem = (PaDpTableItem) lPair.Value;

                    for(int i=0; i<iTempDpItem.PptTables.Count;i++)
                    {
                        // Table parts whose COM object is no longer valid are skipped, so deleted
                        // parts are never matched.
                        if(iTempDpItem.PptTables[i].IsTableComObjectValid() && iTempDpItem.PptTables[i].ShapeId.Equals(iKey))
                        {
                            return iTempDpItem;
                        }
                    }
                }
            }
            return iItem;
        }
        #endregion
    }
}
