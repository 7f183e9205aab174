/*
 * Classifies exceptions for the API layer and keeps the last API error reported back to callers.
 * TrySuppressException first decides whether an exception takes the restart path, where
 * ThrowRestartException wraps it with a CrExceptionTag, and then defers to the base helper.
 * IsCancelException follows getCause for BIBaseRuntimeException and InnerException otherwise. The
 * reconnect checks match fixed texts along the InnerException chain. The last-error state is
 * shared by SetLastError, ResetLastError and CheckThrowCOMException; InitErrorTexts has to run
 * first, because SetLastError reads the text dictionary that it creates.
 */
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using DrameVel.Cof.Interfaces.Logging;
using java;
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.exceptions
{
    public class CrExceptionHelper : CoExceptionHelper
    {
        /// <summary>
        /// The integer value of a code appears in LastErrorComplete. A code with no entry in
        /// InitErrorTexts gets an empty text from SetLastError.
        /// </summary>
        public enum ApiErrorNumber
        { 
            ErrNone = 0, ErrGeneral = 1, ErrGeneralRestart = 2, ErrStoredExcExists = 3,
            ErrAddinDisabled = 10, ErrNoChangingAllowed = 11, ErrVarSubmitPaused = 12, ErrCallbackRunning = 13,
            ErrCommandNotEnabled = 14, ErrActionCurrentlyNotAllowed = 15, ErrMissingParam = 20, ErrInvalidParam = 21,
            ErrNoActiveApp = 30, ErrDSInvalid = 31, ErrAliasCannotBeResolved = 32, ErrUnmergeDSAliasRequired = 33,
            ErrNoResultAvailable = 34, ErrDSNoVariables = 35, ErrDSMergeVariables = 36, ErrDSNotReady = 37,
            ErrCTOutOfSync = 38, ErrPoNotReady = 39, ErrInvalidSheetRef = 40, ErrInvalidCellRef = 41,
            ErrGeneralUncritical = 50, ErrLogonFailed = 51, ErrSingleSelectionNotPossible = 60,
            ErrMultipleSelectionNotPossible = 61, ErrRangeSelectionNotPossible = 62, ErrMaxStrLenExceeded = 70,
            ErrRequestedMemberAccessModeNotSupported = 80, ErrMemberAccessModesNotSupported = 81,
            PlanningObjectNotFound = 82, PlanningFunctionUsageNotFound = 83, PlanningContainerNotFoundOnSheet = 84,
            PromptNotFoundInPlanningContainer = 85, ConnectionNotFound = 86, NoConsolidatedRuntime = 87,
            NoCellFound = 88, ValueNotFoundInResultSet = 89, SelectionInvalid = 90, ApiSignalWasNotCalled = 91
        };

        /// <summary>
        /// Written by SetLastError and ResetLastError; ErrNone means that no error is pending for
        /// CheckThrowCOMException.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        private ApiErrorNumber mLastError;

        public ApiErrorNumber LastError
        {
            get { return mLastError; }
            set { mLastError = value; }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        private String mLastErrorText;

        public String LastErrorText
        {
            get { return mLastErrorText; }
            set { mLastErrorText = value; }
        }
        
        [System.Runtime.InteropServices.ComVisible(false)]
        private String mLastErrorFunction;

        public String LastErrorFunction
        {
            get { return mLastErrorFunction; }
            set { mLastErrorFunction = value; }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        private Dictionary<ApiErrorNumber, String> mErrorTextDict;

        /// <summary>
        /// Joins text, code number and function. Example: text "Logon failed", code ErrLogonFailed
        /// and function "Connect" give "Logon failed[51 - Connect]"; after ResetLastError the
        /// result is "[0 - ]".
        /// </summary>
        public String LastErrorComplete
        {
            get { return LastErrorText + "[" + (int)LastError +  " - " + LastErrorFunction + "]"; }
        }

        /// <summary>
        /// Picks the restart path for some exceptions, then hands the exception to the base helper.
        /// An already published logon exception reaches the base with a null messenger config.
        /// </summary>
        public override bool TrySuppressException(Exception exception, CoMessengerConfig messengerConfig,
                                          CoLogger.Severity severity, bool rethrow)
        {
            // Abort, programming-error and cancel exceptions go through ThrowRestartException only
            // when the caller asked for rethrow.
            if (exception is AbortMessageRuntimeException || exception is BicsProgrammErrorException ||
                IsCancelException(exception))
            {
                if (rethrow)
                {
                    ThrowRestartException(exception);
                }
            }
            else
            {
                // Any other exception takes the restart path only if it is a CoNestedException
                // whose tag is a CrExceptionTag with AllowRestart set. The rethrow flag is not
                // read here, and a tag made by ThrowRestartException always has AllowRestart set.
                var lExpCheck = exception as CoNestedException;
                if (lExpCheck != null && lExpCheck.Tag != null)
                {
                    CrExceptionTag lTag = lExpCheck.Tag as CrExceptionTag;
                    if (lTag != null)
                    {
                        if (lTag.AllowRestart)
                        {
                            ThrowRestartException(lExpCheck);
                        }
                    }
                }
            }
            // Only a CrLogonException with IsPublished set replaces the messenger config with
            // null; every other exception keeps the caller's config.
            var lCrLogonException = exception as CrLogonException;
            var lCrLogonPublished = lCrLogonException != null && lCrLogonException.IsPublished;
            return base.TrySuppressException(exception, lCrLogonPublished ? null : messengerConfig, severity, rethrow);
        }

        /// <summary>
        /// Logs the cause at Verbose, then passes it with a new tag to
        /// CoNestedException.ThrowNestedException. The tag allows restart and records whether a
        /// cancel exception sits anywhere in the cause chain.
        /// </summary>
        public override void ThrowRestartException(Exception exception)
        {
            CoLogger.Write(String.Format("Throwing restart exception due to original exception: {0}",exception),CoLogger.Severity.Verbose,null);
            CrExceptionTag lExceptionTag = new CrExceptionTag         
            {                                                         
                AllowRestart = true,                                  
                IsCancelException = IsCancelException(exception)      
            };
            CoNestedException.ThrowNestedException(exception, lExceptionTag);
        }



        /// <summary>
        /// Recurses until it finds a cancel type or runs out of causes; a null input yields false,
        /// which ends the walk. Example: a plain Exception whose InnerException is a
        /// BIBaseRuntimeException with an Nco3CancelException cause returns true.
        /// </summary>
        public bool IsCancelException(Exception iEx)
        {
            if (iEx == null)
            {
                return false;
            }
            else if (iEx is Nco3CancelException || iEx is INAProcessingCancelledException)
            {
                return true;
            }
            else if (iEx is BIBaseRuntimeException)
            {
                // BI runtime exceptions are followed through getCause, not through InnerException.
                return IsCancelException(((BIBaseRuntimeException)iEx).getCause());
            }
            else
            {
                return IsCancelException(iEx.InnerException);
            }
        }

        /// <summary>
        /// Matches the error-number text in both the .NET message and the java localized message,
        /// then recurses into InnerException. iEx must not be null.
        /// </summary>
        public bool IsConnectionLostException(Exception iEx)
        {
            // A text must match exactly, including the run of spaces before the number; any one of
            // the four texts is enough.
            if (iEx.Message.Contains("ERRNO       10051") ||
                iEx.Message.Contains("ERRNO       10053") ||
                iEx.Message.Contains("ERRNO       10054") ||
                iEx.Message.Contains("ERRNO       10065"))
            {
                return true;
            }

            // Java exceptions are also checked through getLocalizedMessage, and a null result
            // counts as an empty string.
            java.lang.Exception lJavaEx = iEx as java.lang.Exception;
            if (lJavaEx != null)
            {
                String lMessage = lJavaEx.getLocalizedMessage() ?? "";
                if (lMessage.Contains("ERRNO       10051") ||
                    lMessage.Contains("ERRNO       10053") ||
                    lMessage.Contains("ERRNO       10054") ||
                    lMessage.Contains("ERRNO       10065"))
                {
                    return true;
                }
            }
            return (iEx.InnerException != null && IsConnectionLostException(iEx.InnerException));
        }

        /// <summary>
        /// True if one of the connection-lost texts or one of the two RFC system-failure texts
        /// appears anywhere in the InnerException chain. The texts are checked in Message and, for
        /// java exceptions, in getLocalizedMessage. iEx must not be null. IsConnectionLostException
        /// walks the whole chain by itself, so it runs again at every level of this recursion.
        /// </summary>
        public bool DoesExceptionRequireReconnect(Exception iEx)
        {
            // Check ErrorNo
            if (IsConnectionLostException(iEx))
            {
                return true;
            }

            // Check RFC Error Code
            if (iEx.Message.Contains("RFC_ERROR_SYSTEM_FAILURE: no SAP ErrInfo available") ||
                iEx.Message.Contains("RFC_ERROR_SYSTEM_FAILURE: System received an expired SSO ticket"))
            {
                return true;
            }


            java.lang.Exception lJavaEx = iEx as java.lang.Exception;
            if (lJavaEx != null)
            {
                String lMessage = lJavaEx.getLocalizedMessage() ?? "";
                if (lMessage.Contains("RFC_ERROR_SYSTEM_FAILURE: no SAP ErrInfo available") ||
                    lMessage.Contains("RFC_ERROR_SYSTEM_FAILURE: System received an expired SSO ticket"))
                {
                    return true;
                }
            }

            return (iEx.InnerException != null && DoesExceptionRequireReconnect(iEx.InnerException));
        }

        /// <summary>
        /// For java exceptions the output is the arguments of a nested BI cause first, then the
        /// message and the stack frames. The message falls back to ToString, and to the type name
        /// if reading it throws.
        /// </summary>
        public override String GetExceptionDetailsSingle(System.Exception exception)
        {
            // The result starts empty, so a null exception yields an empty string.
            string lRetval = "";
            if (exception != null)
            { 
                // Java exceptions are formatted here; all others take the base helper's format and
                // then the renaming below.
                if (exception is java.lang.Exception)
                {
                    java.lang.Exception lException = (java.lang.Exception)exception;
                    
                    // GetBaseException follows InnerException to the innermost exception.
                    // Arguments are listed only when that exception is a BIBaseRuntimeException
                    // whose getCause is another BIBaseRuntimeException. Example: arguments "A" and
                    // 5 give "Arguments[0]: A" and "Arguments[1]: 5" on separate lines.
                    BIBaseRuntimeException lBasetrex = lException.GetBaseException() as BIBaseRuntimeException;
                    if (lBasetrex != null)
                    {
                        System.Exception lNested = lBasetrex.getCause();
                        if (lNested != null && lNested is BIBaseRuntimeException)
                        {
                            int lArrayElementIdx = 0;
                            foreach(object lArrayElement in ((BIBaseRuntimeException)lNested).getArguments())
                            {
                                lRetval += "Arguments[" + (lArrayElementIdx++) + "]: " + lArrayElement.ToString() + Environment.NewLine;
                            }
                        }
                    }

                    lRetval = lRetval + "Bali Exception:" + Environment.NewLine;
                    try
                    {
                        // A null or empty message falls back to ToString. If reading either one
                        // throws, the catch writes the type name instead.
                        if (lException.getMessage() != null && lException.getMessage() != "")
                        {
                            lRetval = lRetval + lException.getMessage() + Environment.NewLine;
                        }
                        else
                        {
                            lRetval = lRetval  + lException.ToString() + Environment.NewLine;
                        }
                    }
                    catch
                    {
                            lRetval = lRetval  + lException.GetType().ToString() + Environment.NewLine;
                    }
                    // Frames whose text is empty are skipped, and each kept frame is indented by a
                    // tab.
                    foreach (java.lang.StackTraceElement lElement in lException.getStackTrace())
                    {
                        if (lElement.ToString() != "")
                        {
                            lRetval = lRetval  + "\t" + lElement.ToString() + Environment.NewLine;
                        }
                    }
                }
                else
                {
                    lRetval = base.GetExceptionDetailsSingle(exception);
                }
            }
            // Applies to every result, including non-java details from the base class.
            lRetval = lRetval.Replace(".java", "").Replace("java", "bali");
            // ".java" is removed before "java" is replaced. So "Foo.java:12" becomes "Foo:12"
            // rather than "Foo.bali:12", and "java.lang.Exception" becomes "bali.lang.Exception".
            return lRetval;
        }

        /// <summary>
        /// Returns getCause for BI runtime exceptions, so callers of GetInnerException follow the
        /// same chain that IsCancelException does; other exceptions get the base result.
        /// </summary>
        public override System.Exception GetInnerException(System.Exception iException)
        {
            if (iException is BIBaseRuntimeException)
            {
                return ((BIBaseRuntimeException)iException).getCause();
            }
            else
            {
                return base.GetInnerException(iException);
            }         
        }

        
        /// <summary>
        /// Builds a new dictionary on each call, so repeated calls never hit duplicate keys. The
        /// texts are String.Format templates, and the "{0}" of ErrNone passes the first parameter
        /// through unchanged. Codes 82 to 84 and 86 to 91 get no entry.
        /// </summary>
        public void InitErrorTexts()
        {
            mErrorTextDict = new Dictionary<ApiErrorNumber, string>();
            mErrorTextDict.Add(ApiErrorNumber.ErrNone, "{0}");
            mErrorTextDict.Add(ApiErrorNumber.ErrGeneral, "A general error occured and could not be handled well");
            mErrorTextDict.Add(ApiErrorNumber.ErrGeneralRestart, "A general error occured in one of the data sources");
            mErrorTextDict.Add(ApiErrorNumber.ErrStoredExcExists, "An error from a previous call is still unhandled");
            mErrorTextDict.Add(ApiErrorNumber.ErrAddinDisabled, "BI-Addin is disabled");
            mErrorTextDict.Add(ApiErrorNumber.ErrNoChangingAllowed, "At least one worksheet is protected");
            mErrorTextDict.Add(ApiErrorNumber.ErrVarSubmitPaused, "Variable submit is paused");
            mErrorTextDict.Add(ApiErrorNumber.ErrCallbackRunning, "Callback {0} is running");
            mErrorTextDict.Add(ApiErrorNumber.ErrCommandNotEnabled, "Command {0} is not enabled");
            mErrorTextDict.Add(ApiErrorNumber.ErrActionCurrentlyNotAllowed, "Action is currently not allowed");
            mErrorTextDict.Add(ApiErrorNumber.ErrMissingParam, "Missing parameter: {0}");
            mErrorTextDict.Add(ApiErrorNumber.ErrInvalidParam, "Invalid parameter: {0} - {1}");
            mErrorTextDict.Add(ApiErrorNumber.ErrNoActiveApp, "No active workbook application");
            mErrorTextDict.Add(ApiErrorNumber.ErrDSInvalid, "Data source {0} is invalid");
            mErrorTextDict.Add(ApiErrorNumber.ErrAliasCannotBeResolved, "Formula alias {0} cannot be resolved");
            mErrorTextDict.Add(ApiErrorNumber.ErrUnmergeDSAliasRequired, "Variables are unmerged, data source alias needs to be specified");
            mErrorTextDict.Add(ApiErrorNumber.ErrNoResultAvailable, "No resultset available for data source {0}");
            mErrorTextDict.Add(ApiErrorNumber.ErrDSNoVariables, "No variables available for data source");
            mErrorTextDict.Add(ApiErrorNumber.ErrDSMergeVariables, "Variables are merged, data source alias must be empty or ALL");
            mErrorTextDict.Add(ApiErrorNumber.ErrDSNotReady, "Data source is not yet refreshed");
            mErrorTextDict.Add(ApiErrorNumber.ErrCTOutOfSync, "Crosstab \"{0}\" is out of sync. Please refresh it.");
            mErrorTextDict.Add(ApiErrorNumber.ErrPoNotReady, "Planning object is not yet refreshed");
            mErrorTextDict.Add(ApiErrorNumber.ErrInvalidSheetRef, "Invalid sheet reference");
            mErrorTextDict.Add(ApiErrorNumber.ErrInvalidCellRef, "Invalid cell reference");
            mErrorTextDict.Add(ApiErrorNumber.ErrGeneralUncritical, "A general error occured");
            mErrorTextDict.Add(ApiErrorNumber.ErrLogonFailed, "Logon failed");
            mErrorTextDict.Add(ApiErrorNumber.ErrSingleSelectionNotPossible, "Single selection requested but multiple selection is applied.");
            mErrorTextDict.Add(ApiErrorNumber.ErrMultipleSelectionNotPossible, "Multiple selection requested but only single selection is allowed.");
            mErrorTextDict.Add(ApiErrorNumber.ErrRangeSelectionNotPossible, "Range selection requested but not allowed.");
            mErrorTextDict.Add(ApiErrorNumber.ErrMaxStrLenExceeded, "Maximum String Length is exceeded, texts are truncated.");
            mErrorTextDict.Add(ApiErrorNumber.ErrMemberAccessModesNotSupported, "Characteristic does not support access modes");
            mErrorTextDict.Add(ApiErrorNumber.ErrRequestedMemberAccessModeNotSupported, "Via VBA requested Access Mode is not supported");
            mErrorTextDict.Add(ApiErrorNumber.PromptNotFoundInPlanningContainer, "{0} {1} not found in planning container");
        }

        /// <summary>
        /// The shorter overloads fill the missing parameters with empty strings and end in the
        /// five-argument version.
        /// </summary>
        public void SetLastError(String iFunction, ApiErrorNumber iErrorNumber)
        {
            SetLastError(iFunction, iErrorNumber, "", "", "");
        }

        public void SetLastError(String iFunction, ApiErrorNumber iErrorNumber, String iParam)
        {
            SetLastError(iFunction, iErrorNumber, iParam, "", "");
        }

        public void SetLastError(String iFunction, ApiErrorNumber iErrorNumber, String iParam1, String iParam2)
        {
            SetLastError(iFunction, iErrorNumber, iParam1, iParam2, "");
        }

        /// <summary>
        /// Requires InitErrorTexts to have run, because mErrorTextDict is null before that. Stores
        /// the code and the function, formats the code's template with up to three parameters, and
        /// logs the result at Error severity.
        /// </summary>
        public void SetLastError(String iFunction, ApiErrorNumber iErrorNumber, String iParam1, String iParam2, String iParam3)
        {
            mLastError = iErrorNumber;
            mLastErrorFunction = iFunction;
            // A code without a template gets an empty text, so its parameters are dropped.
            if (mErrorTextDict.ContainsKey(iErrorNumber))
            {
                mLastErrorText = mErrorTextDict[iErrorNumber];
            }
            else
            {
                mLastErrorText = "";
            }
            // String.Format ignores parameters that the template does not use. Example:
            // ErrInvalidParam with "Rows" and "-1" gives "Invalid parameter: Rows - -1". A
            // template with a placeholder above {2} would make String.Format throw
            // FormatException.
            mLastErrorText = String.Format(mLastErrorText, iParam1, iParam2, iParam3);
            CoLogger.Write("API Error " + mLastErrorFunction + " " + mLastError + ": " + mLastErrorText, CoLogger.Severity.Error, null);
        }

        /// <summary>
        /// Clears all three last-error fields; once ErrNone is set, CheckThrowCOMException no
        /// longer throws.
        /// </summary>
        public void ResetLastError()
        {
            mLastError = ApiErrorNumber.ErrNone;
            mLastErrorText = "";
            mLastErrorFunction = "";
        }

        /// <summary>
        /// Throws CoComException with LastErrorComplete whenever a code other than ErrNone is
        /// stored. It does not clear the error, so every later call throws again until
        /// ResetLastError runs.
        /// </summary>
        public void CheckThrowCOMException()
        {
            if (LastError != ApiErrorNumber.ErrNone)
            {
                throw new CoComException(LastErrorComplete);
            }
        }
    }
}
