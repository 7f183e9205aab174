/*
 * Models a backstage tab with two columns, both created in the constructor. It renders a `<tab>`
 * element whose attributes come from GetProperties and whose body is the first column's XML
 * followed by the second's. Display values are declared as callback names, and an optional
 * InsertPosition becomes one of four placement attributes. Visibility combines the API flags, Hide
 * and the stored value in the same precedence as the backstage menu, and those four setters raise
 * invalidation only on change. Label requests go through FireGetLabelCallbackEvent to subscribed
 * handlers.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Text;
using System.Collections.Generic;
using System;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    public class BackstageTab : CustomUiElement, IBackstageTab
    {
        #region IRibbonControl Members

        public override string GetXML()
        {
            // The tab is omitted (empty string) only when both columns are null or empty. Example:
            // a first column with two groups and an empty second column give the tab tag, then the
            // firstColumn element, then nothing, because the empty column's GetXML returns an
            // empty string.
            if ((FirstColumn == null || FirstColumn.Controls.Count == 0) && (SecondColumn == null || SecondColumn.Controls.Count == 0))
            {
                return string.Empty;
            }

            StringBuilder lText = new StringBuilder();

            lText.Append("<tab");
            ConcatenateProperties(lText, GetProperties());
            lText.Append(">");
            if (FirstColumn != null)
            {
                lText.Append(FirstColumn.GetXML());
            }
            if (SecondColumn != null)
            {
                lText.Append(SecondColumn.GetXML());
            }
            lText.Append("</tab>");
            return lText.ToString();
        }

        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> lRetval = base.GetProperties();
            // These values are callback names; Dictionary.Add throws ArgumentException if the base
            // dictionary already holds any of these keys.
            lRetval.Add("getTitle", "BackstageGetTitle");
            lRetval.Add("getLabel", "BackstageGetLabel");
            lRetval.Add("getEnabled", "BackstageGetEnabled");
            lRetval.Add("getKeytip", "BackstageGetKeytip");
            lRetval.Add("getVisible", "BackstageGetVisible");
            // Placement is written only when InsertPosition exists and has a non-empty Id. The
            // enum picks exactly one attribute, and any other enum value adds none. Example:
            // Position InsertBeforeMso with Id X yields insertBeforeMso=X.
            if (InsertPosition != null && !string.IsNullOrEmpty(InsertPosition.Id))
            {
                switch (InsertPosition.Position)
                {
                    case InsertPosition.InsertPositionEnum.InsertAfterMso:
                        lRetval.Add("insertAfterMso", InsertPosition.Id);
                        break;
                    case InsertPosition.InsertPositionEnum.InsertAfterQ:
                        lRetval.Add("insertAfterQ", InsertPosition.Id);
                        break;
                    case InsertPosition.InsertPositionEnum.InsertBeforeMso:
                        lRetval.Add("insertBeforeMso", InsertPosition.Id);
                        break;
                    case InsertPosition.InsertPositionEnum.InsertBeforeQ:
                        lRetval.Add("insertBeforeQ", InsertPosition.Id);
                        break;
                }
            }
            // tag is omitted when Tag is null or its ToString is empty.
            if (Tag != null && !string.IsNullOrEmpty(Tag.ToString()))
            {
                lRetval.Add("tag", Tag.ToString());
            }
            return lRetval;
        }

        public event GetLabelCallbackEventHandler GetLabelCallback;

        public void FireGetLabelCallbackEvent()
        {
            // Set before handlers run and cleared in finally, even if a handler throws.
            mIsCallbackRunning = true;
            try
            {
                GetLabelCallback?.Invoke(this);
            }
            catch (Exception ex)
            {
                // Logged with the tab's Id, then rethrown so the caller still receives the
                // original exception.
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", Id);
                throw;
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }

        #endregion

        #region IBackstageTab Members
        /// <summary>
        /// Auto-property: changing it raises no invalidation, and GetProperties reads it at the
        /// next render.
        /// </summary>
        public InsertPosition InsertPosition { get; set; }

        public bool Visible
        {
            get
            {
                // ApiEnabled true with VisibleByApi false hides the tab regardless of Hide or
                // _visible; otherwise Hide forces false; only then is _visible returned.
                if (ApiEnabled && !VisibleByApi)
                {
                    return false;
                }
                else if (Hide)
                {
                    return false;
                }
                else
                {
                    return _visible;
                }
            }
            set
            {
                // The setter compares against the raw field, not the computed getter, so the
                // stored value changes even while Hide or the API flags mask it.
                if (_visible == value)
                {
                    return;
                }

                _visible = value;
                FireInvalidationRequiredEvent();
            }
        }

        #region ISuppeortHideProperty

        public bool Hide
        {
            get
            {
                return _hide;
            }
            set
            {
                if (_hide == value)
                {
                    return;
                }

                _hide = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion


        /// <summary>
        /// Starts false, so a new tab reports Visible false until it is set.
        /// </summary>
        private bool _visible;

        /// <summary>
        /// Plain auto-properties: setting them raises no invalidation, unlike Visible, Hide,
        /// ApiEnabled and VisibleByApi.
        /// </summary>
        public string KeyTip { get; set; }
        public string Label { get; set; }
        public bool Enabled { get; set; }
        public string Title { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Only the constructor assigns the columns, so callers add content through the column
        /// objects themselves.
        /// </summary>
        public IBackstageTabFirstColumn FirstColumn { get; private set; }
        public IBackstageTabSecondColumn SecondColumn { get; private set; }
        public int ColumnWidthPercent { get; set; }
        public int FirstColumnMinWidth { get; set; }
        public int FirstColumnMaxWidth { get; set; }
        public int SecondColumnMinWidth { get; set; }
        public int SecondColumnMaxWidth { get; set; }


        #endregion

        #region ISupportApiProperty Members

        public bool ApiEnabled
        {
            get { return _apiEnabled; }
            set
            {
                if (_apiEnabled == value)
                {
                    return;
                }

                _apiEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISupportVisibleByApiProperty Members

        public bool VisibleByApi
        {
            get { return _visibleByApi; }
            set
            {
                if (_visibleByApi == value)
                {
                    return;
                }

                _visibleByApi = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        /// <summary>
        /// Both start true, so by default the API check in Visible does not hide the tab.
        /// </summary>
        private bool _apiEnabled = true;
        private bool _visibleByApi = true;
        private bool _hide;

        #region CTOR
        public BackstageTab(RibbonId iId, InsertPosition iPosition)
            : base(iId)
        {
            // InsertPosition may be null; GetProperties then writes no placement attribute.
            InsertPosition = iPosition;
            FirstColumn = new BackstageTabFirstColumn();
            SecondColumn = new BackstageTabSecondColumn();
        }
        #endregion
    }
}
