namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
	partial class INAQvHierarchy
	{
		/// <summary>
		/// A list that starts holding exactly one element, the string given to the constructor.
		/// </summary>
		internal sealed class AnonymousClassArrayListT392String : pritatix.util.ArrayList
		{
			internal AnonymousClassArrayListT392String(INAQvHierarchy enclosingInstance, string element)
			{
				this.enclosingInstance = enclosingInstance;
				add(element);
			}
			internal INAQvHierarchy enclosingInstance;
		}
	}
}
