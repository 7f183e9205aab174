using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.customerexits.rfcproxy.impl
{
	using IRfcFunction = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
	using IRfcFunctionListener = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener;
	using IMessageProducer = dramevel.ip.bi.@base.application.message.IMessageProducer;
	using BaseService = dramevel.ip.bi.@base.application.service.@base.BaseService;
	using IApplication = dramevel.ip.bi.@base.application.IApplication;
	using IRfcService = dramevel.ip.bi.@base.application.service.IRfcService;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using BaseServiceAlpha = dramevel.ip.bi.@base.application.service.@base.BaseServiceAlpha;
	using Iterator = global::java.util.Iterator;
	using List = global::java.util.List;
	using Map = global::java.util.Map;

	using EditorBrowsable = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

	/// <summary>
	/// Service which provides all aspects around the calls of customer exits to the frontend, including,
	/// but not limited to the following:
	/// <ul>
	/// <li>initialization of customer exits (with property values, general context)
	/// <li>deserialization and passing of data from/to frontend
	/// <li>destroy and cleanup of customer exits for a given session
	/// </ul>
	/// 
	/// The <code>RfcExitService</code> uses the <code>IRfcService</code>
	/// </summary>
	/// <seealso cref= dramevel.ip.bi.base.application.service.IServices </seealso>
	public class RfcExitService : BaseService, IExitEnvironmentServices, IExitService, IRfcFunctionListener
	{
		/// <summary>
		/// Instance of customer exit
		/// </summary>
		private IExitBase exit;

		/// <summary>
		/// RfcService for execution of remote function modules
		/// </summary>
		private IRfcService rfcService;

		/// <summary>
		/// handle for customer exit in backend
		/// </summary>
		private string handle;

		/// <summary>
		/// flag, indicates if the exit is applicable or not
		/// </summary>
		private bool applicable;

		/// <summary>
		/// Creates a RfcExitService object
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfcExitService()
		{
			applicable = false;
		}

		/*
		 * @see IExitService lifecyle [from IExitService]
		 */

		/// <summary>
		/// creates the customer exit in the backend with importing rfc function parameters
		/// </summary>
		/// <returns> <code>true</code>, if customer exit is applicable, and <code>false</code> if not  </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			// Once an exit is set, later calls skip creation, so the remote create function runs
			// at most once per successful service.
			if (this.exit != null)
			{
				// already applicable
				return true;
			}
			if (rfcService == null)
			{
				/*
				 * do not use helper methods to provide rfc service, since their are more specific for unique instance registration to
				 * avoid unnecessary unregister code
				 */
				this.getServiceDescription(); // lazy description generation
				rfcService = (IRfcService) IRfcService.SERVICE_TYPE.createService((IServiceManagement) ((BaseServiceAlpha) this).getApplication(), this);
				if (rfcService != null)
				{
					// Registering as a listener makes doPreProcessing add the exit handle to every
					// later remote call on this proxy.
					rfcService.getRfcProxy().addFunctionListener(this);
				}
			}

			if (rfcService != null)
			{
				/*
				 * prepare and call the call the exit create function module for the service type, get the exit-handle, for which the
				 * functionmodul is already called
				 */
				if (this.getServiceDescription() is IExitServiceDescription)
				{
					IExitServiceDescription exitDescription = (IExitServiceDescription) this.getServiceDescription();

					/*
					 * create an exit based on its type information, get the exit type information (subtype)
					 */
					if ("ABAP_CLASS_NAME".Equals(exitDescription.getType()))
					{
						if (exitDescription.getSubTypeName() != null)
						{
							IRfcFunction functionModuleCreateExit = rfcService.getRfcProxy().createFunctionWithGracefulFailure("BICS_CONS_EXIT_CREATE");
							if (functionModuleCreateExit == null)
							{
								// If the back end does not offer the create function, the exit is
								// reported as not applicable instead of failing.
								return false;
							}
							functionModuleCreateExit.getImportingParameters().set("I_CLASS_NAME", exitDescription.getSubTypeName());

							Map properties = exitDescription.getPropertiesExt();
							if (properties != null && properties.size() > 0)
							{
								IRfcTable table = functionModuleCreateExit.getTablesParameters().getTable("I_T_PROPERTIES");
								Iterator iterator = properties.keySet().iterator();
								while (iterator.hasNext())
								{
									// appendRow moves the table cursor to the new row, so the set
									// calls below write into that row through its structure view.
									table.appendRow();
									string name = (string) iterator.next();
									((IRfcStructure)table).set("NAME", name);
									((IRfcStructure)table).set("VALUE",(string) properties.get(name));
								}
							}

							functionModuleCreateExit.execute();
							/*
							 * retrieve handle and store it
							 */
							handle = functionModuleCreateExit.getExportingParameters().getString("E_EXIT_HANDLE");
							// The back end returns "0000" to mean no exit was created; the handle
							// is still stored, and the exit stays unset.
							if ("0000".Equals(handle))
							{
								applicable = false;
							}
							else
							{
								/*
								 * retrieve exit types from call a factory service employing this rfc service with call to the respective set function of
								 * the exit service description
								 */
								IRfcTable exitTypes = functionModuleCreateExit.getTablesParameters().getTable("E_T_EXIT_TYPES");
								// An exit is used only when the back end reports at least one exit
								// type; without types, applicable stays false even with a valid
								// handle.
								if (exitTypes.size() > 0)
								{
									string[] exitsArray = new string[exitTypes.size()];
									// The cursor is moved before the first row so that nextRow
									// visits every row exactly once, filling exitsArray from index
									// 0.
									exitTypes.beforeFirstRow();
									int count = 0;
									while (exitTypes.nextRow())
									{
										exitsArray[count++] = ((IRfcStructure)exitTypes).getString("NAME");
									}

									/*
									 * create service description
									 */
									IRfcExitProxyServiceDescription serviceDescription = (IRfcExitProxyServiceDescription) IRfcExitProxyService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
									serviceDescription.setRfcProxy(this.rfcService.getRfcProxy());
									serviceDescription.setServiceTypes(exitsArray);
									IRfcExitProxyService exitProxyService = (IRfcExitProxyService) serviceDescription.createService((IServiceManagement) ((BaseServiceAlpha) this).getApplication(), this);
									if (exitProxyService != null)
									{
										this.exit = exitProxyService.getExit();
										applicable = true;
									}
								}
							}
						}
					}
				}
				return applicable;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// initializes the customer exit with the properties of the exit service description
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialization()
		{
			// Requires a successful isApplicable first; otherwise exit is null and this call
			// throws.
			IExitServiceDescription exitDescription = (IExitServiceDescription) this.getServiceDescription();
			exit.initialization(this, exitDescription.getPropertiesExt());
		}

		/// <summary>
		/// Determines if an exit service instance is sharable within an application.
		/// </summary>
		/// <returns> whether the customer exit is sharable </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isShareable()
		{
			return exit.isShareable();
		}

		/// <summary>
		/// destroys the customer's exit instance
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			/*
			 * destoys custoemr exit
			 */
			this.exit.destroy();
			/*
			 * call customer exist destroy
			 */
			IRfcFunction functionModuleCloseExit = rfcService.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_EXIT_CLOSE");
			// The customer exit is destroyed locally first, then closed in the back end. This
			// close runs after the handle check in doPreProcessing, which passes the handle
			// through the listener.
			functionModuleCloseExit.execute();

			((IServiceManagement) ((BaseServiceAlpha) this).getApplication()).releaseService(this.rfcService, this);
			// The RFC service is released before the base cleanup, while the application reference
			// is still reachable.
			base.destroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMessageProducer getMessageProducer()
		{
			return this.getMessageManagerBase();
		}

		public virtual IExitBase getExit()
		{
			return exit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void doPreProcessing(IRfcFunction function)
		{
			IRfcStructure importParams = function.getImportingParameters();
			// The handle is sent only to functions that declare I_EXIT_HANDLE, and only after
			// create has stored one; other functions pass through unchanged.
			if (importParams.hasField("I_EXIT_HANDLE") && handle != null)
			{
				importParams.set("I_EXIT_HANDLE", handle);
			}
		}

		public virtual void doPostProcessing(IRfcFunction function)
		{
		}

		/// <summary>
		/// accessor for the application of this service
		/// </summary>
		/// <returns> reference to application </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IApplication IExitEnvironmentServices.getApplication()
		{
			return ((BaseServiceAlpha) this).getApplication();
		}
	}

}
