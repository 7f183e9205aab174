/*
 * Loads a style set from an XML file and makes it the active workbook's style set, a stored user
 * set and the default set, with undo support. The first run refuses to go on if any worksheet is
 * protected, then reads and deserializes the file. The loaded set is kept in mStyleSet, so Redo,
 * which calls ExecuteCommand again, reuses it and skips the file and protection steps. Before
 * applying, the values Undo needs are captured: the workbook's previous set, the previous default
 * and any user set of the same name that is being replaced. Errors go to the session messenger,
 * and the command then returns false.
 */
using dramevel.ip.bi.pioneer.common.messagehandling;
using System;
using System.IO;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.main;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandImportStyles : CoCommandBase
    {
        /// <summary>
        /// Set loaded from the file; it stays null until the first successful read, after which
        /// later runs skip the file dialog.
        /// </summary>
        private EaStyleSet mStyleSet;
        /// <summary>
        /// Workbook style set in place before the import. Undo does nothing while it is null, that
        /// is, until an import has been applied.
        /// </summary>
        private EaStyleSet mOldStyleSet;
        private EaStyleSet mOldDefaultStyleSet;
        /// <summary>
        /// User set with the same name that the import replaced, if the user agreed to replace it;
        /// Undo adds it back.
        /// </summary>
        private EaStyleSet mOldUserStyleSet;
        /// <summary>
        /// Answer to the replace question. It stays null unless a user set with the same name
        /// existed, and once it holds a value the question is not asked again.
        /// </summary>
        private DialogResult? mReplaceUserSetSet = null;

        /// <summary>
        /// Path of the file to read. When it is empty, the Open dialog asks for one; callers may
        /// preset it through FileLocation.
        /// </summary>
        protected string mFileLocation;

        /// <summary>
        /// Initializes with the default/fallback values
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.ImportStyles, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.impStyleSet", "Import Style Set..."));                      
        }

        /// <summary>
        /// Initializes the command default values.  
        /// </summary>
        /// <param name="iName">Name of the command - should be unique</param>
        /// <param name="iIconId">Icon id</param>
        /// <param name="iText">Displayed command name</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            IsForcingExecution = false;
            // Marked undoable and changing because it alters the workbook's styles and the
            // manager's sets.
            IsUndoable = true;
            IsChanging = true;                    
        }

        public EaCommandImportStyles(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {            
        }

        public EaCommandImportStyles(CoCommandBase iCommand) 
            : base(iCommand)
        {            
        }

        public string FileLocation
        {
            set
            {
                mFileLocation = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            EaModelWbApplication wbModel = null;
            try
            {
                if (mStyleSet == null)
                {
                    CrModelApplication model = EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                    if (model != null)
                    {
                        wbModel = (EaModelWbApplication)model;
                        EaStylesManager stylesManager = EaSession.Instance.StylesManager;
                        // A worksheet with protected contents stops the import with a warning that
                        // names the sheet, before any file is read.
                        foreach (EaWorksheet ws in wbModel.Worksheets)
                        {
                            if (ws.Worksheet.ProtectContents)
                            {
                                int MessengerTextId = 105084;
                                CoMessengerConfig msgConfig = new CoMessengerConfig(CoeMessageType.Warning, MessengerTextId);
                                msgConfig.Var1 = ws.Worksheet.Name;
                                EaSession.Instance.Messenger.Add(msgConfig, null);
                                return false;
                            }
                        }

                        if(string.IsNullOrEmpty(mFileLocation))
                        {
                            IXlApplication xlApp = EaSession.Instance.XlApplication;
                            // A null return leaves mFileLocation null, so nothing is loaded and
                            // the method falls through to the final return false.
                            mFileLocation = xlApp.GetOpenFilename("SAP Styles (*.xml), *.xml", 1);
                        }
                        
                        if (mFileLocation != null)
                        {
                            EaStyleSet tempStyle = null;
                            FileStream stream = null;

                            try
                            {
                                // The stream is closed in the finally block even if
                                // deserialization throws; the exception then reaches the outer
                                // catch.
                                stream = new FileStream(mFileLocation, FileMode.Open, FileAccess.Read);
                                XmlSerializer xmlDeSerializer = new XmlSerializer(typeof(EaStyleSet));
                                tempStyle = (EaStyleSet)xmlDeSerializer.Deserialize(stream);
                                // Name should be based on file name rather than style name
                                if (!mFileLocation.Equals(tempStyle.Name))
                                {
                                    tempStyle.Name = Path.GetFileNameWithoutExtension(mFileLocation);
                                }
                                mStyleSet = tempStyle;
                            }
                            finally
                            {
                                if(stream != null)
                                {
                                    stream.Close();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Redo path: the set is already loaded, so the currently active workbook is
                    // targeted instead of resolving the model from the context.
                    wbModel = EaSession.Instance.ActiveWbApplication;
                }

                if (mStyleSet != null)
                {
                    try
                    {
                        bool doUpdate = true;
                        // Screen updating is off for the whole apply and is turned back on in the
                        // finally block, even on failure.
                        EaSession.Instance.XlApplication.ScreenUpdating = false;
                        EaStylesManager stylesManager = EaSession.Instance.StylesManager;

                        // A name that the manager's other style-set lookup already knows is
                        // refused with an error, and nothing is applied. The replace question
                        // below can still be asked.
                        if (stylesManager.GetSapStyleSet(mStyleSet.Name) != null)
                        {
                            int MessengerTextId = 105083;
                            CoMessengerConfig msgConfig = new CoMessengerConfig(CoeMessageType.Error, MessengerTextId);
                            msgConfig.Var1 = mStyleSet.Name;
                            EaSession.Instance.Messenger.Add(msgConfig, null);
                            doUpdate = false;
                        }

                        // Cancel keeps doUpdate false. OK records the existing user set so Undo
                        // can put it back.
                        if (!mReplaceUserSetSet.HasValue && stylesManager.GetUserStyleSet(mStyleSet.Name) != null)
                        {
                            string question = CoLanguageOptions.GetLocalizedText("msg.xl.sty.alreadyExists", "{0} style set already exists. Do you want to replace it?", new Object[] { mStyleSet.Name });
                            string title = CoLanguageOptions.GetLocalizedText("tit.xl.sty.saveconfirm", "Confirm Save");
                            mReplaceUserSetSet = System.Windows.Forms.MessageBox.Show(question, title, System.Windows.Forms.MessageBoxButtons.OKCancel);
                            if (mReplaceUserSetSet != System.Windows.Forms.DialogResult.OK)
                            {
                                doUpdate = false;
                            }
                            else
                            {
                                mOldUserStyleSet = stylesManager.GetUserStyleSet(mStyleSet.Name);                                
                            }
                        }

                        if (doUpdate)
                        {
                            // Each old value is read just before it is overwritten: the workbook
                            // set before Update, and the default before SetDefaultStyleSet. This
                            // gives Undo the pre-import state.
                            stylesManager.AddUserStyleSet(mStyleSet);
                            mOldStyleSet = wbModel.GetStylesRuntime().GetStyleSet();
                            wbModel.GetStylesRuntime().Update(mStyleSet);
                            mOldDefaultStyleSet = stylesManager.GetDefaultStyleSet();
                            stylesManager.SetDefaultStyleSet(mStyleSet);
                            result = true;
                        }
                    }
                    finally
                    {
                        EaSession.Instance.XlApplication.ScreenUpdating = true;
                    }
                    // Returns here whether or not the update ran. The final return false covers a
                    // cancelled or missing file and a missing model.
                    return result;
                }
            }
            
            catch (Exception e)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e), null);
            }

            return false;           
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // Before anything has been loaded, the text is shown with an empty name.
                string name = "";
                if (mStyleSet != null)
                {
                    name = mStyleSet.Name;
                }
                return CoLanguageOptions.GetLocalizedText("btn.xl.rbn.impStlSet.undo", "Import Style Set {0}", new Object[] { name });
            }
        }

        public override bool Undo()
        {
            bool result = false;
            try
            {
                EaModelWbApplication wbModel = EaSession.Instance.ActiveWbApplication;
                // Does nothing unless an import was applied and a workbook is active. The imported
                // set is removed before the replaced user set is added back.
                if(wbModel != null && mOldStyleSet != null)
                {
                    ApplyStyle(wbModel, mOldStyleSet);
                    EaStylesManager stylesManager = EaSession.Instance.StylesManager;
                    if (mOldDefaultStyleSet != null)
                    {
                        stylesManager.SetDefaultStyleSet(mOldDefaultStyleSet);
                    }    
                    
                    if (mStyleSet != null)
                    {
                        stylesManager.RemoveUserStyleSet(mStyleSet);
                    }

                    if (mOldUserStyleSet != null)
                    {
                        stylesManager.AddUserStyleSet(mOldUserStyleSet);
                    }

                    result = true;
                }
            }
            catch (Exception e)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e), null);
            }
            return result;
        }

        public override bool Redo()
        {
            bool result = false;
            try
            {
                // Runs ExecuteCommand again. Because mStyleSet is kept, Redo neither opens a file
                // nor repeats the protection check.
                result = ExecuteCommand();
            }
            catch (Exception e)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e), null);
            }
            return result;
        }

        /// <summary>
        /// Applies a style set to the given workbook with screen updating off, restoring it in the
        /// finally block; Undo uses it.
        /// </summary>
        private void ApplyStyle(EaModelWbApplication iWbModel, EaStyleSet iStyle)
        {
            EaSession.Instance.XlApplication.ScreenUpdating = false;
            try
            {
                iWbModel.GetStylesRuntime().Update(iStyle);
            }
            finally
            {
                EaSession.Instance.XlApplication.ScreenUpdating = true;
            }
        }

        protected override void CommandAllowed(CoCommandContext iContext)
        {
            // Enabled only when the first view's model object resolves to an application model.
            Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
        }
    }
}
