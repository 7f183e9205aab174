using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using System.Drawing;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
	/// <summary>
	/// Provides a button to the Backstage view.
	/// https://support.microsoft.com/en-gb/kb/2505164
	/// </summary>
	public class BackstageButton : CustomUiElement, IBackstageButton
	{
		#region Properties
		/// <summary>
		/// Defines how elements are added into their parent collection. Supported values are beforeMso, id and idOfficeX, afterMso. 
		/// </summary>
		public InsertPosition InsertPosition { get; set; }

		/// <summary>
		/// Indicates whether the control is enabled (true) or disabled (false) by default. This value can be modified dynamically by the Ribbon XML via the getEnabled callback and refreshed with the invalidateControl or InvalidateControlMso methods. 
		/// </summary>
		private bool _enabled;
		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				// Setting the same value again raises no invalidation, so repeated assignments
				// from callbacks cause no extra redraw requests.
				if(_enabled == value)
					return;
				_enabled = value;
				FireInvalidationRequiredEvent();
			}
		}
		private bool _visible;


		/// <summary>
		/// Indicates whether the element (or one of its ancestors) is initially visible. 
		/// </summary>
		public bool Visible
		{
			get
			{
				// The API switches win over everything: when ApiEnabled is true and VisibleByApi
				// is false the button is hidden whatever _visible holds.
				if (ApiEnabled && !VisibleByApi)
				{
					return false;
				}
				// Hide is checked after the API switches and also overrides _visible, so a true
				// _visible only shows the button when neither gate blocks it.
				if (Hide)
				{
					return false;
				}
				return _visible;
			}
			set
			{
				// The comparison is against the raw field, not the computed getter, so changing
				// _visible while Hide is set still requests a redraw.
				if (_visible == value) 
					return;
				_visible = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Only draws the BackstageButton if this property is enabled.
		/// </summary>
		private bool _apiEnabled = true;
		public bool ApiEnabled
		{
			get { return _apiEnabled;}
			set
			{
				if(_apiEnabled == value)
					return;
				_apiEnabled = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Defines if the BackstageButton is visible. Only functional if ApiEnabled is set to true.
		/// </summary>
		private bool _visibleByApi = true;
		public bool VisibleByApi
		{
			get { return _visibleByApi; }
			set
			{
				if(_visibleByApi == value)
					return;
				_visibleByApi = value;
				FireInvalidationRequiredEvent();
			}
		}
		private bool _hide = false;

		/// <summary>
		/// This property enables or disables the BackstageButton. If set to true, the Button will not be drawn.
		/// </summary>
		public bool Hide
		{
			get { return _hide; }
			set
			{
				if(_hide == value)
					return;
				_hide = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the image to be drawn on the button, by the ID of a built-in image. Identify the icon, including its size, you want Word to use. 
		/// </summary>
		private ImageMsoProperty _imageMso;
		public ImageMsoProperty ImageMso
		{
			get { return _imageMso; }
			set
			{
				// Reference comparison: assigning a different but equal ImageMsoProperty instance
				// still requests a redraw.
				if(_imageMso == value)
					return;
				_imageMso = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the image to be drawn on the button, by the name of a file that has been added to the application’s Custom UI Extension. The image should not be too large or its measurements unbalance the button it is on. 
		/// </summary>
		private Image _image;
		public Image Image
		{
			get { return _image; }
			set
			{
				// Image is compared by reference, so a new Image object with the same pixels still
				// triggers invalidation.
				if (_image == value) 
					return;
				_image = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the text that should be displayed on the control.
		/// </summary>
		private string _label;
		public string Label
		{
			get { return _label; }
			set
			{
				if(_label == value)
					return;
				_label = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the accelerator key or keys that a user may use to invoke the control. For example, if “F” is the accelerator key, the user invokes the control by pressing Alt+F. The Office button and the Quick Access toolbar are not included in the accelerator key model, so users press Alt+F followed by the keytip specified here.
		/// </summary>
		private string _keyTip;
		public string KeyTip
		{
			get { return _keyTip; }
			set
			{
				if(_keyTip == value)
					return;
				_keyTip = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the title of the tooltip that should be displayed when the mouse pointer rests on the control for a few seconds.
		/// </summary>
		private string _screentip;
		public string Screentip
		{
			get { return _screentip; }
			set
			{
				if(_screentip == value)
					return;
				_screentip = value;
				FireInvalidationRequiredEvent();
			}
		}

		private string _supertip;
		/// <summary>
		/// Specifies the contents of the tooltip. Users view supertips by moving the mouse pointer over a control, and then over the tooltip itself.
		/// </summary>
		public string Supertip
		{
			get { return _supertip; }
			set
			{
				if(_supertip == value)
					return;
				_supertip = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Indicates whether this control may be considered to contain the central task(s) of the container. In the Word Options dialog box, for example, the button that represents Display options is definitive. Users can switch between definitive and less important tasks on the main View Options screen in Vista by holding down the Ctrl key. 
		/// </summary>
		private bool _isDefinitive;
		public bool IsDefinitive
		{
			get { return _isDefinitive; }
			set
			{
				if(_isDefinitive == value)
					return;
				_isDefinitive = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Returns or sets a developer-defined string that stores your data. 
		/// </summary>
		private object _tag;
		public object Tag
		{
			get { return _tag;}
			set
			{
				// Tag is compared by reference, so boxed value types such as ints are never equal
				// here and every assignment invalidates.
				if(_tag == value)
					return;
				_tag = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Specifies the description of this button in the new task layout. The description is displayed indented underneath the button Label in Task mode. 
		/// </summary>
		private string _description;
		public string Description
		{
			get { return _description;}
			set
			{
				if(_description == value)
					return;
				_description = value;
				FireInvalidationRequiredEvent();
			}
		}

		/// <summary>
		/// Indicates whether the screenTip and supertip should be actively pulled out. This property enables faster loading because if this callback is true then screenTip and superTip aren't loaded until they're clicked.
		/// </summary>
		public bool ShowTips;
		/// <summary>
		/// When false, the getVisible callback is left out of the markup.
		/// </summary>
		public bool UseGetVisible = true;
		#endregion

		#region Event Handling
		/// <summary>
		/// Defines the OnButtonAction event
		/// </summary>
		public event ButtonActionEventHandler OnButtonAction;

		/// <summary>
		/// Fires the OnButtonAction event
		/// </summary>
		public void FireActionEvent()
		{
			if (OnButtonAction != null)
				OnButtonAction(this);
		}

		/// <summary>
		/// Defines an event that is fired before the enabled state of a BackstageButton is calculated.
		/// </summary>
		public event GetEnabledCallbackEventHandler GetEnabledCallback;

		/// <summary>
		/// Fires the GetEnabledCallback event if it is set.
		/// </summary>
		public void FireGetEnabledCallbackEvent()
		{
			try
			{
				if (GetEnabledCallback != null)
					GetEnabledCallback(this);
			}
			catch (Exception ex)
			{
				// Logs with the control Id and then rethrows, so the caller still sees the
				// original exception.
				TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetEnabledCallback of {0}", Id);
				throw;
			}
		}

		public event GetLabelCallbackEventHandler GetLabelCallback;

		public void FireGetLabelCallbackEvent()
		{
			// The flag is cleared in finally so it cannot stay set after a handler throws; the
			// exception is still rethrown to the caller.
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

		public event GetScreenTipCallbackEventHandler GetScreenTipCallback;

		public void FireGetScreenTipCallbackEvent()
		{
			mIsCallbackRunning = true;
			try
			{
				if(GetScreenTipCallback != null)
					GetScreenTipCallback(this);
			}
			catch (Exception ex)
			{
				TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetScreenTipCallback of {0}", Id);
				throw;
			}
			finally
			{
				mIsCallbackRunning = false;
			}
		}

		
		public event GetVisibleCallbackEventHandler GetVisibleCallback;

		public void FireGetVisibleCallbackEvent()
		{
			mIsCallbackRunning = true;
			try
			{
				if (GetVisibleCallback != null)
					GetVisibleCallback(this);
			}
			catch (Exception ex)
			{
				TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetVisibleCallback of {0}", Id);
				throw;
			}
			finally
			{
				mIsCallbackRunning = false;
			}
		}
		#endregion

		#region Methods
		public BackstageButton(RibbonId iId) : base(iId)
		{
		}

		/// <summary>
		/// Exports this BackstageButton to a XML string.
		/// </summary>
		/// <returns></returns>
		public override string GetXML()
		{
			// Produces a self-closing element, for example <button id="x"
			// getLabel="BackstageGetLabel" .../>, with attributes from GetProperties.
			StringBuilder sb = new StringBuilder();
			sb.Append("<button");
			ConcatenateProperties(sb, GetProperties());
			sb.Append("/>");

			return sb.ToString();
		}

		/// <summary>
		/// Exports the properties of this BackstageButton.
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, string> GetProperties()
		{
			// Keys are added with Dictionary.Add, so a key already set by the base class would
			// throw ArgumentException.
			Dictionary<string, string> dict = base.GetProperties();

			//Callbacks
			dict.Add("getLabel", "BackstageGetLabel");
			dict.Add("getEnabled", "BackstageGetEnabled");
			if(UseGetVisible)
				dict.Add("getVisible", "BackstageGetVisible");
			dict.Add("getImage", "BackstageGetImage");
			dict.Add("getKeytip", "BackstageGetKeytip");
	
			//Should tips be actively loaded?
			if(ShowTips)
			{
				dict.Add("getScreentip", "BackstageGetScreentip");
				dict.Add("getSupertip", "BackstageGetSupertip");
			}
			else
			{
				dict.Add("getDescription", "BackstageGetDescription");
			}

			// Markup expects lowercase booleans, so True becomes "true".
			dict.Add("isDefinitive", IsDefinitive.ToString().ToLower());

			// An empty tag string is treated like null and the attribute is omitted.
			if(Tag != null && !String.IsNullOrEmpty(Tag.ToString()))
				dict.Add("tag", Tag.ToString());
			
			//onAction
			dict.Add("onAction", "BackstageOnButtonAction");

			return dict;
		}
		#endregion


	}
}
