/*
 * Wraps each element of a provider list in a Receiver and keeps the source order. Capacity is set
 * to the source size up front.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	
	
	[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
	public class ReceiverList : java.util.ArrayList
	{
		/// <summary>
		/// This is the Java serialization version marker.
		/// </summary>
		private new const long serialVersionUID = -3481504329022674023;

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 164, 110, 135, 101, 50, 168
		})]
		public ReceiverList(java.util.List providerReceivers) : base(providerReceivers.size())
		{
			java.util.Iterator enumerator = providerReceivers.iterator();
			while (enumerator.hasNext())
			{
				this.add(new Receiver(enumerator.next()));
			}
		}
	}
}
