/*
 * Exposes the session's active model application to API callers as cached document wrappers, and
 * keeps the session's list of application event handlers. Every public method runs inside a
 * CallbackStart/CallbackEnd bracket; on an exception it logs the error and records an uncritical
 * last error named after the method, and its finally block calls CheckThrowCOMException after
 * CallbackEnd. Callers read the recorded failure through LastError and LastErrorText.
 * GetActiveDocument builds at most one wrapper per RuntimeId and subscribes to that application's
 * change event. OnModelAppChanged drops the wrapper and unsubscribes when the application is about
 * to be deleted.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi;
using dramevel.ip.bi.analysis.api.document;
using dramevel.ip.bi.analysis.api.main;

namespace dramevel.ip.bi.pioneer.core.api
{
    /// <summary>
    /// Wrapper class for CrSession- and CrModelApplication to be used via OM.
    /// </summary>
    public class CrApiApplication : IApplication
    {
        #region Members

        /// <summary>
        /// Document wrappers keyed by the model application's RuntimeId, so repeated
        /// GetActiveDocument calls return the same instance. Entries are added only in
        /// GetActiveDocument and removed only in OnModelAppChanged.
        /// </summary>
        private readonly Dictionary<string, CrApiDocument> _apiDocDic = new();

        /// <summary>
        /// Stays null until the first GetMessageService call, which creates it; later calls return
        /// that same instance.
        /// </summary>
        private CrApiMessageService? _messageService;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CrApiApplication()
        {

        }
        #region IApplication Members

        /// <summary>
        /// Returns the LastError of error handling service.
        /// </summary>
        /// <seealso cref="LastErrorText">LastErrorText</seealso>
        public int LastError => (int)CrSession.Instance.ExceptionHelperCr.LastError;

        /// <summary>
        /// Returns the text for the LastError.    
        /// </summary>
        public string LastErrorText => CrSession.Instance.ExceptionHelperCr.LastErrorText;

        /// <summary>
        /// Adds an appliction hanler to the session
        /// </summary>
        public void AddHandler(IApplicationEventHandler iHandler)
        {
            try
            {
                CrSession.Instance.CallbackStart();

                // The Contains check keeps the list free of duplicates: registering the same
                // handler twice leaves one entry.
                if (!CrSession.Instance.AppEventHandlerList.Contains(iHandler))
                {
                    CrSession.Instance.AppEventHandlerList.Add(iHandler);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
                // The error source is built from the declaring type and method, e.g.
                // "CrApiApplication.AddHandler".
                CrSession.Instance.ExceptionHelperCr.SetLastError(MethodInfo.GetCurrentMethod().DeclaringType?.Name + '.' + MethodInfo.GetCurrentMethod().Name, CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
                // Runs after CallbackEnd, so the callback bracket is already closed when the
                // recorded error is checked.
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Removes an appliction hanler from the session
        /// </summary>
        public void RemoveHandler(IApplicationEventHandler iHandler)
        {
            try
            {
                CrSession.Instance.CallbackStart();

                // Removing a handler that was never added changes nothing and records no error.
                if (CrSession.Instance.AppEventHandlerList.Contains(iHandler))
                {
                    CrSession.Instance.AppEventHandlerList.Remove(iHandler);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
                CrSession.Instance.ExceptionHelperCr.SetLastError(MethodInfo.GetCurrentMethod().DeclaringType?.Name + '.' + MethodInfo.GetCurrentMethod().Name, CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Returns the CrMessenger object instance that hold by this application.
        /// </summary>
        /// <seealso cref="CrMessenger">CrMessenger</seealso>
        public virtual IMessageService GetMessageService()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                // Clears any earlier error, so LastError afterwards reflects only this call.
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                _messageService ??= new CrApiMessageService();

                return _messageService;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
                CrSession.Instance.ExceptionHelperCr.SetLastError(MethodInfo.GetCurrentMethod().DeclaringType?.Name + '.' + MethodInfo.GetCurrentMethod().Name, CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                // A null result carries no reason itself; the caller reads it from LastError and
                // LastErrorText.
                return null;
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Returns the actual active document of this session
        /// </summary>
        public IDocument GetActiveDocument()
        {
            try
            {
                CrSession.Instance.ExceptionHelperCr.ResetLastError();
                CrSession.Instance.CallbackStart();

                CrModelApplication appModel = CrSession.Instance.ActiveApplication;
                CrApiDocument doc = null;

                // If there is no active application, doc stays null and null is returned without
                // error. On a cache hit, TryGetValue fills doc with the existing wrapper.
                if ((appModel != null) && (!_apiDocDic.TryGetValue(appModel.RuntimeId, out doc)))
                {
                    doc = CreateDocument(appModel);
                    _apiDocDic.Add(appModel.RuntimeId, doc);
                    // The subscription happens only on a cache miss, so each cached application is
                    // subscribed once; OnModelAppChanged undoes it.
                    appModel.ModelChangedEvent += OnModelAppChanged;
                }

                return doc;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
                CrSession.Instance.ExceptionHelperCr.SetLastError(MethodInfo.GetCurrentMethod().DeclaringType?.Name + '.' + MethodInfo.GetCurrentMethod().Name, CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                return null;
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Factory method, creating the suitable document instance.
        /// </summary>
        protected virtual CrApiDocument CreateDocument(CrModelApplication iApplication)
        {
            // Virtual so a subclass can return a derived document; the result is what
            // GetActiveDocument caches.
            return new CrApiDocument(iApplication);
        }

        /// <summary>
        /// Remove out-dated application entries from the application-document cache.
        /// </summary>
        /// <param name="eventArgs">Always of Type ModelAppEventArgs</param>
        private void OnModelAppChanged(CoEventArgs eventArgs)
        {
            // Any other event type, or arguments of another class, leave the cache unchanged.
            if ((eventArgs is ModelAppEventArgs args) && (args.Type == AppEvents.BeforeApplicationDelete))
            {
                CrModelApplication appModel = args.ModelApplication;
                // Unsubscribing before removal matches the single subscription made in
                // GetActiveDocument.
                appModel.ModelChangedEvent -= OnModelAppChanged;
                _apiDocDic.Remove(appModel.RuntimeId);
            }
        }
        #endregion
    }
}
