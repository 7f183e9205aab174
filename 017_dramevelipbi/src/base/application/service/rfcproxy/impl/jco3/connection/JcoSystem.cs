#if !JAVA_NO_REFLECTION
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.connection;
using ikvm.@internal;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.connection {
	
	public class JcoSystem : java.lang.Object
    {
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string systemAlias;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Properties jcoProperties;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Properties sourceProperties;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool validationCheckEnabled;

		[LineNumberTable(new byte[] { 77, 102, 103, 140, 146, 145, 140, 103, 105, 139, 114, 115, 101, 223, 1, 98, 131, 101, 145, 104,
		                             227, 60, 229, 72, 103, 170, 147, 139, 206, 131, 104, 108, 109, 100, 133, 100, 167, 138, 115, 115,
		                             147, 103, 243, 70})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.util.Properties convertExternalRouterString(java.util.Properties parameters) {
			java.util.Properties copiedParameters = new java.util.Properties();
			copiedParameters.putAll(parameters);
			string routerString = ConnectionParameter.SAP_ROUTER_EXTERNAL.getValue(parameters);
			if (routerString != null && java.lang.String.instancehelper_length(routerString) > 0) {
				if (java.lang.String.instancehelper_indexOf(routerString, "/H/") == -1) {
					int slashIndex = java.lang.String.instancehelper_indexOf(routerString, "/");
					if (slashIndex >= 0) {
						string name = java.lang.String.instancehelper_substring(routerString, 0, slashIndex);
						string value = java.lang.String.instancehelper_substring(routerString, slashIndex + 1);
						copiedParameters.put(ConnectionParameter.APPLICATION_SERVER.getName(), name);
						copiedParameters.put(ConnectionParameter.SYSTEM_NUMBER.getName(), value);
					} else {
						throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("External router string is not supported (no '/' splitpoint): " + routerString));
					}
				} else {
					int lastHopIndex = 0;
					int position = 0;
					while (position >= 0) {
						position = java.lang.String.instancehelper_indexOf(routerString, "/H/", position + 1);
						if (position >= 0) {
							lastHopIndex = position;
						}
					}
					if (lastHopIndex > 0) {
						string value = java.lang.String.instancehelper_substring(routerString, 0, lastHopIndex);
						copiedParameters.put(ConnectionParameter.SAP_ROUTER.getName(), value);
						string serverPart = java.lang.String.instancehelper_substring(routerString, lastHopIndex + 3);
						position = java.lang.String.instancehelper_indexOf(serverPart, "/S/33");
						string gatewayHost = null;
						string name;
						string gatewayPort;
						if (position != -1) {
							name = java.lang.String.instancehelper_substring(serverPart, 0, position);
							gatewayPort = java.lang.String.instancehelper_substring(serverPart, position + 3);
							gatewayHost = name;
						} else {
							name = serverPart;
							gatewayPort = "3300";
						}
						string value2 = java.lang.String.instancehelper_substring(gatewayPort, 2);
						copiedParameters.put(ConnectionParameter.APPLICATION_SERVER.getName(), name);
						copiedParameters.put(ConnectionParameter.SYSTEM_NUMBER.getName(), value2);
						copiedParameters.put(ConnectionParameter.GATEWAY_PORT.getName(), gatewayPort);
						if (gatewayHost != null) {
							copiedParameters.put(ConnectionParameter.GATEWAY_HOST.getName(), gatewayHost);
						}
					}
				}
			}
			return copiedParameters;
		}

		[LineNumberTable(new byte[] { 160, 142, 141, 102, 110, 101, 142})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setParameter(ConnectionParameter cp, string jcoPropertyName, string defaultValue) {
			string value = cp.getValue(sourceProperties);
			if (value != null)
			{
				jcoProperties.put(jcoPropertyName, value);
			}
			else
			{
				jcoProperties.put(jcoPropertyName, defaultValue);
			}
		}
		
		[LineNumberTable(new byte[] { 160, 107, 141, 102, 142})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setOptionalParameter(ConnectionParameter cp, string jcoPropertyName) {
			string value = cp.getValue(sourceProperties);
			if (value != null)
			{
				jcoProperties.put(jcoPropertyName, value);
			}
		}

		[LineNumberTable(266)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool existsParameter(ConnectionParameter cp) {
			return cp.getValue(sourceProperties) != null;
		}

		[LineNumberTable(new byte[] { 160, 115, 110})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setParameter(string jcoPropertyName, string value) {
			jcoProperties.put(jcoPropertyName, value);
		}

		[LineNumberTable(new byte[] { 160, 127, 109, 110})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setParameter(ConnectionParameter cp, string jcoPropertyName) {
			string value = cp.getValueNotNull(sourceProperties);
			jcoProperties.put(jcoPropertyName, value);
		}

		[LineNumberTable(new byte[] { 159, 171, 136, 135, 103, 107, 167, 151, 117, 176, 117, 117, 149, 144, 112, 144, 
			112, 112, 112, 144, 112, 140, 112, 112, 117, 240, 71, 176, 144, 112, 112, 101, 112, 112, 112, 
			208, 176, 144, 112, 144, 112, 176, 112, 112, 112, 112, 144, 112, 112, 112, 144, 112, 112, 112, 
			144, 112, 112, 112, 176, 108, 112, 112})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JcoSystem(string alias, java.util.Properties parameters) : base() {
			java.util.Properties propertiesWithConvertedExternalRouterString = convertExternalRouterString(parameters);
			systemAlias = alias;
			jcoProperties = new java.util.Properties();
			sourceProperties = propertiesWithConvertedExternalRouterString;
			validationCheckEnabled = ConnectionParameter.DO_VALIDATE_AFTER_CREATION.getBooleanValue(sourceProperties, 
				false);
			setParameter(ConnectionParameter.POOL_CAPACITY, "jco.destination.pool_capacity", "0");
			setOptionalParameter(ConnectionParameter.PEAK_LIMIT, "jco.destination.peak_limit");
			setParameter(ConnectionParameter.EXPIRATION_TIME, "jco.destination.expiration_time", "6000");
			setParameter(ConnectionParameter.EXPIRATION_PERIOD, "jco.destination.expiration_check_period", "60000");
			setParameter(ConnectionParameter.MAX_GET_TIME, "jco.destination.max_get_client_time", "30000");
			setOptionalParameter(ConnectionParameter.USER_NAME, "jco.client.user");
			setOptionalParameter(ConnectionParameter.ALIAS_USER, "jco.client.alias_user");
			setOptionalParameter(ConnectionParameter.LANGUAGE, "jco.client.lang");
			setOptionalParameter(ConnectionParameter.PASSWORD, "jco.client.passwd");
			setOptionalParameter(ConnectionParameter.MYSAPSSO2, "jco.client.mysapsso2");
			setOptionalParameter(ConnectionParameter.GETSSO2, "jco.client.getsso2");
			setOptionalParameter(ConnectionParameter.X509CERT, "jco.client.x509cert");
			if (existsParameter(ConnectionParameter.AUTH_TYPE)) {
				string value = ConnectionParameter.AUTH_TYPE.getValue(parameters);
				if (java.lang.String.instancehelper_equals("CONFIGURED_USER", value)) {
					setParameter("jco.destination.auth_type", "CONFIGURED_USER");
				} else if (java.lang.String.instancehelper_equals("CURRENT_USER", value)) {
					setParameter("jco.destination.auth_type", "CURRENT_USER");
				}
			}
			setParameter(ConnectionParameter.CLIENT, "jco.client.client");
			if (existsParameter(ConnectionParameter.APPLICATION_SERVER)) {
				setParameter(ConnectionParameter.APPLICATION_SERVER, "jco.client.ashost");
				setParameter(ConnectionParameter.SYSTEM_NUMBER, "jco.client.sysnr");
			} else {
				setParameter(ConnectionParameter.MESSAGE_SERVER, "jco.client.mshost");
				setOptionalParameter(ConnectionParameter.MESSAGE_SERVER_PORT, "jco.client.msserv");
				setParameter(ConnectionParameter.R3NAME, "jco.client.r3name");
				setParameter(ConnectionParameter.SERVER_GROUP, "jco.client.group");
			}
			setOptionalParameter(ConnectionParameter.SAP_ROUTER, "jco.client.saprouter");
			if (existsParameter(ConnectionParameter.GATEWAY_HOST)) {
				setParameter(ConnectionParameter.GATEWAY_HOST, "jco.client.gwhost");
				setOptionalParameter(ConnectionParameter.GATEWAY_PORT, "jco.client.gwserv");
				setParameter(ConnectionParameter.GATEWAY_HOST, "jco.server.gwhost");
				setOptionalParameter(ConnectionParameter.GATEWAY_PORT, "jco.server.gwserv");
			}
			setOptionalParameter(ConnectionParameter.SNC_PARTNERNAME, "jco.client.snc_partnername");
			setOptionalParameter(ConnectionParameter.SNC_QOP, "jco.client.snc_qop");
			setOptionalParameter(ConnectionParameter.SNC_MYNAME, "jco.client.snc_myname");
			setOptionalParameter(ConnectionParameter.SNC_MODE, "jco.client.snc_mode");
			setOptionalParameter(ConnectionParameter.SNC_LIBRARY, "jco.client.snc_lib");
			setOptionalParameter(ConnectionParameter.SNC_QOP, "jco.server.snc_qop");
			setOptionalParameter(ConnectionParameter.SNC_MYNAME, "jco.server.snc_myname");
			setOptionalParameter(ConnectionParameter.SNC_MODE, "jco.server.snc_mode");
			setOptionalParameter(ConnectionParameter.SNC_LIBRARY, "jco.server.snc_lib");
			setOptionalParameter(ConnectionParameter.REPOSITORY_DESTINATION, "jco.destination.repository_destination");
			setOptionalParameter(ConnectionParameter.REPOSITORY_USER, "jco.destination.repository.user");
			setOptionalParameter(ConnectionParameter.REPOSITORY_PASSWORD, "jco.destination.repository.passwd");
			setOptionalParameter(ConnectionParameter.REPOSITORY_SNC, "jco.destination.repository.snc_mode");
			setOptionalParameter(ConnectionParameter.CODEPAGE, "jco.client.codepage");
			setOptionalParameter(ConnectionParameter.LCHECK, "jco.client.lcheck");
			setOptionalParameter(ConnectionParameter.CPIC_TRACE, "jco.client.cpic_trace");
			setOptionalParameter(ConnectionParameter.TRACE, "jco.client.trace");
			setParameter("jco.server.repository_destination", alias);
			setOptionalParameter(ConnectionParameter.JCO_SERVER_PROG_ID, "jco.server.progid");
			setOptionalParameter(ConnectionParameter.JCO_SERVER_CONNECTION_COUNT, "jco.server.connection_count");
		}

		public virtual java.util.Properties getDestinationProperties()
		{
			return this.jcoProperties;
		}

		public virtual string getAlias()
		{
			return this.systemAlias;
		}

		public virtual bool isValidationEnabled()
		{
			return this.validationCheckEnabled;
		}
	}
}
#endif
