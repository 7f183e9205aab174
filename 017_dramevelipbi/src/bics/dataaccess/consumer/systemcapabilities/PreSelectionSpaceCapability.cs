/*
 * Capability flag named PRE_SELECTION_SPACE, handed out as one shared instance that is created on
 * the first getInstance call and returned on every later call.
 */
using dramevel.ip.bi.@base.application.environment;

namespace dramevel.ip.bi.bics.dataaccess.consumer.systemcapabilities
{
/**
 * The internal SAP BW system supports querying in the preselection space.
 */
public class PreSelectionSpaceCapability: SystemCapability
{
    private static PreSelectionSpaceCapability capability;

    protected internal PreSelectionSpaceCapability(): base("PRE_SELECTION_SPACE")
	{
    }

    public static SystemCapability getInstance()
	{
        if (capability == null)
		{
            capability = new PreSelectionSpaceCapability();
        }
        return capability;
    }
}
}
