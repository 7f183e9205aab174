namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The changeable side of a session anchor.
	/// </summary>
	public interface ISessionAnchorBase : ISessionAnchor
	{
		void close();

		void setTraceMode(int mode);

		void setIsDebugMode(bool isDebugMode);

		void setDebugLevel(int level);

		void setProfilingMode(bool state);
	}
}
