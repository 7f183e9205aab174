/*
 * Inserts an info field item bound to the data provider of the selected table or shape, and
 * removes or recreates it for Undo and Redo. On the first run the model application and data
 * provider come from the command context, and the source item's key is kept in mTableKey. On Redo
 * they are looked up again from that key instead. After a successful insert the generated key,
 * label and KeyPpt are stored, so Redo reuses the key and Undo can find the item, delete its shape
 * and the item, and clear its KeyPpt from the deleted items.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    public class PaCommandValueListInsertInfoField : CrCommandValueListInsertInfoField
    {


        /// <summary>
        /// Set by Redo so that ExecuteSpecific resolves its data provider from mTableKey instead of
        /// the command context.
        /// </summary>
        protected bool mIsRedo = false;
        /// <summary>
        /// Key of item that should be inserted
        /// </summary>
        [NonSerialized]
        private string mItemGeneratedKey = "";
        /// <summary>
        /// KeyPpt of the inserted item; Undo passes it to RemoveFromDeletedItems.
        /// </summary>
        private string mKeyPpt = "";
        /// <summary>
        /// Key of the table or shape item the field was inserted from; Redo uses it to find the
        /// data provider again.
        /// </summary>
        private string mTableKey = "";

        /// <summary>
        /// Label of the inserted item, shown by UndoRedoDisplayText; empty until an insert
        /// succeeds.
        /// </summary>
        private string mUndoRedoText = "";
        
        #region Inits
        protected override void Init()
        {
            this.Init("dramevel.ip.bi.core.command.InsertCatalogField", -1 , CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.lbl", "Info Field"));
        }
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = true;
        }
        #endregion

        #region Constructors
        public PaCommandValueListInsertInfoField(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }
        public PaCommandValueListInsertInfoField(CoCommandBase iCommand)
            : base(iCommand)
        {
        }
        #endregion

        #region Public and protected methods

        protected override bool ExecuteSpecific()
        {
            string key;

            CrModelApplication ma;
            // mInfoFieldType is not declared in this class; it selects which info field type is
            // passed to the new item.
            CreInfoFieldType ift = mInfoFieldType;
            ICrDataProvider dp = null;

            if (mIsRedo == true)
            {
                ma = PaSession.Instance.ActiveApplication;

                // The source table may no longer exist, so GetItem's result is checked before it
                // is used.
                PaDpItemBase item = (PaDpItemBase)ma.ItemManager.GetItem(mTableKey);
            
                if (item != null && item.ModelObject != null)
                {
                    string typeKeyString = item.ModelObject.Key.StringValue;
                    dp = ma.DataProviderManager.GetDataProvider(typeKeyString);
                }
            }
            else
            {
                // On the first run the application and data provider come from the first view's
                // model object; if dp is null, nothing is inserted and the method returns false.
                ma = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

                dp = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);

                // A cell entry records its table item's key and a shape entry its PioneerItem key;
                // for any other view mTableKey keeps its previous value, empty on the first run.
                if (CommandContext.FirstView is PaCellContextEntry)
                {
                    PaCellContextEntry objConteEntry = (PaCellContextEntry)CommandContext.FirstView;
                    if (objConteEntry != null)
                    {
                        PaDpTableItem item = objConteEntry.TableItem;
                        mTableKey = item.Key;
                    }
                }
                if (CommandContext.FirstView is PaShapeContextEntry)
                {
                    PaShapeContextEntry objCxtEntry = (PaShapeContextEntry)CommandContext.FirstView;
                    if (objCxtEntry != null)
                    {
                        PaDpItemBase item = objCxtEntry.PioneerItem;
                        mTableKey = item.Key;
                    }
                }
            }

            if (dp != null)
            {
                // The first successful run generates a new key with the "Shape" argument; later
                // runs such as Redo after Undo reuse the stored key, so the recreated item carries
                // the key Undo looks up.
                if (string.IsNullOrEmpty(mItemGeneratedKey))
                {
                    key = ma.ItemManager.GenerateNewItemKey("Shape");
                }
                else
                {
                    key = mItemGeneratedKey;
                }
                PaDpInfoFieldItem iFieldItem = null;
                try
                {

                    iFieldItem = new PaDpInfoFieldItem(dp, ift, key, null);
                    // The item is added through ActiveModelApplication's item manager, although
                    // the key was generated by ma's item manager.
                    PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(iFieldItem);

                    // State is stored only after AddItem returns, so a failed insert leaves the
                    // previous key, label and KeyPpt unchanged.
                    mItemGeneratedKey = key;
                    mUndoRedoText = iFieldItem.Label;
                    mKeyPpt = iFieldItem.KeyPpt;
                    return true;
                }
                catch (Exception iEx)
                {
                    // On failure, a shape already created for the item is deleted, the exception
                    // is logged as a warning, and a warning message is queued before returning
                    // false.
                    if (iFieldItem != null && iFieldItem.GetShape() != null)
                        iFieldItem.GetShape().Delete();

                    CoLogger.Write("Exported chart can't be inserted! " + iEx.ToString(), CoLogger.Severity.Warning, null);
                    CoMessengerConfig message = new CoMessengerConfig(CoeMessageType.Warning, 111004);
                    PaSession.Instance.Messenger.Add(message);
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Returns false only when mItemGeneratedKey is null or there is no active application; a
        /// missing item still counts as success, and the KeyPpt is removed from the deleted items
        /// in either case.
        /// </summary>
        public override bool Undo()
        {
            bool blnRes = true;
            CrModelApplication ma = PaSession.Instance.ActiveApplication;
            if (mItemGeneratedKey != null && ma != null)
            {
                // An empty item list is first synced with the active presentation's slide count
                // before the item is looked up.
                if (ma.ItemManager.Items != null && ma.ItemManager.Items.Count == 0)
                {
                    ((PaItemManager)ma.ItemManager).Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
                }

                ICrModel item = ma.ItemManager.GetItem(mItemGeneratedKey);

                if (item is PaDpInfoFieldItem)
                {
                    // The item's shape is deleted before the item itself is removed from the item
                    // manager.
                    IPaPptShape objShape = ((PaDpInfoFieldItem)item).GetShape();
                    if (objShape != null)
                    {
                        objShape.Delete();
                    }

                    PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(((PaDpInfoFieldItem)item), true);
                }

                PaSession.Instance.ActiveModelApplication.ItemManager.RemoveFromDeletedItems(mKeyPpt);
            }
            else
            {
                blnRes = false;
            }
            return blnRes;
        }

        /// <summary>
        /// Reruns ExecuteSpecific in redo mode when both keys are non-null and returns its result;
        /// otherwise returns false.
        /// </summary>
        public override bool Redo()
        {
            bool blnRet = false;
            if (mItemGeneratedKey != null && mTableKey != null)
            {
                mIsRedo = true;
                blnRet = ExecuteSpecific();
            }
            return blnRet;
        }


        public override string UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("cmd.xl.inffld.UndoText", "Insert Info Field {0}", mUndoRedoText); }
        }

        /// <summary>
        /// Enabled and shown in the context menu only when the first view is a non-empty context
        /// entry whose model object resolves to a CrQueryView; a null context, view or model object
        /// leaves both false.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool blnSetEnabled = false;
            if (iCommandContext != null)
            {

                if (iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
                {
                    if (!(iCommandContext.FirstView is PaEmptyContextEntry))
                    {
                        CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                        if (crQueryView != null)
                        {
                            blnSetEnabled = true;
                        }
                    }
                }
            }

            Enabled = blnSetEnabled;
            VisibleInContextMenu = blnSetEnabled;
        }


        #endregion






    }
}
