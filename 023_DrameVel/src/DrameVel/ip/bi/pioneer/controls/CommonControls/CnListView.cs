/*
 * List view that records user selection changes as a command and applies replayed selections back.
 * On a selection change, the processor's registered CommandSelectionChanged is filled with
 * indices, optionally item texts, and this control's Name, then executed.
 * ProcessingFinishedHandler applies finished commands whose sender name matches, selecting by
 * index or by text. ControlCommandProcessor must be set for anything to be recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// List view which reports selection changes as commands.
	/// </summary>
	public class CnListView : ListView, ICnCommandEnabledControl
	{
		/// <summary>
		/// Used both for registration lookup and in Init, so the two always match.
		/// </summary>
		private const string CommandSelectionChangedName = "CnListView.SelectionChanged";

	    /// <summary>
	    /// Only stored and exposed; nothing in this class reads it.
	    /// </summary>
	    [NonSerialized]
		private bool _traceSerializingForSelectedItemsOnly = false;

		/// <summary>
		/// True records and replays by index alone; false also records item text and replays by
		/// text match.
		/// </summary>
		[NonSerialized]
		private bool _selectionChangeViaIndex = true;

		public CnListView()
			: base()
		{
			SelectedIndexChanged += CnListView_SelectedIndexChanged;
		}

		/// <summary>
		/// Only emits while at least one item is selected, so clearing the selection records
		/// nothing.
		/// </summary>
		public void CnListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ControlCommandProcessor != null && SelectedItems != null &&
				SelectedItems.Count > 0)
			{
				var userTrackingDATA = ControlCommandProcessor.GetCommand(CommandSelectionChangedName) as
					CommandSelectionChanged;
				if (userTrackingDATA != null)
				{
					List<int> selectedIndices = new List<int>();
					List<string> selectedItems = new List<string>();
					foreach (ListViewItem selectedListViewItem in SelectedItems)
					{
						selectedIndices.Add(selectedListViewItem.Index);
						selectedItems.Add(selectedListViewItem.ToString());
					}
					// With items 1 and 4 selected the command carries [1, 4], plus both items'
					// text when index mode is off.
					userTrackingDATA.SelectedItemIndices = selectedIndices;
					//for saving less information if only the indices are used for synchronization
					if(!SelectionChangeViaIndex)
						userTrackingDATA.SelectedItems = selectedItems;
					// The sender is cast to CnListView, so this handler expects to be wired only
					// to one.
					userTrackingDATA.SenderName = ((CnListView)sender).Name.ToString();
					ControlCommandProcessor.DoExecuteCommand(userTrackingDATA);
				}
			}
		}

		public bool TraceSerializingForSelectedItemsOnly
		{
			get
			{
				return this._traceSerializingForSelectedItemsOnly;
			}
			set
			{
				this._traceSerializingForSelectedItemsOnly = value;
			}
		}

		public bool SelectionChangeViaIndex
		{
			get { return _selectionChangeViaIndex; }
			set { _selectionChangeViaIndex = value; }
		}

		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{

			if (eventArgs.Command is CommandSelectionChanged)
            {
				// Detached during replay so selecting items here does not record a new selection
				// command.
				SelectedIndexChanged -= CnListView_SelectedIndexChanged;
				var userTrackingDATA = (CommandSelectionChanged)eventArgs.Command;
                // Commands from other list views sharing the processor are filtered out by name.
                if (userTrackingDATA != null && userTrackingDATA.SenderName.Equals(this.Name))
                {
					if (SelectionChangeViaIndex)
					{
						//for setting just the indices without strings
						foreach (int selectedItemIndex in userTrackingDATA.SelectedItemIndices)
						{
							// Out-of-range indices are skipped; existing selections are not
							// cleared, so replayed items add to them.
							if (Items.Count > selectedItemIndex)
							{
								//Set the Selection for the given ListView Item
								Items[selectedItemIndex].Selected = true;
							}
						}
					}
					else
					{
						//for Strings
						foreach (string selectedItemOldName in userTrackingDATA.SelectedItems)
						{
							foreach (ListViewItem item in Items)
							{
								// Every item with matching text is selected, including duplicates.
								if (item.ToString() == selectedItemOldName)
								{
									item.Selected = true;
								}
							}
						}
					}					
                }

				// Reattached for every CommandSelectionChanged, matching or not, balancing the
				// detach above.
				SelectedIndexChanged += CnListView_SelectedIndexChanged;
            }
			
		}

		/// <summary>
		/// Serializable carrier of the selection; SelectedItems stays empty in index mode.
		/// </summary>
		[Serializable]
		internal class CommandSelectionChanged : CoCommandBase
		{
			private string _senderName;

			private List<int> _selectedItemIndices = new List<int>();

			private List<string> _selectedItems = new List<string>();

			public List<int> SelectedItemIndices
			{
				get { return _selectedItemIndices; }
				set { _selectedItemIndices = value; }
			}
			public List<string> SelectedItems
			{
				get { return _selectedItems; }
				set { _selectedItems = value; }
			}

			public string SenderName
			{
				get
				{
					return _senderName;
				}
				set
				{
					_senderName = value;
				}
			}

			public CommandSelectionChanged(CoCommandProcessor commandProcessor)
				: base(commandProcessor)
			{
			}

			protected override void Init()
			{
				base.Init(CommandSelectionChangedName, -1, "SelectionChanged");
			}

			protected override bool ExecuteCommand()
			{
				return base.ExecuteCommand();
			}
		}

		#region ICnCommandEnabledControl Members

		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
			CoCommandDeserializedEventArgs iEventArgs)
		{
		}

		public void ContextDeserializedHandler(CoCommandProcessor commandProcessor,
			CoContextDeserializedEventArgs iEventArgs)
		{
		}

		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			CoCommandBase commandExpand = new CommandSelectionChanged(commandProcessor);
			// Registers once per processor, so several list views share one command instance, told
			// apart by SenderName.
			if (commandProcessor.GetCommand(commandExpand.Name) == null)
			{
				commandProcessor.AddCommand(commandExpand);
			}
		}

		public CoCommandProcessor ControlCommandProcessor { get; set; }
		#endregion
	}
}
