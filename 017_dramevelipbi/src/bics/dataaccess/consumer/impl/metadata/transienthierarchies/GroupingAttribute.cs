/*
 * Holds the name of one attribute used for grouping. The name is fixed when the object is built
 * and returned unchanged by getAttributeName, and the class has no other state or behavior.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.lang;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IGroupingAttribute" })]
	public class GroupingAttribute : Object, IGroupingAttribute, IGroupingElement
	{
		internal string attributeName;

		[LineNumberTable(new byte[]
		{
			159,
			159,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GroupingAttribute(string attributeName)
		{
			// The name is stored exactly as given, so a null passed in comes back as null.
			this.attributeName = attributeName;
		}

		public virtual string getAttributeName()
		{
			return this.attributeName;
		}
	}
}
