using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
	public class BackstageGroup : CustomUiElement, IBackstageGroup, IUpdatableControlContainer
	{

		#region Properties
		/// <summary>
		/// Defines how elements are added into their parent collection. Supported values are beforeMso, id and idOfficeX, afterMso. 
		/// </summary>
		public InsertPosition InsertPosition { get; set; }
		public string Label { get; set; }
		public bool ShowLabel { get; set; }
		private bool _visibleByApi = true;
		private bool _visible = true;

		/// <summary>
		/// Indicates whether the element (or one of its ancestors) is initially visible. 
		/// </summary>
		public bool Visible
		{
			get
			{
				// Same precedence as the button: API switches first, then Hide, then the stored
				// visibility.
				if (ApiEnabled && !VisibleByApi)
				{
					return false;
				}
				if (Hide)
				{
					return false;
				}
				return _visible;
			}
			set
			{
				if (_visible == value)
					return;
				_visible = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// This property enables or disables the Ribbon XMl control group. If set to true, the Button will not be drawn.
		/// </summary>
		private bool _hide = false;
		public bool Hide
		{
			get { return _hide; }
			set
			{
				if (_hide == value)
					return;
				_hide = value;
				FireInvalidationRequiredEvent();
			}
		}

		private Style _style;
		public Style Style
		{
			get { return _style; }
			set
			{
				if (_style == value)
					return;
				_style = value;
				FireInvalidationRequiredEvent();
			}
		}

		private string _helperText;
		public string HelperText
		{
			get { return _helperText; }
			set
			{
				if (_helperText == value)
					return;
				_helperText = value;
				FireInvalidationRequiredEvent();
			}
		}

		public object Tag { get; set; }

		public IBackstageGroupPrimaryItem PrimaryItem { get; private set; }
		public IBackstageGroupItems TopItems { get; private set; }
		public IBackstageGroupItems BottomItems { get; private set; }

		/// <summary>
		/// Only draws the BackstageGroup if this property is enabled.
		/// </summary>
		private bool _apiEnabled = true;
		public bool ApiEnabled
		{
			get { return _apiEnabled; }
			set
			{
				if (_apiEnabled == value)
					return;
				_apiEnabled = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Defines if the BackstageGroup is visible. Only functional if ApiEnabled is set to true.
		/// </summary>
		public bool VisibleByApi
		{
			get { return _visibleByApi; }
			set
			{
				if (_visibleByApi == value)
					return;
				_visibleByApi = value;
				FireInvalidationRequiredEvent();
			}
		}
		#endregion

		#region Event handling
		/// <summary>
		/// Defines an event that is fired before the label of the group is calculated.
		/// </summary>
		public event GetLabelCallbackEventHandler GetLabelCallback;

		/// <summary>
		/// Fires the GetLabelCallback event if it is set.
		/// </summary>
		public void FireGetLabelCallbackEvent()
		{
			mIsCallbackRunning = true;
			try
			{
				if (GetLabelCallback != null)
					GetLabelCallback(this);
			}
			catch (Exception ex)
			{
				TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", Id);
				throw;
			}
			finally
			{
				mIsCallbackRunning = false;
			}
		}

		/// <summary>
		/// Only acts when the primary item holds a menu; otherwise the enumerator is not read at
		/// all.
		/// </summary>
		public void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
		{
			//Get the menu and flush it if there was a primary item
			IBackstageMenu menu = PrimaryItem.Control as IBackstageMenu;
			if (menu != null)
			{
				// Clear all menu groups
				menu.MenuGroups.Clear();

				//Iterate over the items and get IBackstageControls
				List<IBackstageControl> controls = new List<IBackstageControl>();
				// All entries are collected before the menu groups are refilled, so the menu is
				// filled from a complete snapshot.
				while(enumerator.MoveNext())
				{
					controls.Add(enumerator.Current.Value as IBackstageControl);
				}

				// Add the controls to the menu groups
				foreach (IBackstageControl bsControl in controls)
				{
					// Entries that are not menu groups become null after the cast and are still
					// added to MenuGroups.
					menu.MenuGroups.Add(bsControl as IBackstageMenuGroup);
				}
			}
		}
		#endregion

		#region Methods
		public BackstageGroup(RibbonId iId) : base(iId)
		{
			PrimaryItem = new BackstageGroupPrimaryItem();
			TopItems = new BackstageGroupItems("topItems");
			BottomItems = new BackstageGroupItems("bottomItems");
			// Labels are shown unless the host turns them off.
			ShowLabel = true;
		}

		public override string GetXML()
		{
			// Do not draw xml if group is empty.
			if (PrimaryItem == null || PrimaryItem.Control == null)
			{
				if (TopItems == null || TopItems.Controls == null || TopItems.Controls.Count == 0)
				{
					if (BottomItems == null || BottomItems.Controls == null || BottomItems.Controls.Count == 0)
					{
						return String.Empty;
					}
				}
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("<group");
			ConcatenateProperties(sb, GetProperties());
			sb.Append(">");

			//Add group items
			if (PrimaryItem != null)
			{
				// Sections are written in fixed order: primary item, then top items, then bottom
				// items; empty sections add nothing.
				sb.Append(PrimaryItem.GetXML());
			}
			if (TopItems != null)
			{
				sb.Append(TopItems.GetXML());
			}
			if (BottomItems != null)
			{
				sb.Append(BottomItems.GetXML());
			}

			sb.Append("</group>");

			return sb.ToString();
		}

		public override Dictionary<string, string> GetProperties()
		{
			Dictionary<string, string> dict = base.GetProperties();

			//Callbacks
			dict.Add("getLabel", "BackstageGetLabel");
			dict.Add("getShowLabel", "BackstageGetShowLabel");
			dict.Add("getHelperText", "BackstageGetHelperText");
			dict.Add("getVisible", "BackstageGetVisible");
			dict.Add("getStyle", "BackstageGetGroupStyle");


			//tag
			if (Tag != null && !String.IsNullOrEmpty(Tag.ToString()))
				dict.Add("tag", Tag.ToString());

			return dict;
		}
		#endregion


	}
}
