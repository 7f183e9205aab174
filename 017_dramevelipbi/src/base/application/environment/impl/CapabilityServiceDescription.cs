/*
 * Treats two capability service descriptions as equal when they carry equal system aliases, or
 * when both aliases are null. The base class receives the capability service type.
 */
namespace dramevel.ip.bi.@base.application.environment.impl
{
	using ICapabilityService = dramevel.ip.bi.@base.application.environment.ICapabilityService;
	using ICapabilityServiceDescription = dramevel.ip.bi.@base.application.environment.ICapabilityServiceDescription;
	using BaseSystemServiceDescription = dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription;

	public class CapabilityServiceDescription : BaseSystemServiceDescription, ICapabilityServiceDescription
	{
		public CapabilityServiceDescription() : base(ICapabilityService.SERVICE_TYPE)
		{
		}

		public override bool equals(object obj)
		{
			if (obj == null || !(obj is ICapabilityServiceDescription))
			{
				return false;
			}
			// A non-null alias decides equality by itself, and any ICapabilityServiceDescription
			// implementation can match. A null alias matches only another null alias.
			if (getSystemAlias() != null)
			{
				return getSystemAlias().Equals(((ICapabilityServiceDescription) obj).getSystemAlias());
			}
			else if (((ICapabilityServiceDescription) obj).getSystemAlias() == null)
			{
				return true;
			}
			return false;
		}

		public override int hashCode()
		{
			// A null alias hashes to 0, so equal descriptions always get equal hash codes.
			if (getSystemAlias() != null)
			{
				return getSystemAlias().GetHashCode();
			}
			return 0;
		}
	}

}
