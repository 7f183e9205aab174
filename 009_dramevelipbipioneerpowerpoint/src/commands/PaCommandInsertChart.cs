/*
 * Inserts a chart item bound to the data provider behind a selected table cell or pioneer shape,
 * and supports undo and redo of that insertion. On the first run, ExecuteCommand records the
 * source table's key and grid settings from the context. After a successful insert it keeps the
 * generated item key and the item's KeyPpt. Undo uses those keys to delete the chart's shape and
 * item. Redo sets mIsRedo before calling base.Redo, so ExecuteCommand rebuilds the chart from the
 * stored table key and reuses the same item key.
 */
using System;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.PowerPoint;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.contextExtries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{

    /// <summary>
    /// The command PaCommandInsertChart.
    /// </summary>
    [Serializable]
    public class PaCommandInsertChart : PaCommandBase
    {
        /// <summary>
        /// Whether the command is executed as redo.
        /// </summary>
        protected bool mIsRedo;

        /// <summary>
        /// Initialization.
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_INSERT_CHART, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertChartsh", "Chart"));
        }

        /// <summary>
        /// Initialization of the Attributes.
        /// </summary>
        /// <param name="iName">Identifier for the command.</param>
        /// <param name="iIconId">Icon.</param>
        /// <param name="iText">Text that should appear in the menu.</param>
        /// <exception cref="ArgumentNullException">Parameter iName or iText is null.</exception>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            // Unlike the contents command this one is undoable, and Undo and Redo below depend on
            // the keys saved by ExecuteCommand.
            IsChanging = true;
            IsUndoable = true;
        }
        /// <summary>
        /// The ItemGeneratedKey
        /// </summary>
        [NonSerialized]
        private string mItemGeneratedKey = "";
        /// <summary>
        /// The KeyPpt.
        /// </summary>
        private string mKeyPpt = "";
        /// <summary>
        /// Key of the table item the chart was built from. It is captured from the context on the
        /// first run and used on redo to find that item again.
        /// </summary>
        private string mTableKey = "";
        /// <summary>
        /// Grid settings copied from the source table item and passed to the new chart item; they
        /// are kept for redo.
        /// </summary>
        private string mGridSettings = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="PaCommandInsertChart"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public PaCommandInsertChart(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PaCommandInsertChart"/> class.
        /// </summary>
        /// <param name="iCommand">The command.</param>
        public PaCommandInsertChart(CoCommandBase iCommand)
        : base(iCommand)
        {
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            string myPptItemKey = null;
            ICrDataProvider myDp = null;
            PaDpChartItem myPptItem = null;

            CrModelApplication myCrModelApplication;

            // On redo the context is not read at all: the application comes from the session and
            // everything else comes from the stored keys.
            if (mIsRedo)
            {
                myCrModelApplication = PaSession.Instance.ActiveApplication;
            }
            else
            {
                // At most one of the two checks can match, and each copies the table key and grid
                // settings from the source item. Any other first view leaves them as they were,
                // which is empty strings on a first run.
                if (this.CommandContext.FirstView is PaCellContextEntry)
                {
                    PaCellContextEntry myCellContextEntry = (this.CommandContext.FirstView as PaCellContextEntry);
                    if (myCellContextEntry != null)
                    {
                        PaDpTableItem myTableItem = myCellContextEntry.TableItem;
                        this.mTableKey = myTableItem.Key;
                        this.mGridSettings = myTableItem.GridSettings;
                    }
                }
                if (this.CommandContext.FirstView is PaShapeContextEntry)
                {
                    PaShapeContextEntry myShapeContextEntry = (this.CommandContext.FirstView as PaShapeContextEntry);
                    if (myShapeContextEntry != null)
                    {
                        PaDpItemBase myTableItem = myShapeContextEntry.PioneerItem;
                        this.mTableKey = myTableItem.Key;
                        this.mGridSettings = myTableItem.GridSettings;
                    }
                }
                myCrModelApplication = CrTypes.Instance.TryGetCrModelApplication(this.CommandContext.FirstView.ModelObject);
            }

            // Without a model application or its data provider manager, the command returns false
            // and nothing is created.
            if (myCrModelApplication != null && myCrModelApplication.DataProviderManager != null)
            {
                if (mIsRedo)
                {
                    // The stored table key finds the source item again, and the key of its model
                    // object names the data provider. If the item is gone, myDp stays null and the
                    // command returns false. An item of another type makes the cast throw
                    // InvalidCastException.
                    ICrModel myPptTableItem = myCrModelApplication.ItemManager.GetItem(mTableKey);
                    if(myPptTableItem != null && ((PaDpItemBase)myPptTableItem).ModelObject != null)
                    {
                        string myDp2Key = ((PaDpItemBase)myPptTableItem).ModelObject.Key.StringValue;
                        myDp = myCrModelApplication.DataProviderManager.GetDataProvider(myDp2Key);
                    }
                }
                else
                {
                    myDp = (ICrDataProvider)CrTypes.Instance.TryGetDataProvider(this.CommandContext.FirstView.ModelObject);
                }

                if (myDp != null)
                {
                    // mItemGeneratedKey starts as an empty string, not null; a new key is
                    // generated when it is null or empty.
                    if(string.IsNullOrEmpty(mItemGeneratedKey))
                    {
                        // Reusing the stored key on redo gives the rebuilt chart the same key, so
                        // a later Undo finds it again.
                        myPptItemKey = myCrModelApplication.ItemManager.GenerateNewItemKey("Chart");
                    }
                    else
                    {
                        myPptItemKey = mItemGeneratedKey;
                    }

                    //Create Item
                    myPptItem = new PaDpChartItem(myDp, this.mGridSettings, myPptItemKey);
                    // The keys are stored only after AddItem succeeds. A failed first run
                    // therefore leaves mItemGeneratedKey empty, and the next attempt generates a
                    // fresh key.
                    try
                    {
                        PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(myPptItem);
                        mItemGeneratedKey = myPptItemKey;
                        mKeyPpt = myPptItem.KeyPpt;
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Rollback: if the partly created chart already has a shape, that shape is
                        // deleted together with the item before the error is reported.
                        if (myPptItem != null)
                        {
                            if (myPptItem.GetShape() != null)
                            {
                                myPptItem.GetShape().Delete();
                            }
                            PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(myPptItem, true);
                        }
                        // The failure is logged at Information severity, while the user sees an
                        // error message with code 111004 through the session messenger.
                        CoLogger.Write("Chart can't be inserted! " + e.ToString(), CoLogger.Severity.Information, (ILogCategory)null);
                        int errorCode = 111004;
                        CoMessengerConfig Myconfig = new CoMessengerConfig(CoeMessageType.Error, errorCode);
                        PaSession.Instance.Messenger.Add(Myconfig, null);
                        // The callback handler's slide context entry is reset to the active slide
                        // after the failure.
                        PaSession.Instance.PptCallbackHandler.SetPaSlideContextEntry(PaHelper.GetActiveSlide());
                        return false;
                    }
                } 
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Undo the command.
        /// </summary>
        public override bool Undo()
        {
            // base.Undo runs first, but the return value is decided only by the checks below.
            base.Undo();
            bool retVal = true;
         
            CrModelApplication myCrModelApplication = PaSession.Instance.ActiveApplication;
            // Undo returns false on a null key or when there is no active application. The key can
            // be null because mItemGeneratedKey is NonSerialized and may be null after
            // deserialization. An empty key, left by a failed insert, still passes this check.
            if (mItemGeneratedKey != null && myCrModelApplication != null)
            {
                ICrModel tempItem = myCrModelApplication.ItemManager.GetItem(mItemGeneratedKey);
                // Only a PaDpChartItem is removed. If the key finds nothing, or an item of another
                // type, Undo still returns true.
                if (tempItem is PaDpChartItem)
                {
                    IPaPptShape tempShape = ((PaDpChartItem)tempItem).GetShape();
                    if (tempShape != null)
                    {
                        tempShape.Delete();
                    }
                    PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem((PaDpChartItem)tempItem, true);
                    retVal = true;
                }      
                // Runs whether or not the chart was found, and takes the chart's KeyPpt out of the
                // manager's deleted items after the DeleteItem call above.
                PaSession.Instance.ActiveModelApplication.ItemManager.RemoveFromDeletedItems(mKeyPpt);
            }
            else
            {
                retVal = false;
            }   
            return retVal;
        }

        /// <summary>
        /// Redo the command.
        /// </summary>
        public override bool Redo()
        {
            // Redo runs only when both keys are non-null. mIsRedo is not cleared afterward, so
            // later runs of ExecuteCommand on this instance also take the redo path.
            bool retVal = false;
            if (this.mItemGeneratedKey != null && this.mTableKey != null)
            {
                this.mIsRedo = true;
                retVal = base.Redo();
            }
            return retVal;
        }


        /// <summary>
        /// returns text are displayed in edit-menu for undo/redo
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.InsertChartUndo", "Insert Chart");
            }
        }

        /// <summary>
        /// updates the state of the command
        /// </summary>
        /// <param name="iCommandContext">current context</param>  
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool isInVisible = false;
            // Enabled for a table cell, or for a shape whose pioneer item is a PaDpInfoFieldItem,
            // and only when a query view can be resolved from the first view's model object.
            // ExecuteCommand reads the table key from any pioneer shape item, so this check is
            // what limits shapes to info-field items.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null &&
                (iCommandContext.FirstView is PaCellContextEntry || (iCommandContext.FirstView is PaShapeContextEntry && (iCommandContext.FirstView as PaShapeContextEntry).PioneerItem != null
                && (iCommandContext.FirstView as PaShapeContextEntry).PioneerItem is PaDpInfoFieldItem)))
            {
                if (CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null)
                {
                    isInVisible = true;
                }
            }
            Enabled = isInVisible;
            VisibleInContextMenu = isInVisible;
        }
    }
}
