/*
 * Provides a TCP client socket over System.Net.Sockets.TcpClient. Every constructor that takes a
 * remote host passes through one private constructor. The string overloads first turn the host
 * into an InetAddress through InetAddress.getByName. The private constructor opens the connection
 * and stores the stream wrappers, which getInputStream and getOutputStream then hand out.
 * setSoTimeout and setSoLinger change the live client, and close or Dispose close it. Each member
 * that touches mTcpClient relies on a fully constructed instance, because that field is assigned
 * only in the private constructor.
 */
namespace java.net
{
	using System;
	using System.Net;
    using System.Net.Sockets;
    using Java.runtime;
    using IKVM.Internal;
    using java.io;
	using java.lang;
	using java.nio.channels;
	using java.text;

	/// <summary>
	/// TCP client socket backed by a .NET TcpClient; the connection is opened during construction,
	/// and both streams wrap that same client.
	/// </summary>
	public class Socket : java.lang.Object, IDisposable
	{
        private SocketImpl impl;
		/// <summary>
		/// Owned by this socket: close and Dispose close it.
		/// </summary>
		internal TcpClient mTcpClient;
		/// <summary>
		/// Assigned once in the private constructor, as a ByteArrayOutputStreamWrapper over
		/// mTcpClient. Callers reach it only through getOutputStream, typed as OutputStream.
		/// </summary>
		private ByteArrayOutputStream mLocalOutputStream;
		/// <summary>
		/// Assigned once in the private constructor, as a ByteArrayInputStreamWrapper over the same
		/// mTcpClient. Callers reach it only through getInputStream, typed as InputStream.
		/// </summary>
		private ByteArrayInputStream mLocalInputStream;

        public Socket()
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "constructor");
		}

		protected Socket(SocketImpl impl)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "constructor(SocketImpl)");
		}

		/// <summary>
		/// Host names resolve through InetAddress.getByName first, so an unknown host throws
		/// UnknownHostException before any connect is tried.
		/// </summary>
		public Socket(string host, int port) : this(InetAddress.getByName(host), port, null, 0, true)
		{}

        /// <summary>
        /// Takes the same connection path as the host-name overloads but skips the lookup; address
        /// must carry a host name.
        /// </summary>
        public Socket(InetAddress address, int port) : this(address, port, null, 0, true)
		{}

        /// <summary>
        /// The host is resolved before any connection is tried. A null or empty host maps to
        /// LOOPBACK, whose host name is "localhost", and "0" maps to ANY, whose host name is null.
        /// With ANY, the private constructor therefore receives a null hostName.
        /// </summary>
        public Socket(string host, int port, InetAddress localAddr, int localPort) : this(InetAddress.getByName(host), port, localAddr, localPort, true)
		{}

        /// <summary>
        /// The remote end is reached through address.hostName, so an address built without a name
        /// ends on the private constructor's null-hostName path.
        /// </summary>
        public Socket(InetAddress address, int port, InetAddress localAddr, int localPort) : this(address, port, localAddr, localPort, true)
		{}

        /// <summary>
        /// Follows the same lookup rules as Socket(string, int) before it reaches the shared
        /// private constructor.
        /// </summary>
        public Socket(string host, int port, bool stream) : this(InetAddress.getByName(host), port, null, 0, stream)
		{}

        /// <summary>
        /// Skips the lookup, so host.hostName must be set. It is set for addresses returned by
        /// getByName for any name other than "0".
        /// </summary>
        public Socket(InetAddress host, int port, bool stream) : this(host, port, null, 0, stream)
		{
		}

		/// <summary>
		/// Connects synchronously: TcpClient(string, int) resolves raddr.hostName again and
		/// connects before returning. A null hostName or a failed connect throws from that
		/// constructor as a .NET exception, not as a java.net type.
		/// </summary>
		private Socket(InetAddress raddr, int rport, InetAddress laddr, int lport, bool stream)
		{
			// Only raddr.hostName and rport reach TcpClient, which does its own name resolution.
			// The IPAddress stored in raddr is not consulted here.
			this.mTcpClient = new TcpClient(raddr.hostName, rport);
			// The streams are built after the client because each wrapper takes it; getInputStream
			// and getOutputStream return these same instances on every call.
			this.mLocalOutputStream = new ByteArrayOutputStreamWrapper(this.mTcpClient);
			this.mLocalInputStream = new ByteArrayInputStreamWrapper(this.mTcpClient);
		}

        private SocketImpl getImpl() 
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getImpl");
        }

        public virtual void bind(SocketAddress bindpoint) 
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "bind(SocketAddress)");
        }

        public virtual void connect(SocketAddress endpoint) 
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "connect(SocketAddress)");
        }

        public virtual void connect(SocketAddress endpoint, int timeout) 
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "connect(SocketAddress,int)");
        }

        public virtual InetAddress getInetAddress() 
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getInetAddress");
        }

        public virtual InetAddress getLocalAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getLocalAddress");
        }

        public virtual int getPort() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getPort");
        }

        public virtual int getLocalPort() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getLocalPort");
        }

        public virtual SocketAddress getLocalSocketAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getLocalSocketAddress");
		}

        public virtual SocketAddress getRemoteSocketAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getRemoteSocketAddress");
		}

        /// <summary>
        /// Returns the wrapper built in the constructor. Repeated calls share one instance, so
        /// reads through any reference draw from the same stream.
        /// </summary>
        public virtual InputStream getInputStream() 
        {
			return this.mLocalInputStream;
        }

        /// <summary>
        /// Returns the single output wrapper. It holds the same TcpClient as the input wrapper, so
        /// both directions use one connection.
        /// </summary>
        public virtual OutputStream getOutputStream() 
        {
			return this.mLocalOutputStream;
        }

        public virtual void setTcpNoDelay(bool on) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setTcpNoDelay(bool)");
        }

        public virtual bool getTcpNoDelay() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getTcpNoDelay");
        }

        /// <summary>
        /// linger is in seconds, as LingerOption expects; on = false turns lingering off, and -1 is
        /// rejected with IllegalArgumentException.
        /// </summary>
        public virtual void setSoLinger(bool on, int linger) 
        {
            // Only the value -1 is rejected here, and any other value goes to LingerOption
            // unchanged. Example: setSoLinger(true, 5) lets a close wait up to 5 seconds for
            // queued data, while setSoLinger(false, 0) turns lingering off.
            if (linger == -1)
            {
                throw new IllegalArgumentException("linger negative");
            }
            // Replaces any earlier linger setting on the client.
            this.mTcpClient.LingerState = new LingerOption(on, linger);
        }

        public virtual int getSoLinger() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getSoLinger");
		}

        public virtual void sendUrgentData(int data) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "sendUrgentData(int)");
        }

        public virtual void setOOBInline(bool on) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setOOBInLine(bool");
        }

        public virtual bool getOOBInline() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getOOBInLine");
        }

        /// <summary>
        /// One value sets both the send and receive timeouts, in milliseconds; 0 means wait
        /// indefinitely.
        /// </summary>
        public virtual void setSoTimeout(int timeout) 
        {
			// Example: setSoTimeout(5000) sets both SendTimeout and ReceiveTimeout to 5000. That
			// places a 5-second limit on each blocking send or receive on the client.
			this.mTcpClient.SendTimeout = timeout;
			this.mTcpClient.ReceiveTimeout = timeout;
        }

        public virtual int getSoTimeout() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getSoTimeout");
        }

        public virtual void setSendBufferSize(int size) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setSendBufferSize(int)");
        }

        public virtual int getSendBufferSize() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getSendBufferSize");
		}

        public virtual void setReceiveBufferSize(int size) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setReceiveBufferSize(int)");
		}

        public virtual int getReceiveBufferSize() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getReceiveBufferSize");
		}

        public virtual void setKeepAlive(bool on) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setKeepAlive(bool)");
		}

        public virtual bool getKeepAlive() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getKeepAlive");
        }
    
        /// <summary>
        /// Closes the TcpClient this socket owns; Dispose routes here, so a using block closes the
        /// connection.
        /// </summary>
        public virtual void close() 
        {
			// TcpClient.Close disposes the client and its underlying socket. After this, reads or
			// writes through the stream wrappers, which hold this client, fail once they reach it.
			this.mTcpClient.Close();
        }

        public override string ToString() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "ToString");
        }

        public static void setSocketImplFactory(SocketImplFactory fac) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setSocketImplFactory(SocketImplFactory)");
        }

        public virtual void shutdownInput() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "shutdownInput");
        }

        public virtual void shutdownOutput() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "shutdownOutput");
        }

        public virtual SocketChannel getChannel() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getChannel");
        }

        public virtual bool getReuseAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getReuseAddress");
        }

        public virtual void setReuseAddress(bool reuseAddress) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setReuseAddress(bool)");
        }

        public virtual int getTrafficClass() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "getTrafficClass");
        }

        public virtual void setTrafficClass(int tc) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "setTrafficClass(int)");
        }

        public virtual bool isConnected() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "isConnected");
        }

        public virtual bool isBound() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "isBound");
        }

        public virtual bool isClosed() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "isClosed");
        }

        public virtual bool isInputShutdown() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "isInputShutdown");
        }

        public virtual bool isOutputShutdown() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.Socket", "isOutputShutdown");
        }

        /// <summary>
        /// Lets a using block release the connection. Because close is virtual, a subclass override
        /// of close also runs on Dispose.
        /// </summary>
        public void Dispose() {
            this.close();
        }
    }
}
