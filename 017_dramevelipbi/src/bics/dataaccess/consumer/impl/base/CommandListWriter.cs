/*
 * Writes a list of command parameter lists as one XML-like document. The constructor writes the
 * opening root tag, each add call appends one numbered step element holding the converted command,
 * and close writes the closing root tag, flushes and closes the writer. Calls must come in the
 * order constructor, any number of add calls, then close, because add writes straight to the
 * wrapped writer.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory;
using java;
using java.io;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {
    /// <summary>
    /// Counts the steps written so far in size, and uses it as the index in each step's tag name.
    /// </summary>
    public class CommandListWriter : java.lang.Object {
        internal static string TRACE_STEP_MARKER;
        internal static string TRACE_MARKER;
        [LineNumberTable(new byte[] {
            159, 176, 232, 54, 231, 76, 108, 127,
            15, 107
        }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "java.io.IOException"
        })]
        public CommandListWriter(Writer writer) {
            // The BufferedWriter supplies newLine for the line breaks. The root tag is written at
            // once, so a list with no commands still gives a root element once close runs.
            this.writer = new BufferedWriter(writer);
            this.writer.write(new StringBuilder().append("<").append(TRACE_MARKER).append(">").ToString());
            this.writer.newLine();
        }

        /// <summary>
        /// Delegates to the one-argument constructor and does not store the objectFactory argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            2, 103
        }), Obsolete, Throws(new string[] {
            "java.io.IOException"
        })]
        public CommandListWriter(Writer writer, IObjectFactory objectFactory) : this(writer) {
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            13, 107, 127, 36, 107, 121, 127, 36,
            171, 110
        }), Throws(new string[] {
            "java.io.IOException"
        })]
        public virtual void add(ICommandParameterList command) {
            writer.newLine();
            // Step tags carry a zero-based running index, so the first command sits in
            // bicsTraceStep_0 and the second in bicsTraceStep_1.
            writer.write(new StringBuilder().append("<").append(TRACE_STEP_MARKER).append("_").append(size).append(">").ToString());
            writer.newLine();
            // The command is converted with the shared factory from
            // ObjectFactoryService.getInstance(), not with any factory passed to a constructor.
            writer.write(ParameterConverter.convertToXmlString(ObjectFactoryService.getInstance(), command, false, true, false));
            writer.write(new StringBuilder().append("</").append(TRACE_STEP_MARKER).append("_").append(size).append(">").ToString());
            writer.newLine();
            // size is raised only after every write for this step has returned, so an IOException
            // part-way leaves the index unchanged.
            size++;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            31, 107, 191, 15, 107, 107
        }), Throws(new string[] {
            "java.io.IOException"
        })]
        public virtual void close() {
            writer.newLine();
            writer.write(new StringBuilder().append("</").append(TRACE_MARKER).append(">").ToString());
            writer.flush();
            // Closing the BufferedWriter also closes the Writer given to the constructor.
            writer.close();
        }

        static CommandListWriter() {
            TRACE_MARKER = "bicsTrace";
            TRACE_STEP_MARKER = "bicsTraceStep";
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private BufferedWriter writer;
        private int size;
    }
}
