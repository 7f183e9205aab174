/*
 * Builds a union node of a selection tree from a provider-side union. createUnion asks the
 * ObjectFactoryService for an instance for the info object's session anchor, then calls
 * setupUnion, which fills the inherited infoObject, providerComponent and components fields. An
 * instance made with the public constructor has none of these set until setupUnion runs. The node
 * reports the UNION component type and a minimum level of 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	/// <summary>
	/// Extends abstract selection tree marker class.
	/// </summary>
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IUnionBase"
	         })]
	public class Union : AbstractComponentSet, IUnionBase
	{
		[LineNumberTable(new byte[]
		                 {
		                 159, 167,
		                 103, 123,
		                 105
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IUnionBase createUnion([In] IInfoObjectBase infoObject, [In] IProviderUnion providerUnion)
		{
			ISessionAnchor sessionAnchor = infoObject.getSessionAnchor();
			// The instance comes from the object factory, not from a direct constructor call, and
			// is used only through IUnionBase, so whatever the factory returns for Union must
			// implement that interface.
			IUnionBase unionBase = (IUnionBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(Union).TypeHandle));
			unionBase.setupUnion(sessionAnchor, infoObject, providerUnion);
			return unionBase;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public Union() { }

		[LineNumberTable(new byte[]
		                 {
		                 159, 175,
		                 103, 103,
		                 127, 12
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setupUnion([In] ISessionAnchor sessionAnchor, [In] IInfoObjectBase infoObject, [In] IProviderUnion providerUnion)
		{
			this.infoObject = infoObject;
			this.providerComponent = providerUnion;
			// Wraps the provider union's components in a list of Component objects. The list uses
			// the anchor from getSessionAnchor(), not the sessionAnchor argument.
			this.components = new ObjectListWithProviderObjects(this.getSessionAnchor(), providerUnion.getComponents(), Util.getClassFromTypeHandle(typeof(Component).TypeHandle));
		}

		[LineNumberTable(40)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION;
		}

		public override int getMinimumLevel()
		{
			return 0;
		}
	}
}
