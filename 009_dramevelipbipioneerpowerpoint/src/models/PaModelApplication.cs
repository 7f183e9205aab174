/*
 * Add-in model state for one PowerPoint presentation, layered on the shared model base. After a
 * document opens, AdjustAfterOpen restores stored state from the presentation, runs the system
 * migration if needed, clears the modified flag, takes over pending server document details from
 * the session and can request a refresh. Before saving, BeforeWorkbookSave writes the session's
 * active presentation state and serializes this model into the presentation. DetermineSaveVersion
 * picks the version number reported by SaveDocumentVersion. Fields marked NonSerialized are left
 * out when the model itself is serialized.
 */
using BiControls.ViewModels;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Microsoft.Office.Interop.PowerPoint;
using System;
using dramevel.ip.bi.pioneer.core.models.items;
using GalaSoft.MvvmLight.Messaging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Interfaces.Ppt;
namespace dramevel.ip.bi.pioneer.powerpoint.models
{
	[Serializable]
	public class PaModelApplication : CrModelApplication
	{
		/// <summary>
		/// Not serialized, so this initial value of 1 holds only for instances built by a
		/// constructor.
		/// </summary>
		[NonSerialized] 
		private int mSaveDocumentVersion = 1;

		/// <summary>
		/// The result is bound to the given presentation and takes its name as the document
		/// name.
		/// </summary>
		public static PaModelApplication GetPresentationModelApplication(IPaPptPresentation iPresentation)
		{
			PaModelApplication paModelApplication = new PaModelApplication(iPresentation);
			
			
			return paModelApplication;
		}

		/// <summary>
		/// This flag is serialized along with the model.
		/// </summary>
		private bool mWasNeverActivated = true;
		[NonSerialized] 
		private IPaPptPresentation mPresentation;
		[NonSerialized] 
		private int mLoadDocumentVersion;
		
		public PaModelApplication()
		{
			
			// Binds to the active presentation when the session has an application; otherwise
			// mPresentation stays null.
			if (PaSession.Instance.PptApplication != null)
			{
				mPresentation = PaSession.Instance.PptApplication.ActivePresentation;
			}
		}

		public PaModelApplication(IPaPptPresentation iPresentation)
		{
			mPresentation = iPresentation;
			// iPresentation must not be null, since its Name is read here.
			this.DocumentName.Value = iPresentation.Name;
		}
		
		public bool WasNeverActivated
		{
			get { return mWasNeverActivated; }
			set { mWasNeverActivated = value; }
		}


		
		public IPaPptPresentation Presentation
		{
			get { return mPresentation; }
			set { mPresentation = value; }
		}
		
		public override ICrOfficeDocument Document
		{
			get { return Presentation; }
		}

		public DrameVel.Cof.Interfaces.Ppt.ICofPresentation CofPresentation
		{
			// Throws if Presentation is null, because its inner object is cast to the interop
			// type.
			get { return CrCofGlobals.CofPptApplication.GetCofPresentation((Microsoft.Office.Interop.PowerPoint.Presentation) Presentation.Presentation); }
		}
		
		public new PaItemManager ItemManager
		{
			get
			{
				// A manager that is null or of any other type is replaced by a new, empty
				// PaItemManager, and whatever the old manager held is lost.
				if ((base.ItemManager == null) || !(base.ItemManager is PaItemManager))
				{
					base.ItemManager = new PaItemManager();
				}
				return (PaItemManager) base.ItemManager;
			}
			set { base.ItemManager = value; }
		}
		
		public override int LoadDocumentVersion
		{
			get { return mLoadDocumentVersion; }
			set { mLoadDocumentVersion = value; }
		}

		public override int SaveDocumentVersion
		{
			get { return mSaveDocumentVersion; }
		}

		public void AdjustAfterOpen()
		{
			var as2 = new PaSerialization(this);
			// Reads the stored model state through persistence bound to this model's presentation.
			var applicationSerializingService = new CrApplicationSerializingService(this, new PaPersistence(mPresentation), as2);
			applicationSerializingService.DeSerializeApplication();

			var migration = new CrBicsBaeInaMigration(this.ModelApplication);
			migration.Serializing = new CrBicsBaeInaMigrationSerializingToAppData();

			// The mapping dialog is created and migration runs only when the check reports a need.
			if (migration.MigrationNeeded())
			{
				BaeInaMigrationViewModel viewModel =
					new BaeInaMigrationViewModel
					{
						HanaSystemMappings = migration.HanaSystemMappings,
						LocalHttpSystemInfos = migration.LocalHanaSystemInfos,
						BipHttpSystemInfos = migration.BipHanaSystemInfos
					};

				migration.SystemMapper = new BaeToInaMigrationDialog(viewModel);
				migration.Migrate();
			}

			// Marks the document saved so that changes made while loading do not show it as
			// modified.
			if(!this.Document.Saved)
			{ 
				this.Document.Saved = true;
			}

			
			// Pending document info is used once and then cleared; Sac mode copies the id and
			// system id, Server mode copies the id and alias, and any other mode copies nothing.
			if (PaSession.Instance.DocumentInfo != null)
			{
				if (PaSession.Instance.WorkingModeOfCurrentlyOpeningDocument == WorkingModes.Sac)
				{
					this.ServerDocumentId = PaSession.Instance.DocumentInfo.Id;
					this.SystemId = PaSession.Instance.DocumentInfo.SystemInfo.SystemId;
				}
				else if (PaSession.Instance.WorkingModeOfCurrentlyOpeningDocument == WorkingModes.Server)
				{
					this.DocumentTechNameBw = PaSession.Instance.DocumentInfo.Id;
					this.DocumentSystemAliasBw = PaSession.Instance.DocumentInfo.SystemInfo.Alias;	
				}
				
				PaSession.Instance.DocumentInfo = null;
			}

			if (RefreshOnOpen.BoolValue)
			{
				CofPresentation.AutomaticRefreshAfterOpening = true;
			}
		}

		public override void BeforeWorkbookSave()
		{
			// Uses the session's active model application, which need not be this instance.
			if (PaSession.Instance.ActiveModelApplication != null && PaSession.Instance.ActiveModelApplication.Presentation != null)
			{
				var cofPresentation = CrCofGlobals.CofPptApplication.GetCofPresentation((Microsoft.Office.Interop.PowerPoint.Presentation)PaSession.Instance.ActiveModelApplication.Presentation.Presentation);

				// Skipped when no cof presentation exists for that presentation.
				cofPresentation?.SerializeCofPresentationAndWriteItToPresentation();
			}

			// The model is written to the presentation only when IsPioneerObject is true.
			if (IsPioneerObject)
			{
				var as2 = new PaSerialization(this, true);
				var applicationSerializingService = new CrApplicationSerializingService(this, new PaPersistence(mPresentation), as2);
				applicationSerializingService.SerializeApplication();
			}
		}

		public override int GetDocVersionMax()
		{
			return 24;
		}

		public void DetermineSaveVersion()
		{
			// Starts from the base version, which is kept as is when it is 6 or higher. Otherwise
			// the first AO20 chart among the active application's items raises it to 7: a base of
			// 3 with such a chart gives 7, and without one it stays 3.
			mSaveDocumentVersion = base.SaveDocumentVersion;

			if (SaveDocumentVersion >= 6)
			{
				return;
			}
			
	
			foreach (CrModelItem item in PaSession.Instance.ActiveApplication.ItemManager.Items.Values)
			{
				if (item is PaDpChartItem chart && chart.IsAO20Chart)
				{
					mSaveDocumentVersion = Math.Max(SaveDocumentVersion, 7);
					return;
				}
			}

		}
	}
}
