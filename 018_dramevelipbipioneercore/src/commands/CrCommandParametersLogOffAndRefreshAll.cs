/*
 * A read-only set of inputs for CrCommandLogOffAndRefreshAll. It holds the model application to
 * act on, whether execution is forced, and whether to reconnect after logging off; SetParameters
 * copies all three into the command.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    public class CrCommandParametersLogOffAndRefreshAll : CoCommandParameters
    {
        private Boolean mReconnectAfterLogOff;
        private CrModelApplication mModelApplication;
        private Boolean mIsForcingExecution;

        /// <summary>
        /// Defaults reconnect to false, so this form requests a plain log-off.
        /// </summary>
        public CrCommandParametersLogOffAndRefreshAll(CrModelApplication iModelApplication, Boolean iIsForcingExecution) : this(iModelApplication, iIsForcingExecution, false)
        {
        }

        /// <summary>
        /// The forcing flag comes before the reconnect flag. For example,
        /// CrCommandRefreshAllDecision passes (app, true, true) to force a reconnect.
        /// </summary>
        public CrCommandParametersLogOffAndRefreshAll(CrModelApplication iModelApplication, Boolean iIsForcingExecution, Boolean iReconnectAfterLogOff)
        {
            this.mModelApplication = iModelApplication;
            this.mReconnectAfterLogOff = iReconnectAfterLogOff;
            this.mIsForcingExecution = iIsForcingExecution;
        }

        public CrModelApplication ModelApplication
        {
            get
            {
                return this.mModelApplication;
            }
        }

        public Boolean ReconnectAfterLogOff
        {
            get
            {
                return this.mReconnectAfterLogOff;
            }
        }

        public Boolean IsForcingExecution
        {
            get
            {
                return this.mIsForcingExecution;
            }
        }

    }
}
