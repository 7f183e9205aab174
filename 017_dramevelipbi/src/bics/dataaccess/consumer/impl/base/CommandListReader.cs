/*
 * Client-side implementation of the Command List document.
 */

using System;
using System.IO;
using System.Runtime.CompilerServices;

using java;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.util.builder;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.command;
using java.io;
using dramevel.ip.bi.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
    /// <summary>Client-side implementation of the Command List document as well as a facility to read the values
    /// stored in serialized object file.</summary>
    public class CommandListReader : java.lang.Object
    {
        /// <summary>
        /// This is the number of trace steps consumed so far. It selects the numbered start and end
        /// markers of the next step.
        /// </summary>
        private int size;
        /// <summary>
        /// This is set once hasNext() has consumed the start marker. It keeps repeated hasNext()
        /// calls from skipping over a step.
        /// </summary>
        private bool nextWasEvaluated;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private BufferedReader reader;

        /// <summary>Checks whether the next parameter list is available.</summary>
        /// <returns>true if the next parameter list is available</returns>
        /// <exception cref="T:java.io.IOException"/>
        [Throws(new string[] 
{
    "java.io.IOException"
}
)]
        [LineNumberTable(new byte[] {
            21, 107, 194, 191, 6, 101, 113, 103, 226, 61, 239, 70
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasNext()
        {
            if (this.nextWasEvaluated)
                return true;
            // Steps must appear in strict numeric order starting at 0. Lines before the expected
            // start marker, including steps with other numbers, are skipped.
            string str1 = StringUtils.concatenate("<", CommandListWriter.TRACE_STEP_MARKER, "_", java.lang.Integer.ToString(this.size), ">");
            string str2;
            while ((str2 = this.reader.readLine()) != null)
            {
                // Surrounding whitespace is ignored, so indented markers still match.
                if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(str2), (object)str1))
                {
                    this.nextWasEvaluated = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>This constructor creates a Command List reader; the passed-in object factory is not used.</summary>
        /// <param name="reader">the input reader for serialized command list documents</param><param name="objectFactory">not used</param>
        /// <exception cref="T:java.io.IOException"/>
        [Obsolete]
        [LineNumberTable(new byte[] {
            159, 181, 232, 49, 135, 231, 79, 172, 108
        })]
        [Throws(new string[] 
{
    "java.io.IOException"
}
)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandListReader(Reader reader, IObjectFactory objectFactory)
        {
            this.size = 0;
            this.nextWasEvaluated = false;
            this.reader = new BufferedReader(reader);
            // The first line of the document is read and discarded before any step marker is
            // searched for.
            this.reader.readLine();
        }

        /// <summary>This constructor creates a Command List reader for serialized command list documents.</summary>
        /// <param name="reader">the input reader for serialized command list documents</param>
        /// <exception cref="T:java.io.IOException"/>
        [LineNumberTable(new byte[] {
            5, 232, 33, 135, 231, 95, 172, 108
        })]
        [Throws(new string[] 
{
    "java.io.IOException"
}
)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandListReader(Reader reader)
        {
            this.size = 0;
            this.nextWasEvaluated = false;
            this.reader = new BufferedReader(reader);
            this.reader.readLine();
        }

        /// <summary>This method acquires and returns the next parameter list.</summary>
        /// <returns>the next parameter list or null if none left</returns>
        /// <exception cref="T:java.io.IOException"/>
        [Throws(new string[] 
{
    "java.io.IOException"
}
)]
        [LineNumberTable(new byte[] {
            46, 107, 194, 146, 159, 6, 133, 113, 165, 242, 58, 239, 74, 103, 174, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList next()
        {
            if (!this.hasNext())
                return (ICommandParameterList)null;
            // The builder is taken from a shared pool. resolveAndRelease() below returns it to the
            // pool, so each path must reach that call.
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CommandListReader).TypeHandle), 10);
            string str1 = StringUtils.concatenate("</", CommandListWriter.TRACE_STEP_MARKER, "_", java.lang.Integer.ToString(this.size), ">");
            string str2;
            while ((str2 = this.reader.readLine()) != null)
            {
                // The body is every line up to the matching end marker. If the input ends first,
                // whatever was read so far is parsed as the step.
                if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(str2), (object)str1))
                    break;
                else
                    nextAvailable.append(str2).append("\n");
            }
            // The flag is reset and the step number advanced, so the next hasNext() searches for
            // the following start marker.
            this.nextWasEvaluated = false;
            ++this.size;
            IParameterList parameterList = ParameterConverter.createFromXmlString(nextAvailable.resolveAndRelease());
            Command.euu();
            Command command = new Command(parameterList);
            return (ICommandParameterList)command;
        }

        /// <summary>This method closes the associated reader. Subsequent calls to hasNext() and next() no longer
        /// return <cref see="true"/> or a valid command parameter list.</summary>
        /// <exception cref="T:java.io.IOException"/>
        [Throws(new string[] 
{
    "java.io.IOException"
}
)]
        [LineNumberTable(new byte[] { 79, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void close()
        {
            this.reader.close();
        }
    }
}
