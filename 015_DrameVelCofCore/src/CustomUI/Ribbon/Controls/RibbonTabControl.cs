/*
 * Models one ribbon tab: a container whose label and key tip raise invalidation when they change.
 * Its GetProperties map names the label and key tip callbacks and, when set, the insert position.
 * Both XML methods write a tab element from that map and then append the XML of each child in
 * mControls; the 2010 variant passes its flag on to the children. FireGetLabelCallbackEvent runs
 * the label handlers with the callback flag raised.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
  public class RibbonTabControl : RibbonContainerControl, IRibbonTabControl
  {
    private string mLabel;
    private string mKeytip;

    public RibbonTabControl(string id)
      : base(id)
    {
    }

    public RibbonTabControl(IdMsoEnum id)
      : base(id)
    {
    }

    public RibbonTabControl(string id, RibbonId.IdTypeEnum iType, InsertPosition iPosition)
      : base(id, iType)
    {
      this.InsertPosition = iPosition;
    }

    public string Label
    {
      get { return this.mLabel; }
      set
      {
        // Setting the same value again returns early, so no invalidation is raised; KeyTip works
        // the same way.
        if (this.mLabel == value) return;
        this.mLabel = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public string KeyTip
    {
      get { return this.mKeytip; }
      set
      {
        if (this.mKeytip == value) return;
        this.mKeytip = value;
        this.FireInvalidationRequiredEvent();
      }
    }

    public void AddTabControl(RibbonGroupControl iGroupControl)
    {
      this.AddControl(iGroupControl, false);
    }

    public override Dictionary<string, string> GetProperties()
    {
      Dictionary<string, string> lProperties = base.GetProperties();
      // The values are callback method names, not label text; the text is supplied when the
      // callback runs.
      lProperties.Add("getLabel", "GetLabel");
      lProperties.Add("getKeytip", "GetKeytip");

      // Only a position with a non-empty Id is written. A warning is logged when the map already
      // holds the position's enum name as a key, and the indexer assignments below then set the
      // attribute without throwing on a duplicate.
      if (!string.IsNullOrEmpty(this.InsertPosition?.Id))
      {
        if (lProperties.TryGetValue(InsertPosition.Position.ToString(), out var lExisting))
        {
          TraceLog.Warn(FrameworkLogCategory.Default, $"The property list of control '{this.Id}' already contains value '{lExisting}' for property {InsertPosition.Position}. New value: {InsertPosition.Id}");
        }

        // Only the four Mso and Q positions map to an attribute here; any other position adds
        // nothing in this switch.
        switch (InsertPosition.Position)
        {
          case InsertPosition.InsertPositionEnum.InsertAfterMso:
            lProperties["insertAfterMso"] = InsertPosition.Id;
            break;
          case InsertPosition.InsertPositionEnum.InsertAfterQ:
            lProperties["insertAfterQ"] = InsertPosition.Id;
            break;
          case InsertPosition.InsertPositionEnum.InsertBeforeMso:
            lProperties["insertBeforeMso"] = InsertPosition.Id;
            break;
          case InsertPosition.InsertPositionEnum.InsertBeforeQ:
            lProperties["insertBeforeQ"] = InsertPosition.Id;
            break;
        }
      }

      return lProperties;
    }

    public override string GetXML()
    {
      StringBuilder lBuilder = new StringBuilder();
      lBuilder.Append("<tab");
      this.ConcatenateProperties(lBuilder, this.GetProperties());
      lBuilder.Append(">");

      foreach (KeyValuePair<string, RibbonControl> control in this.mControls)
      {
        lBuilder.Append(control.Value.GetXML());
      }
      lBuilder.Append("</tab>");

      return lBuilder.ToString();
    }

    public override string GetOffice2010XML(bool iAddIsDefinitive)
    {
      StringBuilder lBuilder = new StringBuilder();
      lBuilder.Append("<tab");
      this.ConcatenateProperties(lBuilder, this.GetProperties());
      lBuilder.Append(">");

      foreach (KeyValuePair<string, RibbonControl> control in this.mControls)
      {
        lBuilder.Append(control.Value.GetOffice2010XML(iAddIsDefinitive));
      }
      lBuilder.Append("</tab>");

      return lBuilder.ToString();
    }

    #region Methods of IRibbonTabControl

    public event GetLabelCallbackEventHandler GetLabelCallback;
    public void FireGetLabelCallbackEvent()
    {
      // The flag stays raised while the handlers run and is cleared in finally even when one
      // throws. The handler list is copied to a local first, so an unsubscribe between the null
      // check and the call cannot null it.
      this.mIsCallbackRunning = true;
      try
      {
        var lCallback = this.GetLabelCallback;
        if (lCallback != null)
        {
          lCallback(this);
        }
      }
      #region exception catching

      catch (System.Exception ex)
      {
        // Failures are logged with the tab id and rethrown unchanged to the caller.
        TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", this.Id);
        throw;
      }

      #endregion exception catching

      finally
      {
        this.mIsCallbackRunning = false;
      }
    }

    public void Add(ICustomUiElement iControl)
    {
      // The cast requires a RibbonControl; any other ICustomUiElement throws InvalidCastException.
      this.AddControl((RibbonControl)iControl, false);
    }

    #endregion Methods of IRibbonTabControl
  }
}
