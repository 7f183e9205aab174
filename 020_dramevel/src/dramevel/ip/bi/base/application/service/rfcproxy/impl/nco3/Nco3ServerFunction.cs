/*
 * Wraps a native connector function, supplied through an object description, so that it can be
 * used through the program's RFC server-function interfaces. initialization must run before the
 * other members except isApplicable. It casts the description and builds an Nco3Function around
 * the native object. Execution, parameter, exception and table calls are then forwarded to that
 * wrapper. The XML, state and session members throw NotSupportedException.
 */
using System;

using SAP.Middleware.Connector;

using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.validator;
using java.io;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3
{
	public class Nco3ServerFunction : IRfcServerFunction, IRfcFunction, IServerCallProxy, IServerCallInformationProvider, IServerCallStateSerializer, ISessionBoundObject, IObjectTypeSupport
	{
		public Nco3ServerFunction()
		{
		}

		/// <summary>
		/// Set only by initialization; a description of another type makes the cast there throw
		/// InvalidCastException.
		/// </summary>
		private IRfcServerFunctionObjectDescription description;

		private Nco3Function function;

		public IObjectDescription getObjectDescription()
		{
			return description;
		}

		public void initialization(IObjectDescription objectDescription)
		{
			description = (IRfcServerFunctionObjectDescription)objectDescription;
			// The wrapper built here backs every forwarding method below, which throw
			// NullReferenceException if initialization has not run.
			function = new Nco3Function(null, (SAP.Middleware.Connector.IRfcFunction)description.getNativeFunctionObject());
		}

		public bool isApplicable(IObjectDescription objectDescription)
		{
			IRfcServerFunctionObjectDescription descr = (IRfcServerFunctionObjectDescription)objectDescription;
			// Yields false for a missing native object or one that is not an IRfcFunction, so a
			// caller can check before initialization's cast.
			return descr.getNativeFunctionObject() != null && (descr.getNativeFunctionObject() is SAP.Middleware.Connector.IRfcFunction);
		}

		public String execute()
		{
			return function.execute();
		}

		public String getException()
		{
			return function.getException();
		}

		public String getExecutionStatisticString()
		{
			return function.getExecutionStatisticString();
		}

		public IRfcStructure getExportingParameters()
		{
			return function.getExportingParameters();
		}

		public IRfcStructure getImportingParameters()
		{
			return function.getImportingParameters();
		}

		public String getName()
		{
			return function.getName();
		}

		/// <summary>
		/// Always returns null, so callers must not dereference the result.
		/// </summary>
		public IRfcProxy getRfcProxy()
		{
			return null;
		}

		public IRfcStructure getTablesParameters()
		{
			return function.getTablesParameters();
		}

		public void setException(String exception)
		{
			function.setException(exception);
		}

		/// <summary>
		/// This and the serialization, state and session members below throw on every call,
		/// whatever the argument.
		/// </summary>
		public void deserializeXml(String s)
		{
			throw new NotSupportedException();
		}

		public bool isExecuted()
		{
			throw new NotSupportedException();
		}

		public String serializeXml()
		{
			throw new NotSupportedException();
		}

		public IDomReader getStateDomReader(long l)
		{
			throw new NotSupportedException();
		}

		public void getStateXml(OutputStream os, long l)
		{
			throw new NotSupportedException();
		}

		public String getStateXml(long l)
		{
			throw new NotSupportedException();
		}

		public void setStateByXml(IDomReader idr)
		{
			throw new NotSupportedException();
		}

		public void setStateByXml(InputStream @is)
		{
			throw new NotSupportedException();
		}

		public void setStateByXml(String s)
		{
			throw new NotSupportedException();
		}

		public bool supportsSetState()
		{
			throw new NotSupportedException();
		}

		public ISessionAnchor getSessionAnchor()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Table access is passed to the wrapper by name unchanged.
		/// </summary>
		public IRfcTable getImportTableParameter(String rfcTableName)
		{
			return function.getImportTableParameter(rfcTableName);
		}

		public IRfcTable getExportTableParameter(String rfcTableName)
		{
			return function.getExportTableParameter(rfcTableName);
		}

		public void setImportTableParameter(String rfcTableName, IRfcTable rfcTable)
		{
			function.setImportTableParameter(rfcTableName, rfcTable);
		}
	}
}
