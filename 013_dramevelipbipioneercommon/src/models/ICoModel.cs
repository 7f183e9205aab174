/*
 * A model object identified by a CoPropertyString key that decides whether a command may run on
 * it.
 */
namespace dramevel.ip.bi.pioneer.common.models
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.connectivity;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.utils.debug;
    using dramevel.ip.bi.pioneer.common.utils.display;
    using dramevel.ip.bi.pioneer.common.utils.services;
    using dramevel.ip.bi.pioneer.common.Logging;


    public interface ICoModel
    {
        CoPropertyString Key { get; }

        /// <summary>
        /// The decision comes back through ref cResult, so an implementer can read the incoming
        /// value and change it.
        /// </summary>
        void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult);
    }

}
