namespace dramevel.ip.bi.bics.processchain.impl
{
    /// <summary>
    /// The process chain service that the data-access bundle registers; it is set up and bound to
    /// its system like every other system service, and each requestor gets its own instance.
    /// </summary>
    public class ProcessChain : dramevel.ip.bi.@base.application.service.@base.BaseSystemService, dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IProcessChain
    {
        public override void initialization()
        {
        }

        public override bool isApplicable()
        {
            return true;
        }

        public override bool isShareable()
        {
            return false;
        }
    }
}
