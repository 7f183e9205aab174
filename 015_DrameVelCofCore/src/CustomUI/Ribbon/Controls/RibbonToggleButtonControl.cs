/*
 * Models a ribbon toggle button whose pressed state and description raise invalidation when they
 * change and are served through named callbacks in its property map. GetXML writes a self-closing
 * toggleButton element with no children. FireActionEvent passes a pressed state to OnPressedAction
 * subscribers, and FireGetPressedCallbackEvent runs the pressed-state handlers with the callback
 * flag raised.
 */
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
  public class RibbonToggleButtonControl : RibbonBaseExControl, IRibbonToggleButtonControl
  {
    #region Event Declarations

    public delegate void ActionEventHandler(RibbonToggleButtonControl iCommandControl, bool iPressed);
    public event ActionEventHandler Action;

    public event PressedActionEventHandler OnPressedAction;

    #endregion Event Declarations

    #region Event Handling

    public void FireActionEvent(bool iPressed)
    {
      PressedActionEventHandler handler = this.OnPressedAction;
      // With no subscribers the call does nothing.
      if (handler != null) handler(this, iPressed);
    }

    #endregion Event Handling

    #region Properties
    protected string mDescription;
    private bool mPressed;

    public string Description
    {
      get { return this.mDescription; }
      set
      {
        if (this.mDescription == value) return;
        this.mDescription = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public bool Pressed
    {
      get { return this.mPressed; }
      set
      {
        // Equal values return early, so only a real change raises invalidation.
        if (this.mPressed == value) return;
        this.mPressed = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    /// <summary>
    /// Reads and writes the same stored state as Pressed. Setting it goes through Pressed first,
    /// raising invalidation on a change, and then passes the value to the base.
    /// </summary>
    public override bool ToggleState
    {
      get
      {
        return this.mPressed;
      }
      set
      {
        this.Pressed = value;
        base.ToggleState = value;
      }
    }

    #endregion Properties

    #region Methods

    public RibbonToggleButtonControl(string id) : base(id)
    {
    }

    public RibbonToggleButtonControl(IdMsoEnum id) : base(id)
    {
    }

    public RibbonToggleButtonControl(string id, RibbonId.IdTypeEnum iType)
      : base(id, iType)
    {
    }

    public override Dictionary<string, string> GetProperties()
    {
      Dictionary<string, string> lProperties = base.GetProperties();
      // These keys must not already be in the base map, since Add throws on duplicates. Clicks are
      // bound to the OnToggleAction callback name.
      lProperties.Add("getDescription", "GetDescription");
      lProperties.Add("getPressed", "GetPressed");
      lProperties.Add("onAction", "OnToggleAction");

      return lProperties;
    }

    public override string GetXML()
    {
      StringBuilder lBuilder = new StringBuilder();
      lBuilder.Append("<toggleButton");
      this.ConcatenateProperties(lBuilder, this.GetProperties());
      lBuilder.Append("/>");

      return lBuilder.ToString();
    }
    #endregion Methods

    #region IRibbonToggleButtonControle Members

    public event GetPressedCallbackEventHandler GetPressedCallback;
    public void FireGetPressedCallbackEvent()
    {
      // Follows the same pattern as the other callback raisers: the flag is raised, handlers run
      // from a local copy, errors are logged with the id and rethrown, and the flag is cleared in
      // finally.
      this.mIsCallbackRunning = true;
      try
      {
        var lCallback = this.GetPressedCallback;
        if (lCallback != null)
        {
          lCallback(this);
        }
      }
      #region exception catching

      catch (System.Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetPressedCallback of {0}", this.Id);
        throw;
      }

      #endregion exception catching

      finally
      {
        this.mIsCallbackRunning = false;
      }
    }


    #endregion IRibbonToggleButtonControle Members

  }
}
