/*
 * Holds an integer id set through setSid and counts any IBIProviderObject whose getId() returns
 * that id as equal, with the id itself serving as the hash code.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using IBIProviderObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject;

	internal sealed class ProviderRsCurrencyUnitMapRetriever : java.lang.Object
	{
		/// <summary>
		/// Stays 0 until setSid is called, so a fresh instance matches provider objects whose id is
		/// 0.
		/// </summary>
		private int sid;

		internal ProviderRsCurrencyUnitMapRetriever()
		{
		}

		public override bool equals(object obj)
		{
			if (obj is IBIProviderObject)
			{
				if (((IBIProviderObject)obj).getId() == sid)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public override int hashCode()
		{
			return sid;
		}

		internal void setSid(int sid)
		{
			this.sid = sid;
		}
	}
}
