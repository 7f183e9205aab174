namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// Creation and last change of an object: who and when.
	/// </summary>
	public interface ILifeCycleInformation
	{
		pritatix.util.Date getCreatedOn();

		string getCreatedBy();

		pritatix.util.Date getUpdatedOn();

		string getUpdatedBy();
	}
}
