/*
 * Base for ribbon controls that can be shown, hidden and positioned. The effective Visible value
 * combines three switches, and each setter raises invalidation only on a real change.
 * GetProperties adds the insert position attribute and, unless turned off, the getVisible
 * callback. FireGetVisibleCallbackEvent runs the visibility handlers with the callback flag
 * raised.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
  public abstract class RibbonVisibleControl : RibbonControl, ISupportVisibleProperty, ISupportInsertPositionProperty
  {
    /// <summary>
    /// Internal switch that lets code in this assembly leave getVisible out of the property map.
    /// </summary>
    internal bool mIncludeVisible = true;
    protected bool _visible = true;

    protected RibbonVisibleControl(string id)
      : base(new RibbonId(id, RibbonId.IdTypeEnum.IdQ))
    {
    }

    /// <summary>
    /// The enum member's name becomes the Mso id.
    /// </summary>
    protected RibbonVisibleControl(IdMsoEnum id)
      : base(new RibbonId(id.ToString(), RibbonId.IdTypeEnum.Mso))
    {
    }

    protected RibbonVisibleControl(string id, RibbonId.IdTypeEnum iType)
      : base(new RibbonId(id, iType))
    {
    }

    public InsertPosition InsertPosition { get; set; }

    public virtual bool Visible
    {
      get
      {
        // Precedence: an API hide wins, then Hide, then the stored value. Example: with _visible
        // true, Hide false, ApiEnabled true and VisibleByApi false, the result is false. Setting
        // Visible to true cannot override Hide.
        if (((ISupportApiVisibleProperty)this).ApiEnabled && !((ISupportApiVisibleProperty)this).VisibleByApi) return false;
        if (this.Hide == true) return false;
        return _visible;
      }
      set
      {
        // The setter compares against the stored field, not the computed getter, so a change can
        // be recorded while Hide keeps the control hidden.
        if (this._visible == value) return;
        this._visible = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    private bool _hide;
    public bool Hide
    {
      get => _hide;
      set
      {
        if (this._hide == value) return;
        this._hide = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    private bool _apiEnabled = true;
    public bool ApiEnabled
    {
      get => _apiEnabled;
      set
      {
        if (this._apiEnabled == value) return;
        this._apiEnabled = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    private bool _visibleByApi = true;
    public bool VisibleByApi
    {
      get => _visibleByApi;
      set
      {
        if (this._visibleByApi == value) return;
        this._visibleByApi = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    protected internal bool mBelongToOfficeButtonMenu = false;

    public override Dictionary<string, string> GetProperties()
    {
      Dictionary<string, string> lProperties = base.GetProperties();
      if (this.InsertPosition != null)
      {
        // For the plain before and after positions the id gets an "x:" prefix unless it already
        // has one: "Grp1" becomes "x:Grp1", "x:Grp1" stays as it is, and null is written as null.
        // Other positions write Id unchanged.
        if (this.InsertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfter ||
            this.InsertPosition.Position == InsertPosition.InsertPositionEnum.InsertBefore)
        {
          string lId = this.InsertPosition.Id;
          if (this.InsertPosition.Id != null && !this.InsertPosition.Id.StartsWith("x:"))
          {
            lId = "x:" + lId;
          }

          lProperties.Add(this.InsertPosition.PositionTag, lId);
        }
        else
        {
          lProperties.Add(this.InsertPosition.PositionTag, this.InsertPosition.Id);
        }
      }

      if (this.mIncludeVisible)
      {
        lProperties.Add("getVisible", "GetVisible");
      }

      return lProperties;
    }

    #region Methods of ISupportGetVisibleCallback

    public event GetVisibleCallbackEventHandler GetVisibleCallback;

    public void FireGetVisibleCallbackEvent()
    {
      // Follows the same flag, log and rethrow pattern as the other callback raisers.
      this.mIsCallbackRunning = true;
      try
      {
        var lCallback = this.GetVisibleCallback;
        if (lCallback != null)
        {
          lCallback(this);
        }
      }
      #region exception catching

      catch (System.Exception ex)
      {
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetVisibleCallback of {0}", this.Id);
        throw;
      }

      #endregion exception catching

      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    #endregion Methods of ISupportGetVisibleCallback
  }
}
