using System.ComponentModel;

using IKVM.Attributes;

using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;

using java.lang;

namespace dramevel.ip.bi.@base.application.customerexits.impl
{
	/// <summary>
	/// Wraps a customer exit class and builds it lazily the first time the service is asked whether
	/// it applies.
	/// </summary>
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.base.application.customerexits.IExitEnvironmentServices",
		"dramevel.ip.bi.base.application.customerexits.IExitService"
	})]
	public class ExitService : BaseService, IExitEnvironmentServices, IExitService, IService, ISessionBoundObject
	{
		private IExitBase exit;

		[LineNumberTable(19), MethodImpl(MethodImplOptions.NoInlining)]
		public ExitService()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 167, 107, 130, 112, 108, 127, 11,
			107, 98, 117, 112, 103, 108, 141, 101,
			135, 166, 109, 99, 103, 137, 140, 108,
			191, 5, 141, 127, 77, 97, 98, 97,
			98, 97, 226, 70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			// An exit that was already built makes the service applicable without loading the
			// class again.
			if (this.exit != null)
			{
				return true;
			}
			if (this.getServiceDescription() is IExitServiceDescription)
			{
				IExitServiceDescription exitServiceDescription = (IExitServiceDescription)this.getServiceDescription();
				// Only the JAVA_CLASS_NAME and ALIAS description types can name an exit class; any
				// other type is not applicable.
				if (String.instancehelper_equals("JAVA_CLASS_NAME", exitServiceDescription.getType()) || String.instancehelper_equals("ALIAS", exitServiceDescription.getType()))
				{
					if (exitServiceDescription.getSubTypeName() != null)
					{
						string className = null;
						if (String.instancehelper_equals("ALIAS", exitServiceDescription.getType()))
						{
							// For ALIAS the sub-type name is looked up in the CUSTOMER_EXIT group;
							// an unknown alias leaves className null and the method returns false.
							IParameterList group = ObjectFactoryService.getInstance().getGroup("CUSTOMER_EXIT");
							string subTypeName = exitServiceDescription.getSubTypeName();
							if (group.exists(subTypeName))
							{
								className = group.getParameter(subTypeName).getValue();
							}
						}
						else
						{
							className = exitServiceDescription.getSubTypeName();
						}
						if (className != null)
						{
							try
							{
								Class exitClass = ObjectFactoryService.getInstance().getClassOrException(className);
								object newInstance = null;
								if (exitClass != null)
								{
									newInstance = exitClass.newInstance();
								}
								// An instance that does not implement IExitBase is discarded,
								// leaving exit null and the result false.
								if (newInstance is IExitBase)
								{
									// Service setup must happen before the instance is stored so
									// the exit is fully configured once it becomes visible.
									if (newInstance is IServiceBaseSetup)
									{
										((IServiceBaseSetup)newInstance).setupService(exitServiceDescription, this.getApplication().getServiceManager(), this.getApplicationBase(), this.getSystemDescription());
									}
									this.exit = (IExitBase)newInstance;
								}
								return this.exit != null;
							}
							catch (InstantiationException)
							{
								return false;
							}
							catch (IllegalAccessException)
							{
								return false;
							}
							catch (ClassNotFoundException)
							{
								return false;
							}
						}
					}
				}
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			28, 108, 114
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialization()
		{
			// Assumes isApplicable returned true, so exit is set and the description is an
			// ExitServiceDescription.
			ExitServiceDescription exitServiceDescription = (ExitServiceDescription)this.getServiceDescription();
			this.exit.initialization(this, exitServiceDescription.getPropertiesExt());
		}

		[LineNumberTable(87), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isShareable()
		{
			return this.exit.isShareable();
		}

		[LineNumberTable(new byte[]
		{
			45, 107, 102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// The exit is destroyed before the base service so it can still use the service while
			// shutting down.
			this.exit.destroy();
			base.destroy();
		}

		[LineNumberTable(104), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMessageProducer getMessageProducer()
		{
			return this.getMessageManagerBase();
		}

		public virtual IExitBase getExit()
		{
			return this.exit;
		}

		[LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		IApplication IExitEnvironmentServices.getApplication()
		{
			return base.getApplication();
		}
	}
}
