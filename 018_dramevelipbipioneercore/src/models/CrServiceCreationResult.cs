/*
 * Wraps the library's service creation results in a fixed set of instances, one per known result
 * plus UNSPECIFIED. A static dictionary, filled by the private constructor, maps library results
 * back to these instances. Translate turns any library result into its wrapper, and
 * GetInplaceMessage produces the text shown for that result.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrServiceCreationResult
    {

        public static readonly CrServiceCreationResult SUCCESSFUL = new CrServiceCreationResult(ServiceCreationResult.SUCCESSFUL);
        public static readonly CrServiceCreationResult NO_APPLICABLE_IMPLEMENTATION = new CrServiceCreationResult(ServiceCreationResult.NO_APPLICABLE_IMPLEMENTATION);
        public static readonly CrServiceCreationResult NO_AUTHORITY = new CrServiceCreationResult(ServiceCreationResult.NO_AUTHORITY);
        public static readonly CrServiceCreationResult NOT_AVAILABLE = new CrServiceCreationResult(ServiceCreationResult.NOT_AVAILABLE);
        public static readonly CrServiceCreationResult EXCEPTION = new CrServiceCreationResult(ServiceCreationResult.EXCEPTION);
        public static readonly CrServiceCreationResult UNSPECIFIED = new CrServiceCreationResult(null);
        

        private ServiceCreationResult mBicsResult;

        /// <summary>
        /// Static initializers run in textual order, so the first instance above creates this
        /// dictionary; an initializer here would run after the instances and replace the filled
        /// dictionary.
        /// </summary>
        static Dictionary<ServiceCreationResult, CrServiceCreationResult> msDicByBics;


        private CrServiceCreationResult(ServiceCreationResult iBicsResult)
        {
            mBicsResult = iBicsResult;

            if (msDicByBics == null)
            {
                msDicByBics = new Dictionary<ServiceCreationResult, CrServiceCreationResult>();
            }
            // UNSPECIFIED passes null and is not registered, so it is reached only as the fallback
            // in Translate.
            if (iBicsResult != null)
            {
                msDicByBics.Add(iBicsResult, this);
            }
        }

        /// <summary>
        /// Null or unregistered library results map to UNSPECIFIED, so the result is never null.
        /// </summary>
        public static CrServiceCreationResult Translate(ServiceCreationResult iBicsResult)
        {
            CrServiceCreationResult rtnMode = null;
            if (iBicsResult != null)
            {
                msDicByBics.TryGetValue(iBicsResult, out rtnMode);
            }
            if (rtnMode == null)
            {
                rtnMode = UNSPECIFIED;
            }

            return rtnMode;
        }

        public string GetInplaceMessage(ILocalization iLocalization)
        {
            string message;
            // Equals is not overridden in this class, so this is a reference check against the
            // UNSPECIFIED instance, whose library result is null; the other instances use the
            // library result's own text.
            if (Equals(UNSPECIFIED))
            {
                message = CoLanguageOptions.GetLocalizedText("msg.ServiceCreationUnsp", "Service could not be created");
            }
            else
            {
                message = mBicsResult.getText(iLocalization);
            }
            return message;
        }
    }
}
