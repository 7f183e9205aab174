namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// Creation and last change of an object: who and when.
	/// </summary>
	public interface ILifeCycleInformation
	{
		java.util.Date getCreatedOn();

		string getCreatedBy();

		java.util.Date getUpdatedOn();

		string getUpdatedBy();
	}
}
