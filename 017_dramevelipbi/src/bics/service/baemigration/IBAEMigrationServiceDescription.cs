namespace dramevel.ip.bi.bics.service.baemigration
{
	/// <summary>
	/// Description of the migration service, bound to the system whose queries are migrated.
	/// </summary>
	public interface IBAEMigrationServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
