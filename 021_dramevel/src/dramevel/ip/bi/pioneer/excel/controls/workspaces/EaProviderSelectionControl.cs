/*
 * Lets the user pick data providers of a workspace from a list view, optionally narrowed by a
 * combo box of info objects. Init loads info objects and local providers into name-keyed
 * dictionaries and shows them, but only for the Local role; other roles load nothing. A user
 * selection or filter change either becomes a CommandItemSelected sent through the attached
 * command processor, or, when none is attached, is applied at once by raising ProviderSelected or
 * by reloading the list. ProcessingFinishedHandler applies finished commands to the list and combo
 * box, mapping the recorded names back through the same dictionaries. Init and the provider branch
 * of that handler detach the change handlers while they change the selection in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.workspaces;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
	/// <summary>
	/// Raises ProviderSelected with the chosen providers and can grey out providers through
	/// SetProviderState; the filter panel appears only when Init is asked for it.
	/// </summary>
	public class EaProviderSelectionControl : UserControl, ICnCommandEnabledControl
	{
		#region enums


		/// <summary>
		/// Passed to SetProviderState: Valid paints a provider's row black, Invalid paints it gray.
		/// </summary>
		public enum ProviderState
		{
			Valid,
			Invalid
		}


		#endregion
		#region Delegates

		/// <summary>
		/// Delegate definition for ProviderSelected event
		/// </summary>
		public delegate void SelectedEventHandler(object iSender, ProviderSelectedEventArgs e);


		#endregion
		#region Events

		/// <summary> 
		/// Event is fired when Provider is selected
		/// </summary>
		public event SelectedEventHandler ProviderSelected;

		/// <summary> 
		/// Fires ProviderSelected event
		/// </summary>
		protected virtual void OnProviderSelected(List<ICrProviderBase> iSelectedProviders)
		{
			if (ProviderSelected != null)
			{
				// Invokes the delegates.
				ProviderSelected(this, new ProviderSelectedEventArgs(iSelectedProviders));
			}
		}

		#endregion
		#region class Member

		/// <summary>
		/// When set, selections and filter changes become commands sent through this processor
		/// instead of being handled inside the control.
		/// </summary>
		private CoCommandProcessor mControlCommandProcessor = null;

		private ICrWorkspace mWorkspace = null;
		/// <summary>
		/// Index of the last single selected row, -1 before any; a repeat Init with the same
		/// workspace selects this row again.
		/// </summary>
		private int mSelectedProvIndex = -1;

		/// <summary>
		/// Stays null until Init; the load methods act only when it is Local.
		/// </summary>
		private CreProviderRole? mProviderRole = null;
		/// <summary>
		/// Localized text of the first combo entry; Filter_SelectedIndexChanged recognises the
		/// "all" entry by comparing the selected item with this string.
		/// </summary>
		private string FILTER_ALL = "";


		/// <summary>
		/// Placeholder row that UpdateProviders shows while the provider list loads.
		/// </summary>
		private string LOADING = "";
		/// <summary>
		/// Single row shown when the provider dictionary exists but holds no entries.
		/// </summary>
		private string EMPTY = "";
		private bool mDisplayFilter = false;
		/// <summary>
		/// Filled by LoadFilterValuesLocal; if two info objects share a name, the first one is
		/// kept.
		/// </summary>
		private Dictionary<string, ICrInfoObject> mInfoObjectDict = null; // Key is Object Name
		/// <summary>
		/// Rebuilt by each successful provider load; the selection handlers turn provider names
		/// back into objects through it.
		/// </summary>
		private Dictionary<string, ICrProviderBase> mProviderDict = null; // Key is Object Name


		/// <summary>
		/// Names of providers that are loaded but not shown; null shows all.
		/// </summary>
		private List<string> mIgnoreList;
		/// <summary>
		/// Name of the selected info object, empty for the "all" entry and null before any filter
		/// choice; it is handed to GetLocalProviders.
		/// </summary>
		private string mFilter;

		#endregion
		#region Constructor

		public EaProviderSelectionControl()
		{
			InitializeComponent();

			mListViewProviders.SelectionChangeViaIndex = false;

			// initialize localized controls and set language dependent strings
			mListViewProviders.Columns[0].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.prov.description", "Description");
			// These localized texts replace the column titles set in InitializeComponent.
			mListViewProviders.Columns[1].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.prov.name", "Name");

			// initialize FILTER_ALL
			FILTER_ALL = CoLanguageOptions.GetLocalizedText("cmb.wsp.prov.filter.all", "All Dimensions");
			LOADING = CoLanguageOptions.GetLocalizedText("tnt.Loading", "Loading...");
			EMPTY = CoLanguageOptions.GetLocalizedText("tnt.wsp.prov.filter.no", "No DataSource matches filter criteria");
		}

		#endregion
		#region Interface

		public void Init(CrWorkspace iWorkspace, CreProviderRole iProviderRole, bool iDisplayFilter)
		{
			// Reference comparison: passing the same workspace again skips reloading, so role,
			// filter flag and any new ignore list from this call are not applied or shown.
			if (mWorkspace == iWorkspace)
			{
				// Workspace is identical
				if ((mSelectedProvIndex > -1) && (mSelectedProvIndex < mListViewProviders.Items.Count))
				{
					// Index is range-checked because the list may hold fewer rows than when it was
					// stored.
					mListViewProviders.Items[mSelectedProvIndex].Selected = true;
				}
				return;
			}

			// initialize class members used for business logic
			mWorkspace = iWorkspace;
			mProviderRole = iProviderRole;
			mDisplayFilter = iDisplayFilter;
			// The panel holding the filter combo box is hidden when no filter is wanted.
			mPanelFilter.Visible = iDisplayFilter;

			if (iDisplayFilter)
			{
				// Init Filter values

				// load filter possible values
				LoadFilterValues();

				// DisplayFilterValues sets SelectedIndex to 0, which would raise a filter change;
				// removing the handler first prevents that, and adding it back afterwards keeps
				// exactly one subscription, the one InitializeComponent made.
				mComboFilter.SelectedIndexChanged -= new EventHandler(Filter_SelectedIndexChanged);

				// display filter values in combobox
				DisplayFilterValues();

				// handle changes to provider type combo box
				mComboFilter.SelectedIndexChanged += new EventHandler(Filter_SelectedIndexChanged);
			}

			// load provider possible values
			LoadPoviders();

			// display provider values in combobox
			DisplayProviders();
		}

		public void Init(CrWorkspace iWorkspace, CreProviderRole iProviderRole, bool iDisplayFilter, List<string> iIgnoreList)
		{
			// The ignore list is assigned before Init displays the providers, so it takes effect
			// on the first display.
			mIgnoreList = iIgnoreList;
			Init(iWorkspace, iProviderRole, iDisplayFilter);
		}


		#endregion
		#region Private

		// Fill Filter
		private void LoadFilterValues()
		{
			// The filter source is loaded only for the Local role; otherwise mInfoObjectDict keeps
			// its previous value.
			if (mProviderRole == CreProviderRole.Local)
			{
				LoadFilterValuesLocal();
			}
		}

		private void LoadFilterValuesLocal()
		{
			if (mWorkspace != null)
			{
				// Filter entries for the Local role come from the workspace's Central info
				// objects.
				List<ICrInfoObject> lInfoObjects = mWorkspace.GetInfoObjects(CreProviderRole.Central);

				if (lInfoObjects != null)
				{
					mInfoObjectDict = new Dictionary<string, ICrInfoObject>();
					foreach (ICrInfoObject lInfoObject in lInfoObjects)
					{
						// Keeps the first info object for a repeated name, so duplicates do not
						// throw.
						if (!mInfoObjectDict.ContainsKey(lInfoObject.Name))
						{
							mInfoObjectDict.Add(lInfoObject.Name, lInfoObject);
						}
					}
				}
			}
		}

		private void LoadPoviders()
		{
			if (mProviderRole == CreProviderRole.Local)
			{
				LoadProvidersLocal();
			}
		}

		private void LoadProvidersLocal()
		{
			if (mWorkspace != null)
			{
				// The current mFilter narrows the query; a null result leaves the previous
				// dictionary and therefore the previous list in place.
				List<ICrProviderLocal> lLocalProviders = mWorkspace.GetLocalProviders(mFilter);
				if (lLocalProviders != null)
				{
					mProviderDict = new Dictionary<string, ICrProviderBase>();
					foreach (ICrProviderLocal lProviderLocal in lLocalProviders)
					{
						// Dictionary.Add throws ArgumentException if two local providers share a
						// name.
						mProviderDict.Add(lProviderLocal.Name, lProviderLocal);
					}
				}
			}
		}

		private void DisplayFilterValues()
		{
			// Invoke waits until the UI thread has finished, so the caller continues only after
			// the combo box is filled.
			if (InvokeRequired)
			{
				dDisplayFilterValues lUpdate = new dDisplayFilterValues(_DisplayFilterValues);
				Invoke(lUpdate);
			}
			else
			{
				_DisplayFilterValues();
			}
		}

		private void _DisplayFilterValues()
		{
			mComboFilter.Items.Clear();
			// Index 0 is always the "all" entry, so the first info object lands at index 1.
			mComboFilter.Items.Add(FILTER_ALL);
			if (mInfoObjectDict != null)
			{
				foreach (ICrInfoObject lObject in mInfoObjectDict.Values)
				{
					mComboFilter.Items.Add(lObject);
					if (!(mInfoObjectDict.ContainsKey(lObject.Name)))
					{
						mInfoObjectDict.Add(lObject.Name, lObject);
					}
				}
			}

			// Select the 1st entry
			mComboFilter.SelectedIndex = 0;
		}

		private void DisplayProviders()
		{
			if (InvokeRequired)
			{
				dDisplayProviders lUpdate = new dDisplayProviders(_DisplayProviders);
				Invoke(lUpdate);
			}
			else
			{
				_DisplayProviders();
			}
		}

		private void _DisplayProviders()
		{
			mListViewProviders.Items.Clear();
			if (mProviderDict != null)
			{
				// A null dictionary leaves the list empty, while an empty dictionary shows the
				// EMPTY text row, which carries no provider.
				if (mProviderDict.Count == 0)
				{
					mListViewProviders.Items.Add(EMPTY);
				}
				else
				{
					foreach (ICrProviderBase lProvider in mProviderDict.Values)
					{
                        // Example: with an ignore list of "P1", providers P1 and P2 produce a
                        // single row for P2.
                        if (mIgnoreList == null || !mIgnoreList.Contains(lProvider.Name))
                        {
                            string[] lSubItems = { lProvider.Description, lProvider.Name };
                            CnGenericListViewItem<ICrProviderBase> lItem = new CnGenericListViewItem<ICrProviderBase>(lProvider, lSubItems);
                            mListViewProviders.Items.Add(lItem);
                        }
					}
				}
			}

			// Columns are sized to their header text after each refill.
			mListViewProviders.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		private void Providers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The work runs through CnSession's DoControlUserAction with the wait-cursor option
			// set.
			CnSession.Instance.DoControlUserAction(this,
												   delegate()
												   {
													   if (mListViewProviders.SelectedItems.Count > 0)
													   {
														   if (mListViewProviders.SelectedIndices.Count == 1)
														   {
															   // HANA_EXCEL_106_New provider selection dialog (facet).
															   // When changing selection from single to multiselect, call up the 'first' item
															   mSelectedProvIndex = mListViewProviders.SelectedIndices[0];
														   }

														   // collect selected names
														   List<string> lSelectedProviders = new List<string>();
														   foreach (ListViewItem lItem in mListViewProviders.SelectedItems)
														   {
															   // Rows without a provider in Tag, such as the EMPTY
															   // or LOADING rows, yield null and are skipped.
															   ICrProviderBase lProvider = lItem.Tag as ICrProviderBase;
															   if (lProvider != null)
															   {
																  lSelectedProviders.Add(lProvider.Name);
															   }
														   }

														   // Selecting only a text row gives no names, so
														   // neither a command nor an event follows.
														   if (lSelectedProviders.Count > 0)
														   {
															   // execute command to transfer text change if command processor is existing
															   if (ControlCommandProcessor != null)
															   {
																   // A clone of the command registered in
																   // InitializeCommandsHandler is filled and executed;
																   // if nothing is registered under NAME the cast gives
																   // null and the selection is dropped.
																   CommandItemSelected lCommand = ControlCommandProcessor.GetCommandClone(CommandItemSelected.NAME) as CommandItemSelected;
																   if (lCommand != null)
																   {
																	   lCommand.SelectedItemType = CommandItemSelected.ItemType.Provider;
																	   lCommand.SelectedProviderNames = lSelectedProviders;
																	   ControlCommandProcessor.DoExecuteCommand(lCommand);
																   }
															   }
															   else
															   {
																    // treat locally
																   List<ICrProviderBase> lSelection = new List<ICrProviderBase>();
																   foreach (string lSelectedProvider in lSelectedProviders)
																   {
																	   // The names were read from rows built from
																	   // mProviderDict, so each lookup finds its entry as
																	   // long as the dictionary has not been reloaded.
																	   lSelection.Add(mProviderDict[lSelectedProvider]);
																   }

																   OnProviderSelected(lSelection);
															   }
														   }
													   }
												   }, CoUseWaitCursorEnum.Yes);
		}

		private void Filter_SelectedIndexChanged(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this,
												   delegate()
												   {
													   // Equals compares the selected item with the
													   // localized "all" string; an info object entry does
													   // not match.
													   if (mComboFilter.SelectedItem.Equals(FILTER_ALL))
													   {
														   mFilter = "";
													   }
													   else
													   {
														   // set filter
														   ICrInfoObject lObject = mComboFilter.SelectedItem as ICrInfoObject;
														   // A selected item that is neither the "all" text nor
														   // an info object leaves mFilter unchanged.
														   if (lObject != null)
														   {
															   mFilter = lObject.Name;
														   }
													   }

													   // execute command to transfer filter change if command processor is existing
													   if (ControlCommandProcessor != null)
													   {
														   // Only the filter name is sent; the reload happens
														   // when ProcessingFinishedHandler receives the
														   // command.
														   CommandItemSelected lCommand = ControlCommandProcessor.GetCommandClone(CommandItemSelected.NAME) as CommandItemSelected;
														   if (lCommand != null)
														   {
															   lCommand.SelectedItemType = CommandItemSelected.ItemType.Filter;
															   lCommand.SelectedFilter = mFilter;
															   ControlCommandProcessor.DoExecuteCommand(lCommand);
														   }
													   }
													   else
													   {
														   // treat locally

														   // load possible values
														   LoadPoviders();

														   // display possible values in combobox
														   DisplayProviders();
													   }
												   }, CoUseWaitCursorEnum.No);
		}

		/// <summary>
		/// Ignores finished commands of other types; for a provider command it selects the rows and
		/// raises ProviderSelected, and for a filter command it sets the combo box and reloads the
		/// list.
		/// </summary>
		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
			CommandItemSelected lItemSelectedCommand = eventArgs.Command as CommandItemSelected;
			if (lItemSelectedCommand == null)
			{
				return;
			}

			if (lItemSelectedCommand.SelectedItemType == CommandItemSelected.ItemType.Provider)
			{
				List<ICrProviderBase> lSelectedProviders = new List<ICrProviderBase>();
				foreach (string lSelectedProvider in lItemSelectedCommand.SelectedProviderNames)
				{
					// A recorded name may no longer be in mProviderDict, for example when the list
					// was reloaded with another filter before replay. Such names are skipped.
					ICrProviderBase lProviderSelected;
					// Example: recorded names A and B with only A in the dictionary give a
					// selection of just A.
					if (mProviderDict.TryGetValue(lSelectedProvider, out lProviderSelected))
					{
						lSelectedProviders.Add(lProviderSelected);
					}
				}

                List<ICrProviderBase> lProvidersToShow = new List<ICrProviderBase>();

                foreach (string lSelectedProvider in lItemSelectedCommand.SelectedProviderNames)
                {
                    ICrProviderBase lCurrentProvider = null;
                    if (mProviderDict.TryGetValue(lSelectedProvider, out lCurrentProvider))
                    {
                        lProvidersToShow.Add(lCurrentProvider);
                    }
                }


                // Detached so that selecting rows in code does not raise a new user action and
                // command.
                mListViewProviders.SelectedIndexChanged -= new EventHandler(Providers_SelectedIndexChanged);

                // Each row is handed the providers to show and decides from its own Tag whether to
                // become selected.
                foreach (CnGenericListViewItem<ICrProviderBase> lItem in mListViewProviders.Items)
                    lItem.TrySelectByObjectInTag(lProvidersToShow);

                mListViewProviders.SelectedIndexChanged += new EventHandler(Providers_SelectedIndexChanged);
               
				// treat locally
				OnProviderSelected(lSelectedProviders);
			}

			if (lItemSelectedCommand.SelectedItemType == CommandItemSelected.ItemType.Filter)
			{
				// A null filter skips the combo update but still reloads with the current mFilter.
				if (lItemSelectedCommand.SelectedFilter != null)
				{
					// set filter
					ICrInfoObject lInfoObject;
					if (mInfoObjectDict.TryGetValue(lItemSelectedCommand.SelectedFilter, out lInfoObject))
					{
						int lIndex = 0;

						// The search over the combo entries counts the leading "all" string, so a
						// match on the first info object sets index 1.
						foreach (object lEntry in mComboFilter.Items)
						{
							ICrInfoObject lObject = lEntry as ICrInfoObject;
							if (lObject != null && lObject.Name == lInfoObject.Name)
							{
								mComboFilter.SelectedIndex = lIndex;
								mFilter = lInfoObject.Name;
							}
							lIndex++;
						}
					}
					else
					{
						// A recorded name with no info object falls back to the "all" entry and
						// clears the filter.
						mComboFilter.SelectedIndex = 0;
						mFilter = "";
					}
				}

				// load possible values
				LoadPoviders();

				// display possible values in combobox
				DisplayProviders();
			}
		}

		/// <summary>
		/// Handler to update the command before execution.
		/// </summary>
		/// <param name="commandProcessor">CoCommandProcessor, where the event occurred</param>
		/// <param name="iEventArgs">Event args with command and context data</param>
		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
		{
		}

		/// <summary>
		/// Updates the given context deserialized.
		/// </summary>
		/// <param name="iSender">The i sender.</param>
		/// <param name="iEventArgs">The i event args.</param>
		public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
		{
		}

		/// <summary>
		/// Handler to initialize the given control by registering it's own commands at the command processor.
		/// </summary>
		/// <param name="commandProcessor">CoCommandProcessor, where the event occurred</param>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			// Registers the prototype that GetCommandClone copies in both selection handlers.
			commandProcessor.AddCommand(new CommandItemSelected(commandProcessor));
		}

		/// <summary>
		/// Get or Set the Command Processor.
		/// </summary>
		public CoCommandProcessor ControlCommandProcessor
		{
			get
			{
				return mControlCommandProcessor;
			}
			set
			{
				mControlCommandProcessor = value;
			}
		}

		// commands
		[Serializable()]
		private class CommandItemSelected : CoCommandBase
		{
			/// <summary>
			/// Key under which the command is registered and looked up again.
			/// </summary>
			public const string NAME = "CnCommandItemSelected";

			protected override void Init()
			{
				Init(NAME, -1, "");
			}

			protected override void Init(string iName, int iIconId, string iText)
			{
				base.Init(iName, iIconId, iText);
				// Not context dependent, so the command carries its whole state in the fields
				// below.
				IsContextDependent = false;
			}

			public CommandItemSelected(CoCommandProcessor iCommandProcessor)
				: base(iCommandProcessor)
			{
			}

			public CommandItemSelected(CoCommandBase iCommand)
				: base(iCommand)
			{
			}

            public enum ItemType
			{
				Filter,
				Provider
			}

			/// <summary>
			/// Chooses which fields ProcessingFinishedHandler reads: SelectedFilter for Filter,
			/// SelectedProviderNames for Provider.
			/// </summary>
			private ItemType mSelectedItemType;

			public ItemType SelectedItemType
			{
				get { return mSelectedItemType; }
				set { mSelectedItemType = value; }
			}

			private string mSelectedFilter;

			public string SelectedFilter
			{
				get { return mSelectedFilter; }
				set { mSelectedFilter = value; }
			}

            private List<string> mSelectedProviderNames;

			/// <summary>
			/// Names, not provider objects; ProcessingFinishedHandler maps them back through
			/// mProviderDict and skips names it no longer knows.
			/// </summary>
			public List<string> SelectedProviderNames
			{
				get { return mSelectedProviderNames; }
				set { mSelectedProviderNames = value; }
			}

			/// <summary>
			/// Does no work of its own; the visible change happens in ProcessingFinishedHandler
			/// when it receives the finished command.
			/// </summary>
			protected override bool ExecuteCommand()
			{
				return true;
			}
		}

		/// <summary>
		/// Disables both controls and detaches the filter handler; _UpdateFilterValues then runs
		/// asynchronously, and its callback enables the controls again and reattaches the handler.
		/// </summary>
		private void UpdateFilterValues()
		{
			EnableControls(false, false);
			// prepare MyFilterCombobox selectedIndexChanged event
			mComboFilter.SelectedIndexChanged -= new EventHandler(Filter_SelectedIndexChanged);

			dUpdateFilterValues lUpdate = new dUpdateFilterValues(_UpdateFilterValues);
			lUpdate.BeginInvoke(new AsyncCallback(delegate(IAsyncResult ar)
			{
				EnableControls(true, true);
				mComboFilter.SelectedIndexChanged += new EventHandler(Filter_SelectedIndexChanged);
			}), null);
		}

		/// <summary>
		/// Thread worker for updating the MyFilterCombobug.
		/// </summary>
		private void _UpdateFilterValues()
		{
			try
			{
				LoadFilterValues();
				DisplayFilterValues();
			}
			catch (ThreadAbortException ex)
			{
				// ResetAbort cancels a pending abort, so the worker ends normally instead of
				// ending with the exception.
				Thread.ResetAbort();
			}
		}

		private void UpdateProviders()
		{
			// Shows the LOADING row and disables input until the asynchronous reload finishes and
			// its callback enables the controls again.
			mListViewProviders.Items.Clear();
			mListViewProviders.Items.Add(LOADING);
			EnableControls(false, false);

			// prepare MyListViewProvider selectedIndexChanged event
			mListViewProviders.SelectedIndexChanged -= new EventHandler(Providers_SelectedIndexChanged);

			dUpdateProviders lUpdate = new dUpdateProviders(_UpdateProviders);
			lUpdate.BeginInvoke(new AsyncCallback(delegate(IAsyncResult ar)
			{
				EnableControls(true, true);
				mListViewProviders.SelectedIndexChanged += new EventHandler(Providers_SelectedIndexChanged);
			}), null);
		}

		/// <summary>
		/// Thread worker for updating the MyListViewProviders.
		/// </summary>
		private void _UpdateProviders()
		{
			try
			{
				LoadPoviders();
				DisplayProviders();
			}
			catch (ThreadAbortException ex)
			{
				Thread.ResetAbort();
			}
		}

		/// <summary>
		/// Parameterless delegates used to marshal work to the UI thread or to start it
		/// asynchronously.
		/// </summary>
		private delegate void dDisplayFilterValues();

		private delegate void dDisplayProviders();

		private delegate void dUpdateFilterValues();

		private delegate void dUpdateProviders();

		private delegate void dEnableControls(bool FilterEnabled, bool ProvidersEnabled);

		/// <summary>
		/// May be called from the asynchronous callbacks, so it marshals to the UI thread with
		/// Invoke when needed.
		/// </summary>
		private void EnableControls(bool FilterEnabled, bool ProviderEnabled)
		{
			if (InvokeRequired)
			{
				dEnableControls lUpdate = new dEnableControls(_EnableControls);
				Invoke(lUpdate, new object[] { FilterEnabled, ProviderEnabled });
			}
			else
			{
				_EnableControls(FilterEnabled, ProviderEnabled);
			}
		}

		private void _EnableControls(bool FilterEnabled, bool ProviderEnabled)
		{
			mComboFilter.Enabled = FilterEnabled;
			mListViewProviders.Enabled = ProviderEnabled;
		}

		/// <summary>
		/// A null list does nothing; each provider is looked up among the rows shown.
		/// </summary>
		public void SetProviderState(List<ICrProviderBase> iProviders, ProviderState iState)
		{
			if (iProviders != null)
			{
				foreach (ICrProviderBase lProvider in iProviders)
				{
					SetProviderState(lProvider, iState);
				}
			}
		}

        private void SetProviderState(ICrProviderBase iProvider, ProviderState iState)
        {
            if (iProvider != null)
            {
                foreach (ListViewItem lItem in mListViewProviders.Items)
                {
                    // Matches by reference to the provider stored in Tag, not by name; a provider
                    // without a row is ignored.
                    if (lItem.Tag == iProvider)
                    {
                        if (iState == ProviderState.Valid)
                        {
                            SetProviderStateValid(lItem);
                        }
                        else if (iState == ProviderState.Invalid)
                        {
                            SetProviderStateInValid(lItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Black is the colour used for a valid provider.
        /// </summary>
        private void SetProviderStateValid(ListViewItem lItem)
        {
            if (lItem != null)
            {
                lItem.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Gray marks an invalid provider; the row stays selectable.
        /// </summary>
        private void SetProviderStateInValid(ListViewItem lItem)
        {
            if (lItem != null)
            {
                lItem.ForeColor = System.Drawing.Color.Gray;
            }
        }
		#endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private CnListView mListViewProviders;
        private ColumnHeader columnDescription;
        private ColumnHeader columnName;
        private CnComboBox mComboFilter;
        private CnLabel mLabelFilter;
        private CnPanel mPanelFilter;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mListViewProviders = new dramevel.ip.bi.pioneer.controls.CommonControls.CnListView();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.mComboFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mLabelFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPanelFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mComboFilter)).BeginInit();
            this.mPanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mListViewProviders
            // 
            this.mListViewProviders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDescription,
            this.columnName});
            this.mListViewProviders.ControlCommandProcessor = null;
            this.mListViewProviders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mListViewProviders.FullRowSelect = true;
            this.mListViewProviders.Location = new System.Drawing.Point(0, 45);
            this.mListViewProviders.MultiSelect = false;
            this.mListViewProviders.Name = "mListViewProviders";
            this.mListViewProviders.Size = new System.Drawing.Size(414, 264);
            this.mListViewProviders.TabIndex = 19;
            this.mListViewProviders.UseCompatibleStateImageBehavior = false;
            this.mListViewProviders.View = System.Windows.Forms.View.Details;
            this.mListViewProviders.SelectedIndexChanged += new System.EventHandler(this.Providers_SelectedIndexChanged);
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 100;
            // 
            // columnName
            // 
            this.columnName.Text = "Technical Name";
            this.columnName.Width = 100;
            // 
            // mComboFilter
            // 
            this.mComboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mComboFilter.AutoCompleteMode = dramevel.ip.bi.pioneer.controls.CommonControls.AutoCompleteMode.None;
            this.mComboFilter.ControlCommandProcessor = null;
            this.mComboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboFilter.Location = new System.Drawing.Point(180, 11);
            this.mComboFilter.Name = "mComboFilter";
            this.mComboFilter.Size = new System.Drawing.Size(234, 21);
            this.mComboFilter.TabIndex = 20;
            this.mComboFilter.SelectedIndexChanged += new System.EventHandler(this.Filter_SelectedIndexChanged);
            // 
            // mLabelFilter
            // 
            this.mLabelFilter.AutoSize = true;
            this.mLabelFilter.ImageListKey = "";
            this.mLabelFilter.Location = new System.Drawing.Point(3, 15);
            this.mLabelFilter.Name = "mLabelFilter";
            this.mLabelFilter.Size = new System.Drawing.Size(120, 13);
            this.mLabelFilter.TabIndex = 21;
            this.mLabelFilter.Text = "Show Local Provider for";
            this.mLabelFilter.TextKey = "lbl.wsp.prov.filter";
            // 
            // mPanelFilter
            // 
            this.mPanelFilter.Controls.Add(this.mLabelFilter);
            this.mPanelFilter.Controls.Add(this.mComboFilter);
            this.mPanelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelFilter.Location = new System.Drawing.Point(0, 0);
            this.mPanelFilter.Name = "mPanelFilter";
            this.mPanelFilter.Size = new System.Drawing.Size(414, 45);
            this.mPanelFilter.TabIndex = 22;
            // 
            // EaProviderSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mListViewProviders);
            this.Controls.Add(this.mPanelFilter);
            this.Name = "EaProviderSelectionControl";
            this.Size = new System.Drawing.Size(414, 309);
            ((System.ComponentModel.ISupportInitialize)(this.mComboFilter)).EndInit();
            this.mPanelFilter.ResumeLayout(false);
            this.mPanelFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }

	/// <summary>
	/// Class for selection event arguments
	/// </summary>
	public class ProviderSelectedEventArgs : CoEventArgs
	{
		/// <summary>
		/// Shared instance whose SelectedProviders is null.
		/// </summary>
		public static readonly ProviderSelectedEventArgs Empty = new ProviderSelectedEventArgs();

		// Selected Items as list
		private List<ICrProviderBase> mSelectedProviders;

		public List<ICrProviderBase> SelectedProviders
		{
			get { return mSelectedProviders; }
			set { mSelectedProviders = value; }
		}

		/// <summary>
		/// default constructor (empty)
		/// </summary>
		private ProviderSelectedEventArgs()
		{
		}

		/// <summary>
		/// detailed constructor
		/// </summary>
		/// <param name="iSelectedProviders">selected PROVIDERs</param>
		public ProviderSelectedEventArgs(List<ICrProviderBase> iSelectedProviders)
		{
			// Stores the list given by the caller; OnProviderSelected passes the list it was
			// handed.
			mSelectedProviders = iSelectedProviders;
		}
	}
}
