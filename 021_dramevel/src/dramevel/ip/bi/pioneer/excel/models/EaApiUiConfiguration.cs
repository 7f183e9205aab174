/*
 * Holds a working copy of one hide list (ribbon, context menu or task pane) from the active
 * workbook application's UI configuration. The constructor copies the chosen list, Hide and Reset
 * change only that copy, and Apply writes it back and refreshes the matching UI. Each public
 * method runs inside CallbackStart/CallbackEnd and clears the last error first. Any exception is
 * logged and recorded as ErrGeneral instead of propagating, and the finally block then asks the
 * exception helper to raise a COM exception if one is pending.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using dramevel.ip.bi.analysis.api.ui;

using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;

using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaApiUiConfiguration : IUiConfiguration
    {
        /// <summary>
        /// Selects which of the three UI-config lists the constructor reads and Apply writes back.
        /// The constructor always overwrites this default.
        /// </summary>
        private Type mType = Type.Ribbon;
        
        [ComVisible(false)]
        public enum Type
        {
            Ribbon = 0,
            ContextMenu = 1,
            TaskPane = 2
        }
        
        [ComVisible(false)]
        public  List<string> HideList { get { return mHideList; } }
        /// <summary>
        /// Stays empty when there is no active workbook application at construction time. Duplicate
        /// ids are kept as added.
        /// </summary>
        private List<string> mHideList = new List<string>();
        
        public EaApiUiConfiguration (Type iType)
        {
            mType = iType;
            EaModelWbApplication api = EaSession.Instance.ActiveWbApplication;
            if (api != null)
            {
                if (mType == Type.Ribbon)
                {
                    // A new list is built so that Hide and Reset do not touch the live
                    // configuration before Apply is called.
                    mHideList = new List<string>(api.UiConfig.RibbonHideList);
                }
                else if (mType == Type.ContextMenu)
                {
                    mHideList = new List<string>(api.UiConfig.ContextMenuHideList);
                }
                else if (mType == Type.TaskPane)
                {
                    mHideList = new List<string>(api.UiConfig.TaskPaneHideList);
                }
            }
        }
        /// <summary>
        /// Appends without a duplicate check. The change stays local until Apply.
        /// </summary>
        public void Hide(string id)
        {
            try
            {
                EaSession.Instance.CallbackStart();
                EaSession.Instance.ExceptionHelperCr.ResetLastError();
                // Sits after ResetLastError so that a failure here is the error
                // CheckThrowCOMException sees in the finally block.
                mHideList.Add(id);
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiUiConfiguration.Hide", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("Hide");
                EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Empties only the local copy. After Apply, nothing of this type stays hidden.
        /// </summary>
        public void Reset()
        {
            try
            {
                EaSession.Instance.CallbackStart();
                EaSession.Instance.ExceptionHelperCr.ResetLastError();
                mHideList.Clear();
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiUiConfiguration.Reset",CrExceptionHelper.ApiErrorNumber.ErrGeneral);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("Reset");
                EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }
    
        /// <summary>
        /// Copies the local list into the live configuration list, then pushes that list to the
        /// menu or the active task pane. With no active application this does nothing and reports
        /// no error.
        /// </summary>
        public void Apply()
        {
            try
            {
                EaSession.Instance.CallbackStart();
                EaSession.Instance.ExceptionHelperCr.ResetLastError();
                EaModelWbApplication api = EaSession.Instance.ActiveWbApplication;
                if (api != null)
                {
                    if (mType == Type.Ribbon)
                    {
                        // Clears and refills the existing list object rather than replacing it, so
                        // other holders of RibbonHideList see the new contents.
                        api.UiConfig.RibbonHideList.Clear();
                        foreach (string id in HideList)
                        {
                            api.UiConfig.RibbonHideList.Add(id);
                        }
                        EaSession.Instance.Menu.UpdateAnalysisTabVisibility(api.UiConfig.RibbonHideList);
                    }
                    else if (mType == Type.ContextMenu)
                    {
                        api.UiConfig.ContextMenuHideList.Clear();
                        foreach (string id in HideList)
                        {
                            api.UiConfig.ContextMenuHideList.Add(id);
                        }
                        EaSession.Instance.Menu.UpdateContextMenuVisibility(api.UiConfig.ContextMenuHideList);
                    }
                    else if (mType == Type.TaskPane)
                    {
                        api.UiConfig.TaskPaneHideList.Clear();
                        foreach (string id in HideList)
                        {
                            api.UiConfig.TaskPaneHideList.Add(id);
                        }
                        // Only the active task pane's tabs are refreshed. Other task panes are not
                        // updated here.
                        EaSession.Instance.TaskpaneManager.GetActiveTaskpane().UpdateTabVisibility(api.UiConfig.TaskPaneHideList);
                   }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiUiConfiguration.Apply", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("Apply");
                EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

    }
}
