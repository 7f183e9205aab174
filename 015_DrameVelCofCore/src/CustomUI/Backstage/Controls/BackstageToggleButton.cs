namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Text;
  using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
  using DrameVel.Cof.Framework.Logging;
  using DrameVel.Cof.Interfaces.CustomUI.Backstage;
  using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
  using DrameVel.Cof.Interfaces.Logging;

  /// <summary>
  ///   This class generates the xml snippet for a toggle button for the CUO
  ///   <para>Example for generated xml:</para>
  ///   <para><c>&lt;toggleButton </c> // xml representation of this type</para>
  ///   <para>getImage="BackstageGetImage" // the callback for the button</para>
  ///   <para>getLabel="BackstageGetLabel" // the callback for the menu title</para>
  ///   <para>getScreentip="BackstageGetScreentip" // the callback for the menu detailed description</para>
  ///   <para>getSupertip="BackstageGetSupertip" // the callback for the menu detailed description</para>
  ///   <para>getDescription="BackstageGetDescription“ // the callback for the menu description (deprecated since 2010)</para>
  ///   <para>getVisible ="BackstageGetVisible“ // the callback for the visibility</para>
  ///   <para>getEnabled ="BackstageGetEnabled“ // the callback for enabling</para>
  ///   <para>getPressed="BackstageGetPressed" // sets the toggle state at start</para>
  ///   <para>onAction="BackstageOnToggleButtonAction“ // the callback executed on klick.</para>
  ///   <para>/&gt;</para>
  /// </summary>
  public class BackstageToggleButton : CustomUiElement, IBackstageToggleButton
  {
    #region private fields

    /// <summary>
    /// The setters below return early when the value is unchanged, so FireInvalidationRequiredEvent
    /// is raised only on a real change and assigning the same value never triggers a refresh.
    /// </summary>
    private bool _enabled;
    private bool _visible;
    private bool _apiEnabled = true;
    private bool _visibleByApi = true;

    private ImageMsoProperty _imageMso;
    private Image _image;
    private string _label;
    private string _keyTip;
    private string _screentip;
    private string _supertip;
    private bool _isDefinitive;
    private object _tag;
    private string _description;
    private bool _hide;
    private bool _showTips;
    private bool _pressed;
    /// <summary>
    /// Public field that backs UseGetVisible. It defaults to true, so getVisible is emitted unless
    /// a caller turns it off before the XML is built.
    /// </summary>
    public bool _useGetVisible = true;
    protected bool _toggleState;

    public event ButtonActionEventHandler OnButtonAction;

    #endregion

    #region ctor

    /// <summary>
    /// Initializes a new instance for the <see cref="BackstageToggleButton"/> class.
    /// </summary>
    /// <param name="iId">
    ///   Id of the menu item to be added.
    /// </param>
    public BackstageToggleButton(RibbonId iId)
      : base(iId)
    {
    }

    #endregion

    #region public properties

    public InsertPosition InsertPosition { get; set; }

    public bool Enabled
    {
      get
      {
        return this._enabled;
      }
      set
      {
        if (this._enabled == value)
        {
          return;
        }
        this._enabled = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool Visible
    {
      get
      {
        // The API flag only hides the button while ApiEnabled is true. With ApiEnabled false,
        // VisibleByApi is ignored. Hide then overrides everything, and only after both checks does
        // the stored _visible decide.
        if (ApiEnabled && VisibleByApi == false)
        {
          return false;
        }
        if (this.Hide)
        {
          return false;
        }
        return this._visible;
      }
      set
      {
        if (this._visible == value)
        {
          return;
        }
        this._visible = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool ApiEnabled
    {
      get
      {
        return this._apiEnabled;
      }
      set
      {
        if (this._apiEnabled == value)
        {
          return;
        }
        this._apiEnabled = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool VisibleByApi
    {
      get
      {
        return this._visibleByApi;
      }
      set
      {
        if (this._visibleByApi == value)
        {
          return;
        }
        this._visibleByApi = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool Hide
    {
      get
      {
        return this._hide;
      }
      set
      {
        if (this._hide == value)
        {
          return;
        }
        this._hide = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public ImageMsoProperty ImageMso
    {
      get
      {
        return this._imageMso;
      }
      set
      {
        if (this._imageMso == value)
        {
          return;
        }
        this._imageMso = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public Image Image
    {
      get
      {
        return this._image;
      }
      set
      {
        // Image and Tag are compared by reference, so a different instance with equal content
        // still counts as a change and raises an invalidation.
        if (this._image == value)
        {
          return;
        }
        this._image = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string Label
    {
      get
      {
        return this._label;
      }
      set
      {
        if (this._label == value)
        {
          return;
        }
        this._label = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string KeyTip
    {
      get
      {
        return this._keyTip;
      }
      set
      {
        if (this._keyTip == value)
        {
          return;
        }
        this._keyTip = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string Screentip
    {
      get
      {
        return this._screentip;
      }
      set
      {
        if (this._screentip == value)
        {
          return;
        }
        this._screentip = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string Supertip
    {
      get
      {
        return this._supertip;
      }
      set
      {
        if (this._supertip == value)
        {
          return;
        }
        this._supertip = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool IsDefinitive
    {
      get
      {
        return this._isDefinitive;
      }
      set
      {
        if (this._isDefinitive == value)
        {
          return;
        }
        this._isDefinitive = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public object Tag
    {
      get
      {
        return this._tag;
      }
      set
      {
        if (this._tag == value)
        {
          return;
        }
        this._tag = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string Description
    {
      get
      {
        return this._description;
      }
      set
      {
        if (this._description == value)
        {
          return;
        }
        this._description = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    /// <summary>
    /// The getter reads _pressed, not _toggleState, so ToggleState always reports the same value as
    /// Pressed.
    /// </summary>
    public virtual bool ToggleState
    {
      get
      {
        return this._pressed;
      }
      set
      {
        // Pressed is updated first and raises its own invalidation on a change. The _toggleState
        // update below can raise a second one for the same assignment.
        this.Pressed = value;
        if (this._toggleState == value)
        {
          return;
        }
        this._toggleState = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    #endregion

    #region public override methods

    /// <summary>
    /// Converts the menu item to an xml string snippet.
    /// </summary>
    /// <returns>
    /// an xml representation of the menu item.
    /// </returns>
    public override string GetXML()
    {
      StringBuilder xmlBuilder = new StringBuilder();

      xmlBuilder.Append("<toggleButton");
      this.ConcatenateProperties(xmlBuilder, this.GetProperties());
      xmlBuilder.Append("/>");

      return xmlBuilder.ToString();
    }

    public override Dictionary<string, string> GetProperties()
    {
      // The base entries come first. Dictionary.Add throws if the base has already added any of
      // these keys.
      Dictionary<string, string> properties = base.GetProperties();
      properties.Add("getLabel", "BackstageGetLabel");
      properties.Add("getEnabled", "BackstageGetEnabled");
      // When getVisible is left out, the host falls back to its own default visibility and
      // FireGetVisibleCallbackEvent is never requested.
      if (_useGetVisible == true)
      {
        properties.Add("getVisible", "BackstageGetVisible");
      }
      properties.Add("getImage", "BackstageGetImage");
      properties.Add("getKeytip", "BackstageGetKeytip");
      // The getDescription attribute and the screentip/supertip pair are mutually exclusive.
      // ShowTips picks which set the host will call back for.
      if (ShowTips == false)
      {
        properties.Add("getDescription", "BackstageGetDescription");
      }
      else
      {
        properties.Add("getScreentip", "BackstageGetScreentip");
        properties.Add("getSupertip", "BackstageGetSupertip");
      }

      // A tag is written only when ToString yields text. A null Tag or one whose ToString is empty
      // produces no tag attribute.
      if (this.Tag != null && String.IsNullOrEmpty(this.Tag.ToString()) == false)
      {
        properties.Add("tag", this.Tag.ToString());
      }

      properties.Add("getPressed", "BackstageGetPressed");
      properties.Add("onAction", "BackstageOnToggleButtonAction");

      return properties;
    }

    #endregion

    #region public methods

    /// <summary>
    /// Raises OnButtonAction with no pressed state. The overload taking a Boolean raises
    /// OnPressedAction instead, so subscribers to one event do not see the other.
    /// </summary>
    public void FireActionEvent()
    {
      if (this.OnButtonAction != null)
      {
        this.OnButtonAction(this);
      }
    }

    public bool Pressed
    {
      get
      {
        return this._pressed;
      }
      set
      {
        if (this._pressed == value)
        {
          return;
        }
        this._pressed = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    /// <summary>
    /// This setter raises no invalidation. A change only takes effect the next time GetXML or
    /// GetProperties builds the attributes.
    /// </summary>
    public bool ShowTips
    {
      get
      {
        return this._showTips;
      }

      set
      {
        this._showTips = value;
      }
    }

    /// <summary>
    /// Like ShowTips, this setter raises no invalidation, so it must be set before the XML is
    /// generated.
    /// </summary>
    public bool UseGetVisible
    {
      get
      {
        return this._useGetVisible;
      }

      set
      {
        this._useGetVisible = value;
      }
    }

    #endregion

    #region Events

    /// <summary>
    /// Creates the <see cref="GetEnabledCallbackEventHandler"/> event.
    /// </summary>
    public event GetEnabledCallbackEventHandler GetEnabledCallback;

    /// <summary>
    /// Fire the <see cref="GetEnabledCallback"/> in case subscribers are available
    /// </summary>
    public void FireGetEnabledCallbackEvent()
    {
      // Unlike the other callback wrappers, this one never sets mIsCallbackRunning.
      try
      {
        if (this.GetEnabledCallback != null)
        {
          this.GetEnabledCallback(this);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetEnabledCallback of {0}", this.Id);
        // The exception is logged with the element Id and then rethrown unchanged, so the caller
        // still sees the failure.
        throw;
      }
    }

    /// <summary>
    /// Creates the <see cref="GetLabelCallbackEventHandler"/> event.
    /// </summary>
    public event GetLabelCallbackEventHandler GetLabelCallback;

    /// <summary>
    /// Fire the <see cref="GetLabelCallback"/> in case subscribers are available
    /// </summary>
    public void FireGetLabelCallbackEvent()
    {
      // The flag stays set for the whole subscriber call. The finally block clears it even when a
      // subscriber throws, so a failed callback never leaves it stuck at true.
      this.mIsCallbackRunning = true;
      try
      {
        if (this.GetLabelCallback != null)
        {
          this.GetLabelCallback(this);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", this.Id);
        throw;
      }
      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    /// <summary>
    /// Creates the <see cref="GetScreenTipCallbackEventHandler"/> event.
    /// </summary>
    public event GetScreenTipCallbackEventHandler GetScreenTipCallback;

    /// <summary>
    /// Fire the <see cref="GetScreenTipCallback"/> in case subscribers are available
    /// </summary>
    public void FireGetScreenTipCallbackEvent()
    {
      this.mIsCallbackRunning = true;
      try
      {
        if (this.GetScreenTipCallback != null)
        {
          this.GetScreenTipCallback(this);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetScreenTipCallback of {0}", this.Id);
        throw;
      }
      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    /// <summary>
    /// Creates the <see cref="GetVisibleCallbackEventHandler"/> event.
    /// </summary>
    public event GetVisibleCallbackEventHandler GetVisibleCallback;

    /// <summary>
    /// Fire the <see cref="GetVisibleCallback"/> in case subscribers are available
    /// </summary>
    public void FireGetVisibleCallbackEvent()
    {
      this.mIsCallbackRunning = true;
      try
      {
        if (this.GetVisibleCallback != null)
        {
          this.GetVisibleCallback(this);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetVisibleCallback of {0}", this.Id);
        throw;
      }
      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    /// <summary>
    /// Creates the <see cref="GetPressedCallbackEventHandler"/> event.
    /// </summary>
    public event GetPressedCallbackEventHandler GetPressedCallback;

    /// <summary>
    /// Fire the <see cref="GetPressedCallback"/> in case subscribers are available
    /// </summary>
    public void FireGetPressedCallbackEvent()
    {
      this.mIsCallbackRunning = true;
      try
      {
        if (this.GetPressedCallback != null)
        {
          this.GetPressedCallback(this);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetPressedCallback of {0}", this.Id);
        throw;
      }
      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    /// <summary>
    /// Creates the <see cref="PressedActionEventHandler"/> event.
    /// </summary>
    public event PressedActionEventHandler OnPressedAction;

    /// <summary>
    /// Fires the <see cref="OnPressedAction"/> event in case subscribers are available.
    /// </summary>
    /// <param name="iPressed">
    /// The toggle state (on / off) of the clicked toggle button.
    /// </param>
    public void FireActionEvent(Boolean iPressed)
    {
      if (this.OnPressedAction != null)
      {
        this.OnPressedAction(this, iPressed);
      }
    }

    #endregion
  }
}
