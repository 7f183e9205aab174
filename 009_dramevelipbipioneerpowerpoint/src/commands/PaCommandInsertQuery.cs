/*
 * Inserts a data-provider table into the active PowerPoint slide as a command that can be undone
 * and redone. EndExecute builds a PaDpTableItem from the data provider, adds it to the item
 * manager, and records its key, fit data, PowerPoint key and slide index. A redo uses those values
 * to rebuild the same table on the same slide. Undo looks the item up by the recorded key, deletes
 * its shapes and the item, and then clears the PowerPoint key from the manager's deleted items.
 * Fields not marked NonSerialized are written when the command is serialized.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.delegates;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    public class PaCommandInsertQuery : CrCommandInsertQuery
    {
        /// <summary>
        /// Key of item that should be inserted
        /// </summary>
        [NonSerialized]
        private string _itemGeneratedKey = string.Empty;

        /// <summary>
        /// Assigned to the table item before it is added; it can only be set from outside, never
        /// read.
        /// </summary>
        [NonSerialized]
        private string _gridSettings = string.Empty;
        /// <summary>
        /// Holds the formats last reported by the table and reapplied on redo; it stays null until
        /// the TableFormatsChanged event fires.
        /// </summary>
        [NonSerialized]
        private List<PaConstants.TableFormat> _tableFormats;

        /// <summary>
        /// The PowerPoint-side key read back from the added item; Undo uses it to remove the entry
        /// from the manager's deleted items.
        /// </summary>
        private string _keyPpt = string.Empty;
        /// <summary>
        /// Max rows, max columns, header rows and the split flag captured after an insert, which
        /// redo passes back to the table constructor.
        /// </summary>
        private PaConstants.FitData _fitData;
        /// <summary>
        /// The slide that was selected on the first run; redo places the table on that slide alone.
        /// </summary>
        private int _slideIndex;

        public string KeyPpt
        {
            get { return _keyPpt; }
            set { _keyPpt = value; }
        }

        public string GridSettings
        {
            set { _gridSettings = value; }
        }

        #region Inits

        protected override void Init()
        {
            this.Init("dramevel.ip.bi.pioneer.core.command.insertQuery", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.dc.othsrc.lbl", "Other Data Source..."));
      
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
        }

        #endregion

        #region Constructors

        public PaCommandInsertQuery(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public PaCommandInsertQuery(CoCommandBase command)
            : base(command)
        {
        }

        #endregion

        #region Public and protected methods

        protected override bool EndExecute()
        {
            // On redo the session's active application is used, otherwise the application is
            // resolved from the context's first view; without a data provider manager the command
            // fails.
            CrModelApplication ma = _isRedo ? PaSession.Instance.ActiveApplication : CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if (ma?.DataProviderManager == null)
                return false;

            // The provider is looked up by _dpKey, a field of the base class.
            ICrDataProvider dpFrom = ma.DataProviderManager.GetDataProvider(_dpKey);

            // A key kept from an earlier run is reused, so redo recreates the table under the same
            // key; a new key is generated only when the field is null or empty.
            string key = string.IsNullOrEmpty(_itemGeneratedKey) ? ma.ItemManager.GenerateNewItemKey("Shape") : _itemGeneratedKey;

            PaDpTableItem tableItem;

            // Redo rebuilds the table with the stored slide and fit data, redraws it, and then
            // restores the formats captured from the earlier run.
            if (_isRedo)
            {
                List<int> slideIndices = new List<int> { _slideIndex };
                tableItem = new PaDpTableItem(dpFrom, key, slideIndices, null, _fitData.IsSplitted, _fitData.MaxRows, _fitData.MaxCols, _fitData.HeaderRows)
                                                            {
                                                                RedisplayRequired = true
                                                            };
                tableItem.Redisplay();

                tableItem.TableFormats = _tableFormats;
            }
            else
            {
                tableItem = new PaDpTableItem(dpFrom, key);
                // The first run records the selected slide so that a later redo can target it.
                _slideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
            }

            try
            {
                tableItem.GridSettings = _gridSettings;
                PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(tableItem);
                tableItem.TableFormatsChanged += TableFormatsHaveChanged;
                // The key, fit data and PowerPoint key are stored only after AddItem succeeds, so
                // a failed insert keeps the values from the previous run.
                _itemGeneratedKey = key;
                _fitData = new PaConstants.FitData(tableItem.MaxRows, tableItem.MaxCols, tableItem.HeaderRows, tableItem.IsSplit);
                _keyPpt = tableItem.KeyPpt;
                return true;
            }
            catch (Exception iEx)
            {
                // Removes the shape if one was created, then the item, logs and shows warning
                // 111004, and resets the slide context entry to the active slide.
                tableItem.GetShape()?.Delete();

                PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(tableItem, true);
                CoLogger.Write(string.Format("Exported table can't be inserted! {0}", iEx), CoLogger.Severity.Warning, null);
                var message = new CoMessengerConfig(CoeMessageType.Warning, 111004);
                PaSession.Instance.Messenger.Add(message);
                PaSession.Instance.PptCallbackHandler.SetPaSlideContextEntry(PaHelper.GetActiveSlide());
                return false;
            }
        }

        /// <summary>
        /// Keeps the latest formats reported by the inserted table so that redo can reapply them.
        /// </summary>
        private void TableFormatsHaveChanged(object sender, PaTableFormatsChangedEventArgs e)
        {
            _tableFormats = e.TableFormats;
        }

        public override bool Undo()
        {
            CrModelApplication ma = PaSession.Instance.ActiveApplication;
            if (_itemGeneratedKey == null || ma == null)
                return false;

            // When the item list exists but is empty, the manager is synced to the presentation's
            // slide count before the lookup.
            if (ma.ItemManager.Items != null && ma.ItemManager.Items.Count == 0)
            {
                ((PaItemManager)ma.ItemManager).Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
            }
            // The base undo and the deletions run only when the key resolves to a table item; if
            // it does not, Undo still returns true.
            if (ma.ItemManager.GetItem(_itemGeneratedKey) is PaDpTableItem item)
            {
                base.Undo();

                PaDpTableItem objTableItem = item;

                foreach (IPaPptShape objShape in objTableItem.GetShapes())
                {
                    objShape?.Delete();
                }

                PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(objTableItem, true);
            }

            // Runs whether or not the item was found.
            PaSession.Instance.ActiveModelApplication.ItemManager.RemoveFromDeletedItems(_keyPpt);
            return true;
        }

        public override bool Redo()
        {
            bool blnRet = false;
            // Redo delegates to the base class only while a key is present; otherwise it returns
            // false.
            if (_itemGeneratedKey != null)
            {
                blnRet = base.Redo();
            }
            return blnRet;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Enabled only when the first view has a model object and is not the empty context
            // entry; the same value sets visibility in the context menu.
            var blnSetEnabled = commandContext?.FirstView?.ModelObject != null && !(commandContext.FirstView is PaEmptyContextEntry);

            Enabled = blnSetEnabled;
            VisibleInContextMenu = blnSetEnabled;
        }

        #endregion

    }
}
