/*
 * Bundles a properties file with a connection that is created at construction from the given HTTP
 * object and logger factory, and exposes both through the connection-resource interfaces. HTTP
 * access and client info are forwarded to that one connection. The connection type is always
 * reported as the fixed string BW_INA.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.conn {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)0x0020)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResourceBw" })]
	internal sealed class BwlyConnectionResource : java.lang.Object, dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResourceBw, dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource {
		[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)0x0012)]
		private dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile properties;

		[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)0x0012)]
		private dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnection connection;

		// The interface version of getHttp returns object, so this explicit implementation
		// forwards to the typed getHttp and both give the same value.
		object dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResourceBw.getHttp() {
			return getHttp();
		}

		[IKVM.Attributes.LineNumberTableAttribute(35)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.http.api.IHttp getHttp() {
			return connection.getHttp();
		}

		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)160, (byte)104, (byte)103, (byte)115 })]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BwlyConnectionResource(dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyConnectionFactory factory, dramevel.ip.bi.bics.http.api.IHttp http, dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile properties, dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory loggerFactory) {
			this.properties = properties;
			// The connection is created once here through the shared factory instance. Every later
			// getter and the setClientInfo call use this same object.
			connection = dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnectionFactory.INSTANCE.newConnection(http, loggerFactory);
		}

		public string getConnectionType() {
			return "BW_INA";
		}

		public dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile getProperties() {
			return properties;
		}

		// Returns the same object as getConnection, but typed as the closeable interface.
		public dramevel.ip.bi.bics.poly.api.connection.resource.IPolyCloseable getConnectionObject() {
			return connection;
		}

		public dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnection getConnection() {
			return connection;
		}

		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)191, (byte)108 })]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setClientInfo(dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) {
			// Client info is not kept here; it goes straight to the connection.
			connection.setClientInfo(clientInfo);
		}
	}
}
