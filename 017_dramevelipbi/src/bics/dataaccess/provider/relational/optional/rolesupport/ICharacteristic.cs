namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	/// <summary>
	/// A characteristic role of a relational field, with its key, presentation and attribute fields.
	/// </summary>
	public interface ICharacteristic : IAttribute
	{
	}
}
