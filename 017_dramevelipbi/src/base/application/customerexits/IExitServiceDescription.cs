namespace dramevel.ip.bi.@base.application.customerexits
{
	/// <summary>
	/// Describes a customer exit by its type and name.
	/// </summary>
	public interface IExitServiceDescription : IExitServiceDescriptionGeneric
	{
		string getType();

		void setType(string exitType);

		string getName();

		void setName(string name);
	}
}
