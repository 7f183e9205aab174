/*
 * Adapts a native function object, taken from a server function description, to the RFC server
 * function interface. A caller checks isApplicable on the description first, then calls
 * initialization, which casts the native object and wraps it in a Jco3Function. The name,
 * parameter, execution and exception members forward to that wrapper. The session anchor comes
 * from the stored description instead, and the state save and restore members are not supported.
 */
using System;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using java;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{
	public partial class Jco3ServerFunction : java.lang.Object, IRfcServerFunction
	{
		/// <summary>
		/// Null until initialization runs, so every member that forwards to it throws
		/// NullReferenceException if called earlier.
		/// </summary>
		internal Jco3Function function;

		private IRfcServerFunctionObjectDescription description;

		public virtual IObjectDescription getObjectDescription()
		{
			return this.description;
		}

		public virtual void initialization(IObjectDescription objectDescription)
		{
			// This cast throws InvalidCastException for a description of another kind;
			// isApplicable applies the same cast, so a description it accepted gets through here.
			this.description = (IRfcServerFunctionObjectDescription)objectDescription;
			Jco3ServerFunction jco3ServerFunction = this;
			object nativeFunctionObject = this.description.getNativeFunctionObject();
			// Throws if the native object is not an instance of the type named in the string, the
			// same type isApplicable tests for, so initialization should only follow a true
			// isApplicable.
			object jcoFunction = IKVM.Runtime.ByteCodeHelper.DynamicCast(nativeFunctionObject, typeof(Jco3ServerFunction).TypeHandle, "dramevel.conn.jco.JCoFunction");
			// Replaces any earlier wrapper, so calling initialization again rebinds this object to
			// the new description's function.
			jco3ServerFunction.function = new Jco3Function(null, jcoFunction);
		}
		public virtual bool isApplicable(IObjectDescription objectDescription)
		{
			bool result;
			IRfcServerFunctionObjectDescription rfcServerFunctionObjectDescription = (IRfcServerFunctionObjectDescription)objectDescription;
			// A missing native object yields false without reaching the type test.
			if (rfcServerFunctionObjectDescription.getNativeFunctionObject() != null)
			{
				object nativeFunctionObject = rfcServerFunctionObjectDescription.getNativeFunctionObject();
				bool isJcoFunction = IKVM.Runtime.ByteCodeHelper.DynamicInstanceOf(nativeFunctionObject, typeof(Jco3ServerFunction).TypeHandle, "dramevel.conn.jco.JCoFunction");
				if (isJcoFunction)
				{
					result = true;
					return result;
				}
			}
			return false;
		}
		public virtual string execute()
		{
			return this.function.execute();
		}
		public virtual string getException()
		{
			return this.function.getException();
		}
		public virtual string getExecutionStatisticString()
		{
			return this.function.getExecutionStatisticString();
		}
		public virtual IRfcStructure getExportingParameters()
		{
			return this.function.getExportingParameters();
		}
		public virtual IRfcStructure getImportingParameters()
		{
			return this.function.getImportingParameters();
		}
		public virtual string getName()
		{
			return this.function.getName();
		}
		public virtual IRfcProxy getRfcProxy()
		{
			// Always null; this adapter keeps no proxy reference.
			return null;
		}
		public virtual IRfcStructure getTablesParameters()
		{
			return this.function.getTablesParameters();
		}
		public virtual void setException(string exception)
		{
			this.function.setException(exception);
		}
		public virtual bool isExecuted()
		{
			// Always reports false, whatever execute has done.
			return false;
		}
		public virtual string getStateXml(long mode)
		{
			// All the state save and restore members throw, which matches supportsSetState
			// returning false.
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual IDomReader getStateDomReader(long mode)
		{
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual bool supportsSetState()
		{
			return false;
		}
		public virtual void setStateByXml(string xml)
		{
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual void setStateByXml(IDomReader reader)
		{
			throw new BIBaseRuntimeException("Not Supported.");
		}
		public virtual ISessionAnchor getSessionAnchor()
		{
			// Read from the description stored by initialization rather than from the wrapper, so
			// it also throws NullReferenceException before that call.
			return this.description.getSessionAnchor();
		}
		public virtual IRfcTable getImportTableParameter(string rfcTableName)
		{
			return this.function.getImportTableParameter(rfcTableName);
		}
		public virtual IRfcTable getExportTableParameter(string rfcTableName)
		{
			return this.function.getExportTableParameter(rfcTableName);
		}
		public virtual void setImportTableParameter(string rfcTableName, IRfcTable rfcTable)
		{
			this.function.setImportTableParameter(rfcTableName, rfcTable);
		}

		public Jco3ServerFunction()
			: base()
		{
		}
	}
}
