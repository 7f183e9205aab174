using java.globals;
using BiControls.UiServices;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.canceldialog;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.menu;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ParentBarItem = Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem;
using Font = System.Drawing.Font;
using ContextMenu = System.Windows.Forms.ContextMenu;
using MenuItem = System.Windows.Forms.MenuItem;


namespace dramevel.ip.bi.pioneer.controls.main
{
	/// <summary>
	/// Class CnSession 
	/// </summary>
	public abstract class CnSession : CrSession
	{
		/// <summary>
		/// Instantiates a callback to a functional parameter (void - function). Can be safely called if the pointer is null
		/// </summary>
		public delegate void CallbackWrapDelegate();

		/// <summary>
		/// Defines a generic condition test
		/// </summary>
		/// <typeparam name="TResult">An Object implementing the condition</typeparam>
		/// <returns>true if the object implements the predicate</returns>
		public delegate TResult CallbackWrapDelegate<TResult>();

		/// <summary>
		/// Instantiates callback to a functional parameter (void - function). Can be safely called if the pointer is null
		/// </summary>
		public delegate void UserActionDelegate();

		/// <summary>
		/// Exposes access to the libraries respective session singleton
		/// </summary>
		public new static CnSession Instance
		{
			get
			{
				return (CnSession)_instance;
			}
		}

		/// <summary>
		/// Taskpane Manager
		/// </summary>
		public ICnTaskpaneManager TaskpaneManager { get; set; }

		/// <summary>
		/// Lookup table for ui configurations (like .uixml-files). Could be used by management studio
		/// </summary>
		public Dictionary<string, string> UiConfigurationLookupTable { get; } = new Dictionary<string, string>();

		/// <summary>
		/// Show all context menu elements, also those configured as non-visible
		/// </summary>
		protected bool ContextMenuShowAll = true;

		#region Constructors and Destructors

		/// <summary>Initializes a new instance of the <see cref="CnSession" /> class. </summary>
		protected CnSession()
		{
		}

		#endregion

		#region Other services

		/// <summary>
		/// get object which shows the dialog for obtaining a server and languge
		/// </summary>
		public override ISystemInfoGetter SystemInfoGetter => _systemInfoGetter ?? (_systemInfoGetter = new CnGetSystemInfoService());

		/// <summary>
		/// Gets object to show dialog for obtaining a server and language. 
		/// </summary>
		public override IDataSourceSelector DataSourceSelector => _dataSourceSelector ?? (_dataSourceSelector = new CnDataSourceSelectorService());

		/// <summary>
		/// Gets object to show dialog for prompting for values for variables
		/// </summary>
		public override IVariableProcessing VariablePromptService => _variablePromptService ?? (_variablePromptService = new CnVariableProcessService());

		/// <summary>
		/// Gets object to show dialog for selecting a SAP Analytics Cloud from the inbox of connections
		/// </summary>
		public override ISacSystemSelectorService ForcedLogonSacSystemSelectorService => _sacSystemSelectorService ?? (_sacSystemSelectorService = new ForcedLogonSacSystemSelectorService());

		/// <summary>
		/// Gets/Sets object to show dialogs or retrieve confirmation about pending callbacks. 
		/// </summary>
		public override IMessageUi MessageUi
		{
			get { return _messageUi ?? (_messageUi = new CnMessageUiService()); }
			set
			{
				_messageUi = value;
			}
		}

		#endregion Other services

		/// <summary>
		/// Help function to retrieve open browse dialog instance from session, based on browsing model
		/// </summary>
		/// <param name="dialogIdentifier"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		public CnOpenBaseDialog RetrieveOpenBrowseDialog(string dialogIdentifier, IBrowsingModel model = null)
		{
			// An empty identifier never matches a cached dialog, so the lookup is skipped.
			if (string.IsNullOrEmpty(dialogIdentifier))
			{
				return null;
			}

			CnOpenBaseDialog dialog;
			// A cached dialog is reused when no model is given, when the model keys match, or when
			// both the system and the object types match; otherwise the caller gets null and must
			// build a new dialog.
			if (_openDialogs.TryGetValue(dialogIdentifier, out dialog)
				&& (model == null
					|| model.Key.Equals(dialog.CurrentBrowsingModel?.Key) || (model.SystemInfo?.Equals(dialog.SystemInfo) == true && BrowsingModelHelper.IsEqualByObjectTypes(model, dialog.CurrentBrowsingModel))))
			{
				// The command infrastructure is re-initialized on every reuse so the returned
				// dialog is wired up before the caller shows it again.
				dialog.InitializeCommandInfrastructure();
				return dialog;
			}
			return null;
		}

		/// <summary>
		/// Help function to retrieve dialog command processor name from dialog instance
		/// </summary>
		/// <param name="dialogIdentifier"></param>
		/// <returns></returns>
		public string RetrieveOpenBrowseDialogCommandProcessorName(string dialogIdentifier)
		{
			// The name depends on whether any dialog is cached at all, not on whether this
			// identifier is cached, so the same identifier can yield different names before and
			// after the first store.
			if (_openDialogs.Count > 0)
			{
				return "CnOpenDsDialogCommandProcessor_" + dialogIdentifier;
			}
			else
			{
				return "CnOpenDsDialogCommandProcessor";
			}
		}

		/// <summary>
		/// Help function to store open/save browse dialog instance in session based on uiidentifier (i.e. view prototype id)
		/// </summary>
		/// <param name="dialogIdentifier"></param>
		/// <param name="openBrowseDialog"></param>
		public void StoreOpenBrowseDialog(string dialogIdentifier,
			CnOpenBaseDialog openBrowseDialog)
		{
			// Dialogs without a browsing model are not cached, because the lookup compares against
			// the cached dialog's model.
			if (string.IsNullOrEmpty(dialogIdentifier) || openBrowseDialog?.CurrentBrowsingModel == null)
			{
				return;
			}

			CnOpenBaseDialog dialog;
			// Removing first keeps Add from throwing on a duplicate key; the newer dialog replaces
			// the older one under the same identifier.
			if (_openDialogs.TryGetValue(dialogIdentifier, out dialog))
			{
				_openDialogs.Remove(dialogIdentifier);
			}

			_openDialogs.Add(dialogIdentifier, openBrowseDialog);
			// The identifier is written onto the dialog only after it is stored, so the dialog's
			// ControlId always matches its cache key.
			openBrowseDialog.ControlId = dialogIdentifier;
		}

		/// <summary>
		/// Disposes all cached browse dialogs (is called when new core connection is established and commands are initialized)
		/// </summary>
		public void DiscardOpenBrowseDialogs()
		{
			// Only the cache entries are dropped; the dialog objects themselves are not disposed
			// here.
			_openDialogs.Clear();
		}

		/// <summary>
		/// State of the workspace wizard
		/// </summary>
		public CnWizardState WorkspaceWizardState
		{
			get { return _workspaceWizardState ?? (_workspaceWizardState = new CnWizardState()); }
			set
			{
				_workspaceWizardState = value;
			}
		}

		/// <summary>
		/// Specifies whether the message ui is shown
		/// </summary>
		public override bool ShowMessageUi { get; set; } = true;

		private readonly Dictionary<string, CnOpenBaseDialog> _openDialogs = new Dictionary<string, CnOpenBaseDialog>();
		private CnWizardState _workspaceWizardState;

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="contextMenuStrip"> The context menu strip object which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		public void CreateMenuItem(CnMenuItem menuItemConfig, ContextMenu contextMenuStrip)
		{
			if (menuItemConfig == null)
			{
				return;
			}

			// subitems exist?
			if (menuItemConfig.Items.Count > 0)
			{
				// A parent item with SkipDisplay still gets an entry, just without tag or text, so
				// its children stay grouped under it.
				MenuItem menuItem = new MenuItem();
				if (menuItemConfig.SkipDisplay == false)
				{
					menuItem.Tag = menuItemConfig.ID;
					menuItem.Text = menuItemConfig.Text;
				}

				menuItem.Enabled = menuItemConfig.Enabled;
				menuItem.Visible = menuItemConfig.Visible;
				// The parent is added before its children are built, while the MenuItem overload
				// builds the children first and adds the parent last; both end with the same tree.
				contextMenuStrip.MenuItems.Add(menuItem);
				foreach (CnMenuItem menuItemConfigSub in menuItemConfig.Items)
				{
					CreateMenuItem(menuItemConfigSub, menuItem);
				}
			}
			else
			{
				// A leaf item is built only when it is a command item with a command; otherwise a
				// command item is marked hidden and disabled in its configuration, and any other
				// leaf type produces nothing.
				if ((menuItemConfig is CnMenuItemCommand) && ((CnMenuItemCommand)menuItemConfig).Command != null)
				{
					CreateMenuItem(menuItemConfig, contextMenuStrip, ((CnMenuItemCommand)menuItemConfig).Command);
				}
				else
				{
					if (menuItemConfig is CnMenuItemCommand)
					{
						((CnMenuItemCommand)menuItemConfig).Visible = false;
						((CnMenuItemCommand)menuItemConfig).Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="parentMenuItem"> The parent menu item which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		public void CreateMenuItem(CnMenuItem menuItemConfig, MenuItem parentMenuItem)
		{
			if (menuItemConfig == null)
			{
				return;
			}

			// subitems exist?
			if (menuItemConfig.Items.Count > 0)
			{
				MenuItem menuItem = new MenuItem();
				if (menuItemConfig.SkipDisplay == false)
				{
					menuItem.Tag = menuItemConfig.ID;
					menuItem.Text = menuItemConfig.Text;
				}


				foreach (CnMenuItem menuItemConfigSub in menuItemConfig.Items)
				{
					CreateMenuItem(menuItemConfigSub, menuItem);
				}

				menuItem.Enabled = menuItemConfig.Enabled;
				menuItem.Visible = menuItemConfig.Visible;
				parentMenuItem.MenuItems.Add(menuItem);
			}
			else
			{
				if ((menuItemConfig is CnMenuItemCommand) && ((CnMenuItemCommand)menuItemConfig).Command != null)
				{
					CreateMenuItem(menuItemConfig, parentMenuItem, ((CnMenuItemCommand)menuItemConfig).Command);
				}
				else
				{
					if (menuItemConfig is CnMenuItemCommand)
					{
						((CnMenuItemCommand)menuItemConfig).Visible = false;
						((CnMenuItemCommand)menuItemConfig).Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="contextMenuStrip"> The context menu strip object which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		/// <param name="baseCommand"> The command object to be executed when the given menu item is selected</param>
		protected void CreateMenuItem(CnMenuItem menuItemConfig,
			ContextMenu contextMenuStrip,
			CoCommandBase baseCommand)
		{
			// don't create an item if the contextMenu is NULL
			// don't create an item if the command is NULL
			// don't create an item if we don't show all the elements no matter what, and the item has been configured to be non-visible
			if (contextMenuStrip == null || baseCommand == null || !ContextMenuShowAll && !menuItemConfig.Visible)
			{
				return;
			}

			// Is this a valuelist command?
			CoCommandValueListBase valueListSampleCommand = baseCommand as CoCommandValueListBase;
			// A value-list command becomes a submenu with one child entry per value, in the order
			// of the command's Values.
			if (valueListSampleCommand != null)
			{
				MenuItem menuItem = new MenuItem { Tag = valueListSampleCommand.Name, Text = menuItemConfig.Text, Enabled = menuItemConfig.Enabled, Visible = menuItemConfig.Visible };
				contextMenuStrip.MenuItems.Add(menuItem);
				foreach (CoCommandValue value in valueListSampleCommand.Values)
				{
					CreateMenuItem(valueListSampleCommand, value, menuItem);
				}
			}
			else
			{
				CnCommandContextMenuMenuItem subMenuItem = new CnCommandContextMenuMenuItem { CommandProcessor = baseCommand.CommandProcessor, Command = baseCommand };

				// Icon id 100 marks a toggle command; it is shown as checked instead of with an
				// image.
				if (baseCommand.IconId == 100)
				{
					subMenuItem.ToggleState = true;
					subMenuItem.Checked = true;
				}
				else
				{
					// A missing image leaves the item without an icon rather than failing.
					Image commandImage = CoSharedImageList.GetImage(baseCommand.IconId, CoSharedImageList.ImageSizesEnum.Image16x16);
					if (commandImage != null)
					{
						subMenuItem.Image = commandImage;
					}
				}

				subMenuItem.Text = menuItemConfig.Text;
				subMenuItem.Enabled = menuItemConfig.Enabled;
				subMenuItem.Visible = menuItemConfig.Visible;
				contextMenuStrip.MenuItems.Add(subMenuItem);
			}
		}

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="parentMenuItem"> The parent menu item which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		/// <param name="baseCommand"> The command object to be executed when the given menu item is selected</param>
		protected void CreateMenuItem(CnMenuItem menuItemConfig,
			MenuItem parentMenuItem,
			CoCommandBase baseCommand)
		{
			// don't create an item if the parent menuitem is NULL
			// don't create an item if the command is NULL
			// don't create an item if we don't show all the elements no matter what, and the item has been configured to be non-visible
			if (parentMenuItem == null || baseCommand == null || !ContextMenuShowAll && !menuItemConfig.Visible)
			{
				return;
			}

			// Is this a valuelist command?
			CoCommandValueListBase valueListSampleCommand = baseCommand as CoCommandValueListBase;
			if (valueListSampleCommand != null)
			{
				CnCommandContextMenuMenuItem menuItem = new CnCommandContextMenuMenuItem { Tag = valueListSampleCommand.Name, Text = menuItemConfig.Text };

				foreach (CoCommandValue value in valueListSampleCommand.Values)
				{
					CreateMenuItem(valueListSampleCommand, value, menuItem);
				}

				menuItem.Enabled = menuItemConfig.Enabled;
				menuItem.Visible = menuItemConfig.Visible;
				parentMenuItem.MenuItems.Add(menuItem);
			}
			else
			{
				CnCommandContextMenuMenuItem subMenuItem = new CnCommandContextMenuMenuItem { CommandProcessor = baseCommand.CommandProcessor, Command = baseCommand };
				if (baseCommand.IconId == 100)
				{
					subMenuItem.ToggleState = true;
					subMenuItem.Checked = true;
				}
				else
				{
					Image commandImage = CoSharedImageList.GetImage(baseCommand.IconId, CoSharedImageList.ImageSizesEnum.Image16x16);
					if (commandImage != null)
					{
						subMenuItem.Image = commandImage;
					}
				}

				subMenuItem.Text = menuItemConfig.Text;
				subMenuItem.Enabled = menuItemConfig.Enabled;
				subMenuItem.Visible = menuItemConfig.Visible;
				parentMenuItem.MenuItems.Add(subMenuItem);
			}
		}

		/// <summary>
		/// This function creates a new CnCommandContextMenuMenuItem from a supplied ValueList, and a Value meant as the value for the ValueList.
		/// It also adds the item to the parent menu
		/// </summary>
		/// <param name="command"> command that the menu item will process</param>
		/// <param name="value"> Value of the value list for which the menu item is to be created</param>
		/// <param name="parentMenuItem"> Menu item to which the created menu item is to be added</param>
		protected void CreateMenuItem(CoCommandValueListBase command, CoCommandValue value, MenuItem parentMenuItem)
		{
			// add a separator for "-" and don't process null menus
			if (String.Equals(value.Text, "-", StringComparison.OrdinalIgnoreCase))
			{
				parentMenuItem.MenuItems.Add(new MenuItem("-"));
				return;
			}

			if (parentMenuItem == null)
			{
				return;
			}

			CnCommandContextMenuMenuItem menuItem = new CnCommandContextMenuMenuItem();
			menuItem.CommandChangedFlags = CoeCommandChangedFlags.Values | CoeCommandChangedFlags.Text | CoeCommandChangedFlags.Enabled;
			menuItem.Text = value.Text;
			menuItem.Enabled = value.Enabled;

			// Same toggle marker as in the command overloads; a value with ToggleState true is
			// shown checked as well.
			const int CommandChangedIconId = 100;

			if (value.IconID == CommandChangedIconId || (value.ToggleState.HasValue && (bool)value.ToggleState))
			{
				menuItem.ToggleState = true;
				menuItem.Checked = true;
				// The image is cleared so a checked item shows only the check mark.
				menuItem.Image = null;
			}
			else
			{
				Image commandImage = CoSharedImageList.GetImage(value.IconID, CoSharedImageList.ImageSizesEnum.Image16x16);
				if (commandImage != null)
				{
					menuItem.Image = commandImage;
				}
			}

			// Without a command the item is built but never added, so the value does not appear.
			if (command != null)
			{
				menuItem.CommandProcessor = command.CommandProcessor;
				menuItem.Command = command;
				// The tag holds the value's position in the command's list, for example 2 for the
				// third value; a value not in the list gives -1.
				menuItem.Tag = command.Values.IndexOf(value);
				parentMenuItem.MenuItems.Add(menuItem);
			}
		}

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="parentMenuItem"> The parent menu item which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		public void CreateMenuItem(CnMenuItem menuItemConfig, ParentBarItem parentMenuItem)
		{
			// When SkipDisplay is set, the children are added straight into the given parent
			// instead of a new submenu.
			ParentBarItem menuItem = parentMenuItem;

			if (menuItemConfig == null)
			{
				return;
			}

			// subitems exist?
			if (menuItemConfig.Items.Count > 0)
			{
				if (!menuItemConfig.SkipDisplay)
				{
					menuItem = new ParentBarItem();
					menuItem.Tag = menuItemConfig.ID;
					menuItem.Text = menuItemConfig.Text;
				}

				foreach (CnMenuItem item in menuItemConfig.Items)
				{
					CreateMenuItem(item, menuItem);
				}

				// With SkipDisplay the children already sit in the given parent, so no new item
				// is added here.
				if (!menuItemConfig.SkipDisplay)
				{
					menuItem.Enabled = menuItemConfig.Enabled;
					menuItem.Visible = menuItemConfig.Visible;
					parentMenuItem.Items.Add(menuItem);
				}
			}
			else
			{
				if (((menuItemConfig as CnMenuItemCommand) != null)
					&& (menuItemConfig as CnMenuItemCommand).Command != null)
				{
					CreateMenuItem(menuItemConfig, parentMenuItem, (menuItemConfig as CnMenuItemCommand).Command);
				}
				else
				{
					if (menuItemConfig as CnMenuItemCommand != null)
					{
						((CnMenuItemCommand)menuItemConfig).Visible = false;
						((CnMenuItemCommand)menuItemConfig).Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// refreshes menu item
		/// </summary>
		/// <param name="parentMenuItem"> The parent menu item which is to be passed on to the function which creates the menu item</param>
		/// <param name="menuItemConfig"> Object to hold configuration settings for the given menu item</param>
		/// <param name="baseCommand"> The command object to be executed when the given menu item is selected</param>
		protected void CreateMenuItem(CnMenuItem menuItemConfig,
			ParentBarItem parentMenuItem,
			CoCommandBase baseCommand)
		{
			// don't create an item if the parent menuitem is NULL
			// don't create an item if the command is NULL
			// don't create an item if we don't show all the elements no matter what, and the item has been configured to be non-visible
			if (parentMenuItem == null)
			{
				return;
			}

			if (baseCommand == null)
			{
				return;
			}

			if (!ContextMenuShowAll && !menuItemConfig.Visible)
			{
				return;
			}

			// Is this a valuelist command?
			CoCommandValueListBase valueListSampleCommand = baseCommand as CoCommandValueListBase;
			if (valueListSampleCommand != null)
			{
				ParentBarItem menuItem = new ParentBarItem { Tag = valueListSampleCommand.Name, Text = menuItemConfig.Text };
				foreach (CoCommandValue value in valueListSampleCommand.Values)
				{
					CreateMenuItem(valueListSampleCommand, value, menuItem);
				}

				menuItem.Enabled = menuItemConfig.Enabled;
				menuItem.Visible = menuItemConfig.Visible;
				parentMenuItem.Items.Add(menuItem);
			}
			else
			{
				// Toolbar items do not treat icon id 100 as a toggle; they always try to load an
				// image.
				CnCommandBarItem bar = new CnCommandBarItem { CommandProcessor = baseCommand.CommandProcessor, Command = baseCommand };

				Image commandImage = CoSharedImageList.GetImage(baseCommand.IconId, CoSharedImageList.ImageSizesEnum.Image16x16);
				if (commandImage != null)
				{
					bar.Image = new ImageExt(commandImage);
				}

				bar.Text = menuItemConfig.Text;
				bar.Enabled = menuItemConfig.Enabled;
				bar.Visible = menuItemConfig.Visible;
				parentMenuItem.Items.Add(bar);
			}
		}

		/// <summary>
		/// This function creates a new CnCommandBarItem from a supplied ValueList, and a Value meant as the value for the ValueList.
		/// It also adds the item to the parent menu
		/// </summary>
		/// <param name="command"> command that the menu item will process</param>
		/// <param name="value"> Value of the value list for which the menu item is to be created</param>
		/// <param name="parentMenuItem"> Menu item to which the created menu item is to be added</param>
		protected void CreateMenuItem(CoCommandValueListBase command, CoCommandValue value, ParentBarItem parentMenuItem)
		{
			// Unlike the context-menu overload there is no separator handling, so a "-" value
			// becomes an ordinary bar item.
			if (parentMenuItem == null || value == null)
			{
				return;
			}

			CnCommandBarItem bar = new CnCommandBarItem();
			bar.CommandChangedFlags = CoeCommandChangedFlags.Values | CoeCommandChangedFlags.Text | CoeCommandChangedFlags.Enabled;
			bar.Text = value.Text;
			bar.Enabled = value.Enabled;

			Image commandImage = CoSharedImageList.GetImage(value.IconID, CoSharedImageList.ImageSizesEnum.Image16x16);
			if (commandImage != null)
			{
				bar.Image = new ImageExt(commandImage);
			}

			if (command != null)
			{
				bar.CommandProcessor = command.CommandProcessor;
				bar.Command = command;
				bar.Tag = command.Values.IndexOf(value);
				parentMenuItem.Items.Add(bar);
			}
		}

		/// <inheritdoc />
		public override void Init1()
		{
			// The base initialization runs first so the session is set up before the cache cleanup
			// and cancel action are added.
			base.Init1();
			CnOpenSaveCommandsHelper.TryCleanupCache();

			CancelableAction = new CnCancelableAction();
			// The global registration lets other components reach the same cancel action that the
			// session holds.
			JavaGlobals.Instance.RegisterCancelableAction(CancelableAction);
		}

		/// <summary>
		/// Gets the ICoModelPasteable with the requested key
		/// </summary>
		/// <param name="refKey"></param>
		/// <param name="semanticParent"></param>
		/// <param name="typeInfo"></param>
		/// <returns></returns>
		public override ICoModelPasteable GetPasteable(string refKey, object semanticParent, Type typeInfo)
		{
			ICoModelPasteable retValue;

			// Filter and availables are singletons; a paste reuses the instance and binds it to a
			// data provider only when it has none yet and the reference key belongs to that type.
			if (typeInfo == typeof(CrFilter))
			{
				retValue = CrFilter.Instance;
				string sourceRefKey;
				if (CrFilter.Instance.DataProvider == null && CrBicsFactory.SplitRefKey(refKey, out sourceRefKey) == "CrFilter")
				{
					ICrDataProvider dataProvider = ActiveApplication.DataProviderManager.GetDataProvider(sourceRefKey);
					// An unknown data provider leaves the singleton unbound, but it is still
					// returned.
					if (dataProvider != null)
					{
						CrFilter.Instance.DataProvider = dataProvider;
					}
				}
			}
			else
			{
				if (typeInfo == typeof(CrAvailables))
				{
					retValue = CrAvailables.Instance;
					string sourceRefKey;
					if (CrAvailables.Instance.DataProvider == null && CrBicsFactory.SplitRefKey(refKey, out sourceRefKey) == "CrAvailables")
					{
						ICrDataProvider dataProvider = ActiveApplication.DataProviderManager.GetDataProvider(sourceRefKey);
						if (dataProvider != null)
						{
							CrAvailables.Instance.DataProvider = dataProvider;
						}
					}
				}
				else
				{
					retValue = base.GetPasteable(refKey, semanticParent, typeInfo);
				}
			}

			return retValue;
		}

		/// <summary>
		/// Ensures that error handling/messagebox/wait cursor is in place before any callback action (affects all exception-processing functions)
		/// </summary>
		/// <param name="waitCursor">Specify whether to show a wait cursor during callback</param>
		public virtual void CallbackEnd(CoUseWaitCursorEnum waitCursor)
		{
			// With AutomaticByNumCallbacks the cursor is changed only while exactly one callback
			// is counted, so nested callbacks do not reset it.
			if (waitCursor == CoUseWaitCursorEnum.Yes ||
				waitCursor == CoUseWaitCursorEnum.WhenCallback0 && CallBackCount == 1)
			{
				EndWaitCursor();
			}

			// The base call runs after the cursor reset, so the counter is still at the value the
			// check above relied on.
			base.CallbackEnd("CallbackEnd");
		}

		/// <summary>
		/// Ensures that error handling/messagebox/wait cursor is in place before any callback action (affects all exception-processing functions)
		/// </summary>
		/// <param name="waitCursor">Specify whether to show a wait cursor during callback</param>
		public virtual void CallbackStart(CoUseWaitCursorEnum waitCursor)
		{
			// The cursor check happens before the base start, so the count read here is the one
			// before this callback is counted.
			if (waitCursor == CoUseWaitCursorEnum.Yes ||
				waitCursor == CoUseWaitCursorEnum.WhenCallback0 && CallBackCount == 1)
			{
				StartWaitCursor();
			}

			CallbackStart();
		}

		/// <summary>
		/// Helper function to wrap amodal user actions with error handling, event handling, wait cursor, etc. Use it for menus, buttons, etc.
		/// </summary>
		/// <param name="userAction">A lambda expression with the required function call, i.e. <example>Instance().DoAmodalUserAction(() => task();)</example>; </param>
		/// <param name="waitCursor">The required wait cursor </param>
		public virtual void DoAmodalUserAction(UserActionDelegate userAction, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.Yes)
		{
			try
			{
				// Start and end go through Instance, so an override on the session singleton is
				// used even if this is called on another object.
				Instance.CallbackStart(waitCursor);

				userAction();
			}
			catch (Exception exception)
			{
				// Exceptions are handled here and never reach the caller; the cursor and counter
				// are restored in finally even on failure.
				Instance.ProcessUnhandledException(exception);
			}
			finally
			{
				Instance.CallbackEnd(waitCursor);
			}
		}

		/// <summary>
		/// Helper function to wrap control-specific user actions with error handling, event handling, wait cursor, etc. This will
		/// determine whether the relevant control is a CnBaseDialog and will automatically detect whether it needs to be invoked, if yes
		/// will wrap routine in CnBaseDialog CallWrap().
		/// </summary>
		/// <param name="control">Specifies the control from which this operation is called</param>
		/// <param name="userAction">A lambda expression with the required function call, i.e. <example>Instance().DoControlUserAction(controlascontrol, () => task();)</example>; </param>
		/// <param name="waitCursor">The required wait cursor </param>
		public void DoControlUserAction(Control control, UserActionDelegate userAction, CoUseWaitCursorEnum waitCursor = default(CoUseWaitCursorEnum))
		{
			UserActionProcessor processor = new UserActionProcessor();

			// Only controls inside a CnBaseDialog use the dialog's processor; any other control
			// goes through the amodal path.
			if (control.TopLevelControl is CnBaseDialog)
			{
				if (control.InvokeRequired)
				{
					// Invoke runs the action on the control's UI thread and blocks the calling
					// thread until it finishes.
					control.Invoke(new Action(() => processor.DoUserAction(userAction, waitCursor)));
				}
				else
				{
					processor.DoUserAction(userAction, waitCursor);
				}
			}
			else
			{
				DoAmodalUserAction(userAction, waitCursor);
			}
		}

		/// <summary>
		/// Helper function to start wait cursor if requested
		/// </summary>
		public override void StartWaitCursor()
		{
			// Cursor.Current only lasts until the next message loop run, so it covers synchronous
			// work only.
			Cursor.Current = Cursors.WaitCursor;
		}
		/// <summary>
		/// Helper function to end wait cursor if requested
		/// </summary>
		public virtual void EndWaitCursor()
		{
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Helper function to wrap callbacks for Excel events with error handling, culture switches, proper error messages and calls to reconnect. Severity determines if this is seen as a critical callback, which has stuff like messageboxes as UI. If ancritical callback, only exceptions are processed without displaying any messagebox or ending wait cursor. Use callbackend/callbackstart for such callbacks.
		/// </summary>
		/// <param name="callback">A lambda expression with the required function call, i.e. <example>Instance().CallbackWrapForOfficeEvents(() => task();)</example>; </param>
		/// <param name="severity">Sets the severity of the callback</param>
		/// <param name="waitCursor">Sets the wait cursor animation</param>
		public virtual void CallbackWrapForOfficeEvents(CallbackWrapDelegate callback, CnCallbackErrorSeverity severity = CnCallbackErrorSeverity.Critical, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.Yes)
		{
			// The culture switch pack is created before the try so that the finally block can
			// always restore the culture.
			CoCultureSwitchPack switchPack = new CoCultureSwitchPack();
			try
			{
				CallbackStartAmodal(switchPack, waitCursor);

				// execute real callback
				callback();
			}
			catch (Exception exception)
			{
				// Only critical callbacks show errors; others are logged at debug level and
				// otherwise swallowed.
				if (severity == CnCallbackErrorSeverity.Critical)
				{
					// Errors that need a reconnect go to a modal message; if that handling itself
					// throws, the new exception is processed instead.
					if (ExceptionHelperCr.DoesExceptionRequireReconnect(exception))
					{
						try
						{
							ExceptionHelper.TrySuppressException(exception, new CoMessengerConfig(CoeMessageType.Error, exception));
						}
						catch (Exception reconnectException)
						{
							ProcessUnhandledException(reconnectException);
						}
					}
					else
					{
						ProcessUnhandledException(exception);
					}
				}
				else
				{
					CoLogger.Write(exception, CoLogger.Severity.Verbose);
				}
			}
			finally
			{
				// The end is called even when the start failed partway, so it must cope with a
				// partly started callback.
				CallbackEndAmodal(switchPack, waitCursor);
			}
		}
	}
}
