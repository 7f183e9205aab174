/*
 * Creates design-time info for a query view and checks that the provider side supports it. The
 * static factory asks the session's object factory for an instance, then runs the setup on it.
 * Setup does the base design-time setup first. After that it throws if the provider query view
 * does not implement IProviderQvDesignTimeInfoProvider.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.service.objectfactory;
using global::IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvDesignTimeInfoInternal"})]
    public class QvDesignTimeInfo : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.DesignTimeInfo, IQvDesignTimeInfoInternal
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 166, 135, 123, 136
		})]
		public static IQvDesignTimeInfoInternal createQvDesignTimeInfo(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView)
		{
			dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = queryView.getSessionAnchor();
			// The object factory builds the instance for the query view's session anchor, rather
			// than a direct constructor call, and the result is cast to the internal interface.
			IQvDesignTimeInfoInternal qvDesignTimeInfoInternal = (IQvDesignTimeInfoInternal)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvDesignTimeInfo).TypeHandle));
			// An instance is only returned after setup succeeds; a failing provider check throws
			// here and no object is handed back.
			qvDesignTimeInfoInternal.setupQvDesignTimeInfo(queryView, providerQueryView);
			return qvDesignTimeInfoInternal;
		}
		
		// Does no work itself; everything is filled in later by setupQvDesignTimeInfo.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public QvDesignTimeInfo()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 176, 136, 107, 149
		})]
		public virtual void setupQvDesignTimeInfo(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView)
		{
			// The base setup runs before the capability check, so the base state is already
			// populated when the exception below is thrown.
			setupDesignTimeInfo(queryView, providerQueryView);
			// The check tests the runtime type only; any provider query view that does not
			// implement the design-time info provider interface is rejected.
			if (!(providerQueryView is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDesignTimeInfoProvider))
			{
				ApplicationProgramErrorException.cvh();
				throw global::java.lang.Throwable.__unmap(new ApplicationProgramErrorException("No Design Time Info Support"));
			}
		}
	}
}
