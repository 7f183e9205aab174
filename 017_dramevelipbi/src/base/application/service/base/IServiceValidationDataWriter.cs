/*
 * Registers a system service that is also a validation data writer. It ties the service interface,
 * its description interface and the description implementation together in one ServiceType.
 */
using java;
using System;

namespace dramevel.ip.bi.@base.application.service.@base
{

	using IValidationDataWriter = dramevel.ip.bi.@base.application.service.IValidationDataWriter;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;

	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	public interface IServiceValidationDataWriter : ISystemService, IValidationDataWriter
	{
		/// <summary>
		/// Built by ServiceType.create with a null first argument. The three classes are turned
		/// from .NET type handles into Java classes by ikvm.runtime.Util.getClassFromTypeHandle.
		/// </summary>
		static readonly ServiceType SERVICE_TYPE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IServiceValidationDataWriter).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IServiceValidationDataWriterServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.service.@base.impl.ServiceDescriptionValidationDataWriter).TypeHandle));

		/// <summary>
		/// Alias holding the very same ServiceType object as SERVICE_TYPE.
		/// </summary>
		[Obsolete]
		static readonly ServiceType SERVICE_VALIDATION_DATA_WRITER = SERVICE_TYPE;
	}
}
