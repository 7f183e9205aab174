/*
 * A save command for PowerPoint presentations built on the shared document save. It lets
 * registered ISaveWorkbookToServerEventHandler plugins veto the server save. SaveToTemp polls the
 * handlers and records any veto in a field. SaveToServer reads that field to skip the upload, and
 * it still reports the outcome to every handler. A CrBoeException during the save is logged and
 * also shown to the user; any other exception is only logged.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    using System;
	using System.Linq;

	using dramevel.ip.bi.analysis.api.main;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Logging;
	using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.utils;

    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;

    using dramevel.ip.bi.pioneer.core.boe;
    using dramevel.ip.bi.pioneer.core.documents;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.core.models.properties;
    using dramevel.ip.bi.pioneer.core.office;
    using dramevel.ip.bi.pioneer.core.serializing;

    using dramevel.ip.bi.pioneer.powerpoint.items;
    using dramevel.ip.bi.pioneer.powerpoint.main;
    using dramevel.ip.bi.pioneer.powerpoint.models;
    using dramevel.ip.bi.pioneer.powerpoint.utils;

    [Serializable]
    public class PaCommandSaveDocument : CnCommandSaveDocument
    {

		#region Fields, Enums (incl. Properties) 
		/// <summary>
		/// Not serialized, so it is false after deserialization. Each SaveToTemp call resets it
		/// before setting it again.
		/// </summary>
		[NonSerialized]
		private bool _anyPluginCancelledBeforeSave = false;
    	#endregion

    	#region Init 

    	protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveDocument",
                 -1,
				 dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres", "Save Presentation"));
            _saveAs = false;
        }

		#endregion

		#region Constructors (incl. Init and Destructor, protected and private) 

    	public PaCommandSaveDocument(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public PaCommandSaveDocument(CoCommandBase command)
            : base(command)
        {
        }

        #endregion
        
        #region functions (not event type) 

        protected override bool ExecuteCommand()
        {
            bool wAny = false;
            try
            {
                // With no active application, nothing is saved and the command returns false.
                if (PaSession.Instance.ActiveApplication != null)
                {
                   
					wAny = base.ExecuteCommand();
                   
                    // The base result is kept, so a base save that returns false counts as failure here.
                }
			}
			catch (CrBoeException ex)
			{
				CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
				PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
			}
			catch (Exception ex)
			{
				CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
			}
			return wAny;
		}

		/// <summary>
		/// Every handler shares one ref flag. Once a handler sets it to true, later handlers see
		/// true as well, and the veto stays recorded even if a later handler sets it back. The temp
		/// save runs in either case; the veto only affects SaveToServer.
		/// </summary>
		protected override bool SaveToTemp(ICrOfficeDocument document)
		{
			_anyPluginCancelledBeforeSave = false;
			bool cancelTLogoSaving = false;
			foreach (var aoEventHandler in PaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>())
			{

				aoEventHandler.BeforeAoWorkbookSave(ref cancelTLogoSaving);
				if (cancelTLogoSaving)
				{
					_anyPluginCancelledBeforeSave = true;
				}

			}
			return base.SaveToTemp(document);
		}

		protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
		{
			bool result = false;

			if(!_anyPluginCancelledBeforeSave)
			{
				result = base.SaveToServer(officeDocument, browsingModel);
			}

			//Notification of successfully saving to server is always sended - even though the saving process was not started (because a plugin was not ready).
			//The received boolean, if saving to server succeeded, is true or false in order if if plugin called saving the workbook to server results to TRUE or FALSE
			PaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>().ToList()
				.ForEach(x => { x.AfterAoWorkbookSave(result); });
				

			return result;
		}

		/// <summary>
		/// Forwards every argument unchanged, adding a fixed true just before createUniqueFilename.
		/// </summary>
		protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy, bool createUniqueFilename = true)
		{
			return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt, createdBy, true, createUniqueFilename);
		}

		#endregion
	}
}
