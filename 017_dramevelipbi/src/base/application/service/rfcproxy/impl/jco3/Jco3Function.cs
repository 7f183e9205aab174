/*
 * Wraps one function object for remote calls and keeps the state around it: whether it ran, an
 * exception text, a throughput string, and three parameter structures for importing, exporting and
 * tables. executeRfc hands the wrapped object to the owning Jco3Proxy, then records the executed
 * flag and the proxy's last throughput string, even when the call fails. getStateXml writes this
 * state as XML with EXECUTED, EXCEPTION, IMPORTING, EXPORTING and TABLES elements. The
 * setStateByXml overloads read the same element names back, going from string to byte stream to
 * DOM reader. The parameter getters return their cached structure and throw when it is unset, so
 * all three structures must be in place before state is written, read or printed.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunction" })]
	public partial class Jco3Function : dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcFunction, IRfcFunction, dramevel.ip.bi.@base.application.service.validator.IServerCallProxy, dramevel.ip.bi.@base.application.service.validator.IServerCallInformationProvider, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		
		// The wrapped function object, stored by the constructor and passed to
		// Jco3Proxy.executeFunction on each execution.
		private object cvx;

		// Exception text, where null means none; it is read from the EXCEPTION element, written
		// back by getStateXml and replaced by setException.
		private string exception;

		// Throughput text copied from the proxy after each execution; while it is null,
		// getExecutionStatisticString reports an empty string.
		private string throughtPutString;

		// Importing parameter structure; getImportingParameters throws while this is null.
		private IRfcStructure importing;

		// Exporting parameter structure; getExportingParameters throws while this is null.
		private IRfcStructure exporting;

		// Tables parameter structure; getTablesParameters throws while this is null.
		private IRfcStructure tables;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 130, 116, 233, 53, 135, 231, 75, 102, 176, 103 })]
		[NameSig("<init>", "(Ldramevel.ip.bi.base.application.service.rfcproxy.impl.jco3.Jco3Proxy;Ldramevel.conn.jco.JCoFunction;)V")]
		public Jco3Function(Jco3Proxy rfcProxy, object jcoFunction) : base(rfcProxy)
		{
			ByteCodeHelper.DynamicCast(jcoFunction, typeof(Jco3Function).TypeHandle, "dramevel.conn.jco.JCoFunction");
			// A new instance starts with no exception text and no throughput text.
			this.exception = null;
			this.throughtPutString = null;
			// A null function is rejected with IllegalArgumentException before anything is stored.
			if (jcoFunction == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("jcoFunction == null"));
			}
			this.cvx = jcoFunction;
		}
		
		#pragma warning disable 109
		[LineNumberTable(138)]
		public override string getName()
		{
			// Throws NoClassDefFoundError naming the function type on every call.
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		[LineNumberTable(new byte[] { 13, 107, 146 })]
		public override IRfcStructure getImportingParameters()
		{
			// Returns the cached structure; with none cached it throws NoClassDefFoundError rather
			// than returning null.
			if (this.importing == null)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
			}
			return this.importing;
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		[LineNumberTable(new byte[] { 24, 107, 146 })]
		public override IRfcStructure getExportingParameters()
		{
			// Same rule as the importing getter: the cached exporting structure, or
			// NoClassDefFoundError when none is cached.
			if (this.exporting == null)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
			}
			return this.exporting;
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		[LineNumberTable(new byte[] { 35, 107, 146 })]
		public override IRfcStructure getTablesParameters()
		{
			// Same rule for tables: the cached structure, or NoClassDefFoundError when none is
			// cached.
			if (this.tables == null)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
			}
			return this.tables;
		}
		#pragma warning restore 109
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 171, 110, 103 })]
		public override void setStateByXml(java.io.InputStream inputStream)
		{
			// Parses the stream into a DOM reader rooted at ROOT_NODE_NAME, which is the element
			// name getStateXml writes, and then restores state from its children.
			dramevel.ip.bi.@base.service.xml.IDomReader reader = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(inputStream, true, true, Jco3Function.ROOT_NODE_NAME);
			this.setStateByXml(reader);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 177, 107, 166, 103, 112, 103, 103, 117, 135, 103, 117, 135, 103, 117, 135, 103, 117, 204, 139 })]
		public override void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
		{
			// Walks the root's children in order; an empty root leaves all state unchanged, and
			// any element name not matched below is skipped.
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					string name = reader.getName();
					if (java.lang.String.instancehelper_equals(name, "EXECUTED"))
					{
						bool executed = reader.getBoolean();
						// Only EXECUTED sets the flag, so XML without it leaves the current value;
						// getStateXml omits it when rfcProxy is null.
						this.executed = executed;
					}
					else
					{
						if (java.lang.String.instancehelper_equals(name, "IMPORTING"))
						{
							// The structure reads its own state from the reader positioned at this
							// child; it must implement IServerCallStateSerializer or the cast
							// fails.
							IRfcStructure importingParameters = this.getImportingParameters();
							((dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer)importingParameters).setStateByXml(reader);
							// Inside a do-while, continue jumps to the reader.next() test, so it
							// moves on to the next sibling just as the other branches do.
							continue;
						}
						if (java.lang.String.instancehelper_equals(name, "EXPORTING"))
						{
							IRfcStructure exportingParameters = this.getExportingParameters();
							((dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer)exportingParameters).setStateByXml(reader);
							continue;
						}
						if (java.lang.String.instancehelper_equals(name, "TABLES"))
						{
							IRfcStructure tablesParameters = this.getTablesParameters();
							((dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer)tablesParameters).setStateByXml(reader);
							continue;
						}
						if (java.lang.String.instancehelper_equals(name, "EXCEPTION"))
						{
							// An EXCEPTION element replaces any earlier text; without one, the
							// previous exception text is kept.
							this.exception = reader.getString();
						}
					}
				}
				while (reader.next());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 46, 231, 70, 113, 135, 102, 242, 69, 135, 159, 82, 127, 15, 167, 255, 120, 69, 159, 8, 98, 103, 118, 8, 103, 150 })]
		protected internal override string executeRfc()
		{
			this.getSessionAnchor();
			IRfcProxyObjectDescription rfcProxyObjectDescription = (IRfcProxyObjectDescription)this.rfcProxy.getObjectDescription();
			dramevel.ip.bi.@base.service.connection.IConnectionContainer connectionContainer = rfcProxyObjectDescription.getConnectionContainer();
			// Execution goes ahead only when the description has no connection container; with
			// one, NoClassDefFoundError is thrown before anything runs and executed keeps its
			// value.
			if (connectionContainer != null)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
			}
			try
			{
				// Cleared before the call; the finally block sets it again from the proxy whatever
				// the outcome.
				this.throughtPutString = null;
				Jco3Proxy jco3Proxy = (Jco3Proxy)this.rfcProxy;
				jco3Proxy.executeFunction(this.cvx);
			}
			catch (Exception t)
			{
				Exception ex = java.lang.Throwable.__map(t, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(Jco3Function).TypeHandle, "dramevel.conn.jco.JCoException"), true);
				// A throwable that does not map to the named exception type is rethrown unchanged;
				// one that does is replaced by NoClassDefFoundError naming that type.
				if (ex == null)
				{
					throw;
				}
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoException");
			}
			finally
			{
				// Runs on success and on failure alike, so a call that threw still counts as
				// executed in ToString and getStateXml.
				this.executed = true;
				this.throughtPutString = ((Jco3Proxy)this.rfcProxy).getLastThroughputString();
			}
			// A successful execution returns null.
			return null;
		}
		
		public override string getException()
		{
			return this.exception;
		}
		
		public override void setException(string exception)
		{
			this.exception = exception;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[] { 112, 127, 21, 107, 108, 101, 107, 107, 108, 101, 159, 2, 101, 172, 108, 109, 108, 140, 108, 109, 108, 140, 108, 109, 108, 140 })]
		public override string ToString()
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Function).TypeHandle), new java.lang.StringBuilder("Function module: ").append(this.getName()).append("\n").ToString());
			// Status line: a null rfcProxy marks a server-side call; otherwise the call is
			// executed with or without exception text, or not yet executed.
			if (this.rfcProxy == null)
			{
				biStringBuilder.append("Server rfc function call!\n");
			}
			else if (this.executed)
			{
				if (this.exception == null)
				{
					biStringBuilder.append("Executed!\n");
				}
				else
				{
					biStringBuilder.append("Executed with exception: ").append(this.exception).append("\n");
				}
			}
			else
			{
				biStringBuilder.append("Not yet executed!\n");
			}
			Jco3Structure jco3Structure = (Jco3Structure)this.getImportingParameters();
			// A section is printed only when its structure has at least one field, indented by two
			// spaces; for example, two importing fields and none elsewhere print only the
			// Importing block.
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("\nImporting:\n");
				jco3Structure.toString("  ", biStringBuilder);
			}
			jco3Structure = (Jco3Structure)this.getExportingParameters();
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("\nExporting:\n");
				jco3Structure.toString("  ", biStringBuilder);
			}
			jco3Structure = (Jco3Structure)this.getTablesParameters();
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("\nTables:\n");
				jco3Structure.toString("  ", biStringBuilder);
			}
			return biStringBuilder.resolveAndRelease();
		}
		
		public override string getExecutionStatisticString()
		{
			// Returns the stored throughput text, or an empty string when no execution has
			// recorded one.
			if (this.throughtPutString != null)
			{
				return this.throughtPutString;
			}
			return "";
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 93, 117, 127, 22, 107, 107, 108, 107, 159, 2, 101, 204, 108, 109, 108, 110, 172, 108, 109, 108, 110, 172, 108, 109, 108, 110, 172, 127, 1 })]
		public override string getStateXml(long mode)
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Function).TypeHandle), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
			biStringBuilder.append("<").append(Jco3Function.ROOT_NODE_NAME).append(" name=\"").append(this.getName()).append("\">\n");
			// Status elements are written only when a proxy is set, and EXCEPTION appears only for
			// an executed call with exception text; setStateByXml reads back these same names.
			if (this.rfcProxy != null)
			{
				if (this.executed)
				{
					biStringBuilder.append("<EXECUTED>true</EXECUTED>\n");
					if (this.exception != null)
					{
						biStringBuilder.append("<EXCEPTION>").append(this.exception).append("</EXCEPTION>\n");
					}
				}
				else
				{
					biStringBuilder.append("<EXECUTED>false</EXECUTED>\n");
				}
			}
			Jco3Structure jco3Structure = (Jco3Structure)this.getImportingParameters();
			// Sections with no fields are left out; each non-empty one wraps the structure's own
			// XML for the same mode, and setStateByXml hands that XML back to the structure.
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("<IMPORTING>\n");
				biStringBuilder.append(jco3Structure.getStateXml(mode));
				biStringBuilder.append("</IMPORTING>\n");
			}
			jco3Structure = (Jco3Structure)this.getExportingParameters();
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("<EXPORTING>\n");
				biStringBuilder.append(jco3Structure.getStateXml(mode));
				biStringBuilder.append("</EXPORTING>\n");
			}
			jco3Structure = (Jco3Structure)this.getTablesParameters();
			if (jco3Structure.getFields().Length > 0)
			{
				biStringBuilder.append("<TABLES>\n");
				biStringBuilder.append(jco3Structure.getStateXml(mode));
				biStringBuilder.append("</TABLES>\n");
			}
			biStringBuilder.append("</").append(Jco3Function.ROOT_NODE_NAME).append(">");
			return biStringBuilder.resolveAndRelease();
		}
		
		#pragma warning disable 109
		[LineNumberTable(247)]
		public override void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			// Streaming output is not offered: this overload always throws BIBaseRuntimeException
			// with "Not Supported.", so callers must use the string-returning getStateXml.
			dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Not Supported."));
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		[LineNumberTable(252)]
		public override dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
		{
			// DOM reader output is also not offered and always throws the same exception.
			dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Not Supported."));
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		public override bool supportsSetState()
		{
			// Reports that state can be restored through the setStateByXml overloads.
			return true;
		}
		#pragma warning restore 109
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 148, 98, 108, 103, 101, 141, 127, 16, 127, 17, 166, 140, 133, 172, 103 })]
		public override void setStateByXml(string xml)
		{
			// The prefix is 30 characters long. Adding 30 points encodingStart at the first character of the
			// encoding name. For example, for the prefix followed by ISO-8859-1 and a closing
			// quote, the slice from encodingStart to the next quote is ISO-8859-1, and it is replaced with
			// utf-8. The text is then encoded as UTF-8 to match the declaration.
			int encodingStart = java.lang.String.instancehelper_indexOf(xml, "<?xml version=\"1.0\" encoding=\"");
			java.io.InputStream inputStream;
			// When the declaration is found, its encoding name is replaced by utf-8, so the
			// declared encoding and the actual bytes agree for the parser.
			if (encodingStart >= 0)
			{
				encodingStart += 30;
				int size = java.lang.String.instancehelper_indexOf(xml, "\"", encodingStart);
				try
				{
					xml = new java.lang.StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_substring(xml, 0, encodingStart))).append("utf-8").append(java.lang.String.instancehelper_substring(xml, size)).ToString();
					inputStream = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml, "utf-8"));
				}
				catch (java.io.UnsupportedEncodingException)
				{
					// If UTF-8 is refused, the text with the rewritten declaration is encoded in
					// the platform default charset instead.
					inputStream = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml));
				}
			}
			else
			{
				// Without that exact prefix, the declaration is left as is and the text is encoded
				// in the platform default charset.
				inputStream = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml));
			}
			// Both paths converge on the stream overload, which builds the DOM reader.
			this.setStateByXml(inputStream);
		}
		
		#pragma warning disable 109
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 208, 145, 111, 145, 143 })]
		public override IRfcTable getImportTableParameter(string rfcTableName)
		{
			// Importing is searched before tables, so a name found in both resolves to the
			// importing table; a name found in neither gives null.
			if (this.getImportingParameters().hasField(rfcTableName))
			{
				return this.getImportingParameters().getTable(rfcTableName);
			}
			if (this.getTablesParameters().hasField(rfcTableName))
			{
				return this.getTablesParameters().getTable(rfcTableName);
			}
			return null;
		}
		#pragma warning restore 109
		
		#pragma warning disable 109
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 220, 145, 111, 145, 143 })]
		public override IRfcTable getExportTableParameter(string rfcTableName)
		{
			// Exporting is searched before tables, so a name found in both resolves to the
			// exporting table; a name found in neither gives null.
			if (this.getExportingParameters().hasField(rfcTableName))
			{
				return this.getExportingParameters().getTable(rfcTableName);
			}
			if (this.getTablesParameters().hasField(rfcTableName))
			{
				return this.getTablesParameters().getTable(rfcTableName);
			}
			return null;
		}
		#pragma warning restore 109
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 232, 113, 109, 118, 173 })]
		public override void setImportTableParameter(string rfcTableName, IRfcTable rfcTable)
		{
			// The getter check throws when no importing structure is cached, so importing is
			// non-null when it is written directly; a name found in neither structure is ignored.
			if (this.getImportingParameters().hasField(rfcTableName))
			{
				this.importing.@set(rfcTableName, rfcTable);
			}
			else if (this.getTablesParameters().hasField(rfcTableName))
			{
				this.tables.@set(rfcTableName, rfcTable);
			}
		}
	}
}
