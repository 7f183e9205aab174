namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	/// <summary>
	/// The characteristic that a relational variable selects on.
	/// </summary>
	public interface IRelationalVariableCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMemberAccessSupport
	{
	}
}
