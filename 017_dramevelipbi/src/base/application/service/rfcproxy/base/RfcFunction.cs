/*
 * Runs a remote function call in a fixed sequence while holding a lock on its proxy. Proxy-level
 * listeners get pre-processing first. An optional server call listener service then wraps the call
 * and can veto it, the subclass's executeRfc does the work, and the listeners get post-processing.
 * Memory checkpoint calls surround the call whether or not the service is present. Most other
 * members are defaults returning null or false, or doing nothing, for subclasses to override.
 */
using System;


namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
	
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
 
	using MemoryCheck = dramevel.ip.bi.util.memory.MemoryCheck;
	
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;

	using IServerCallListenerService = dramevel.ip.bi.@base.application.service.validator.IServerCallListenerService;

	using ServerCallListenerService = dramevel.ip.bi.@base.application.service.validator.ServerCallListenerService;

	
	public abstract class RfcFunction : java.lang.Object, IRfcFunction
	{
		protected internal bool executed;
 
		// Hold the instance of the rfcProxy we can send it to the super constructors
		protected internal IRfcProxy rfcProxy;		
 
		/// <summary>
		/// Filled from the shared ServerCallListenerService instance in the constructor; when null,
		/// execute calls executeRfc directly with no before, veto or after calls.
		/// </summary>
		private IServerCallListenerService m_listenerService;
 
		public const string ROOT_NODE_NAME = "FUNCTION";

		/// <summary>
		/// Performs the actual call and returns its result string; execute wraps it with listeners,
		/// checkpoints and exception translation.
		/// </summary>
		protected internal abstract string executeRfc();
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public abstract IRfcTable getImportTableParameter(string name);
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public abstract IRfcTable getExportTableParameter(string name);
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public abstract void setImportTableParameter(string name, IRfcTable data);

		public RfcFunction(IRfcProxy rfcProxy)
		{
			this.executed = false;
			this.rfcProxy = rfcProxy;
 
			// Defaults to optional listener service
			m_listenerService = ServerCallListenerService.getInstance();
		}

		public virtual IRfcProxy getRfcProxy()
		{
			return rfcProxy;
		}

		public virtual string getName()
		{
			return null;
		}
		
		public string execute()
		{
			// Locking on the proxy serializes execute across all functions that share one proxy,
			// so their listener callbacks and calls do not interleave.
			lock (getRfcProxy())
			{
				// executeRFCFunction on Proxy-Level
				IRfcFunctionListener listener;
				// Pre-processing runs before the try block, so an exception from a listener here
				// skips both the call and the post-processing loop.
				java.util.List list = rfcProxy.getFunctionListener();
				if (list != null)
				{
					for (int index = 0; index < list.size(); ++index)
					{
						listener = (IRfcFunctionListener) list.get(index);
						listener.doPreProcessing(this);
					}
				}
 
				String result = null;

				try
				{
					if (m_listenerService == null)
					{
						MemoryCheck.assureCheckPoint(4096);
						result = executeRfc();
						MemoryCheck.assureCheckPoint(8192);

					}
					else
					{
						m_listenerService.beforeServerCall(this);
						MemoryCheck.assureCheckPoint(4096);
						// If the service declines the call, executeRfc is skipped and execute
						// returns null, while afterServerCall still runs.
						if (m_listenerService.executeServerCall(this))
						{
							result = executeRfc();
						}

						MemoryCheck.assureCheckPoint(8192);
						m_listenerService.afterServerCall(this);
					}
					
				}
				catch (java.lang.Exception e)
				{
					// Any Java exception from the checkpoints, the service or executeRfc is
					// rethrown as a runtime exception keyed by Function_Module_Execution_Error
					// with getName() as its argument; afterServerCall does not run in that case.
					throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(
						ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle),
						"Function_Module_Execution_Error",
						new object[]{getName()}, e));
				}

				finally
				{
					// executePostRFCFunction on Proxy-Level
					if (list != null)
					{
						// This loop is in the finally block, so listeners get post-processing
						// after both a successful and a failed call.
						for (int index = 0; index < list.size(); ++index)
						{
							listener = (IRfcFunctionListener) list.get(index);
							listener.doPostProcessing(this);
						}
					}
				}


				return result;
			}
		}

		/// <summary>
		/// The flag starts false in the constructor and is returned as it stands.
		/// </summary>
		public virtual bool isExecuted()
		{
			return this.executed;
		}

		

		public virtual ISessionAnchor getSessionAnchor()
		{
			//Anchor is always from server perspective
			return rfcProxy.getSessionAnchor();
		}

		public virtual string getStateXml(long mode)
		{
			return null;
		}

		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{}

		public virtual IDomReader getStateDomReader(long mode)
		{
			return null;
		}

		/// <summary>
		/// Returns false here, so the setStateByXml overloads below are left as no-ops.
		/// </summary>
		public virtual bool supportsSetState()
		{
			return false;
		}

		public virtual void setStateByXml(string xml)
		{
			;
		}

		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			;
		}

		public virtual void setStateByXml(IDomReader reader)
		{
			;
		}

		public virtual IRfcStructure getImportingParameters()
		{
			return null;
		}

		public virtual IRfcStructure getExportingParameters()
		{
			return null;
		}

		public virtual IRfcStructure getTablesParameters()
		{
			return null;
		}

		public virtual string getExecutionStatisticString()
		{
			return null;
		}

		public virtual string getException()
		{
			return null;
		}

		public virtual void setException(string exception)
		{}
	}
}
