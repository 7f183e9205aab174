/*
 * Holds the characteristics details for one result set axis. The constructor builds a single
 * details object from the result set and the axis and stores it as the only entry of a list, which
 * getDetails returns.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	using System.Runtime.CompilerServices;
	using global::java.lang;
	using global::java.util;
	using global::IKVM.Attributes;

	public class RsAxisDetailsAccess : Object
	{
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/axis/RsAxisCharacteristicsDetails;>;")]
		public virtual List getDetails()
		{
			return m_characteristicsDetails;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 168, 232, 56, 237, 74, 115
		})]
		public RsAxisDetailsAccess(IResultSetBaseInt resultSet, IQvAxisInternal axis)
		{
			this.m_characteristicsDetails = new ArrayList(10);
			this.m_characteristicsDetails.add(new RsAxisCharacteristicsDetails(resultSet, axis));
		}

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/axis/RsAxisCharacteristicsDetails;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private List m_characteristicsDetails;
	}
}
