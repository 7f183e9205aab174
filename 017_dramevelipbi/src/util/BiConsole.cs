/*
 * Provides a switchable diagnostic console whose nested out and err classes replace direct
 * printing. Every print first checks the shared working flag, then passes its value through
 * getThreadId, which may prefix elapsed time since class load and, in multithreading mode, wrap
 * the text in thread-id tags. out.printOut then writes the result either to Java standard output
 * or, when useFile is set, to a lazily opened log file. The static flags are shared process-wide:
 * setOn, setOff, setPlain and multithreadingOn change the output of every caller at once. The
 * internal static accessors give the nested classes access to that private state.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.io;
using java.lang;
using java.util;


//namespace: dramevel.ip.bi.util
namespace dramevel.ip.bi.util
{
	public class BiConsole : java.lang.Object
	{
	
		/// <summary>
		/// Line-break sequence searched for in multithreaded messages; assigned "\n" in the static
		/// constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.lang.CharSequence PID_BR;
	
		/// <summary>
		/// Milliseconds at class initialization. It is the base for all elapsed-time prefixes and
		/// part of the log file name.
		/// </summary>
		private static long start;
	
		/// <summary>
		/// Master switch: while false, every out and err print method writes nothing. It starts
		/// false.
		/// </summary>
		private static bool working;
	
		/// <summary>
		/// Starts true. While true, single-thread output gets no time prefix and setOn prints no
		/// header.
		/// </summary>
		private static bool plain;
	
		/// <summary>
		/// Only multithreadingOn sets this; it selects thread tagging in getThreadId and routes err
		/// output into out's sink.
		/// </summary>
		private static bool multithreading;
		/// <summary>
		/// Pieces of the multithreaded line format, for example &lt;PID:7| 00:00:05| text
		/// |PID:7&gt;.
		/// </summary>
		private const string PID_START = "<PID:";
		private const string PID_NULL = "| null |PID:";
		private const string PID_CLOSE = ">";
		private const string PID_MID = " |PID:";
		private const string PID_E = "| ";

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void touch()
		{
		}

 		[LineNumberTable(new byte[] { 160, 82, 100, 122, 137, 127, 6, 127, 13,
 					     158, 159, 20 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
 		public static string getElapsedTime(long start, long end)
 		{
 				// Whole seconds between the two millisecond values. Example: start 0, end 3725000
 				// gives 3725 s, split into 1 h, 2 min, 5 s, returned as "01:02:05". Hours do not
 				// wrap at 24, so 90000 s gives "25:00:00".
 				long elapsedSeconds = (end - start) / 1000L;
 				// Builds the pattern "%02d", which pads each component to two digits.
 				string format = java.lang.String.format("%%0%dd", new object[]{
 							    Integer.valueOf(2)
 							});
 				string seconds = java.lang.String.format(format, new object[]{
 							    Long.valueOf(elapsedSeconds % 60L)
 							});
 				string minutes = java.lang.String.format(format, new object[]{
 							    Long.valueOf(elapsedSeconds % 3600L / 60L)
 							});
 				string hours = java.lang.String.format(format, new object[]{
 							     Long.valueOf(elapsedSeconds / 
 									  3600L)
 							 });
 				return new StringBuilder(java.lang.String.valueOf((object)hours)).append(":").append(minutes).append(":").append(seconds).ToString();
 			}

 		[LineNumberTable(new byte[] { 119, 106, 106, 130, 112, 191, 4, 112, 144,
 					     102, 127, 17, 159, 160, 164 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
 		private static object getThreadId(object id)
 		{
 			string timeString;
 			// Single-thread path: no thread id is added.
 			if (!multithreading)
 						{
 							if (plain)
 							{
 								// The value is returned as is, not converted to a string.
 								return id;
 							}
 							timeString = getElapsedTime(start, java.lang.System2.currentTimeMillis());
 							// Result looks like "00:01:30| message".
 							return new StringBuilder(java.lang.String.valueOf((object)timeString)).append(PID_E).append(id).ToString();
 						}
 						string threadId = java.lang.String.valueOf(java.lang.Thread.currentThread().getId());
 						timeString = getElapsedTime(start, java.lang.System2.currentTimeMillis());
 						 if (id != null)
 						 {
 							 // Prefix such as "<PID:7| 00:00:05| " that opens the tagged line.
 							 string prefix = new StringBuilder(PID_START).append(threadId).append(PID_E).append(timeString).append(PID_E).ToString();
 							 StringBuilder result = new StringBuilder(java.lang.String.valueOf((object)prefix));
 							 java.lang.CharSequence target = PID_BR;
 							 java.lang.CharSequence replacement;
 							 replacement.__ref = new StringBuilder().append((object)PID_BR.__ref).append(prefix).ToString();
 							 // Embedded line breaks are rewritten so later lines also start with a
 							 // tag, and carriage returns are removed. A single-line message passes
 							 // through unchanged.
 							 string tagged = java.lang.String.instancehelper_replace(id.ToString(), target, replacement);
 							 target.__ref = "\r";
 							 replacement.__ref = "";
 							 tagged = java.lang.String.instancehelper_replace(tagged, target, replacement);
 							 target.__ref = "\n";
 							 replacement.__ref = "\n" + PID_START;
 							 tagged = java.lang.String.instancehelper_replace(tagged, target, replacement);
 							 return result.append(tagged).append(PID_MID).append(threadId).append(PID_CLOSE).ToString();
 						 }
 						// A null value still yields a tagged line: "<PID:7| null |PID:7>".
 						return new StringBuilder(PID_START).append(threadId).append(PID_NULL).append(threadId).append(PID_CLOSE).ToString();
 					}

 		[LineNumberTable(new byte[] { 108, 218, 138, 134 })]
 		static BiConsole()
 		{
 			object objj1 = 
 				(object)"\n";
 			java.lang.CharSequence cseq;
 			cseq.__ref = objj1;
 			PID_BR = cseq;
 			// Captured once at class load, so all elapsed times and the log file name share one
 			// origin.
 			start = java.lang.System2.currentTimeMillis();
 			working = false;
 			plain = true;
 		}

		public static void multithreadingOn()
		{
			multithreading = true;
		}

		public static void setOff()
		{
			working = false;
		}

		/// <summary>
		/// Sets working before printing the header, because println drops everything while working
		/// is false. When plain is false, the header itself also goes through formatThreadId and
		/// receives a prefix.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 106, 102, 106, 112, 159, 10 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setOn()
		{
 			working = true;
 			if (!plain)
 			{
 				string timeString = 
 				getElapsedTime(start, java.lang.System2.currentTimeMillis());
 				BiConsole.@out.println(new StringBuilder(java.lang.String.valueOf((object)
 					    timeString)).append(PID_E).append("<PID|TIME|STRING|PAR1|PAR2|PAR3|PAR4|PAR5|PAR6|PAR7|PAR8|PAR9|PAR10").ToString());
 			}
 		}

		public static bool isOn()
		{
			return working;
		}

		public static void setPlain(bool value)
		{
			// Copies the flag; it only affects later prints.
			int i;
			if (value)
				i = 1;

			else
				i = 0;
			plain = i != 0;
		}

		[LineNumberTable(6)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiConsole(): base()
		{
		}

		/// <summary>
		/// The accessors below let the nested out and err classes read the private static state and
		/// call getThreadId.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool isWorking()
		{
			return working;
		}

		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(168)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object formatThreadId(object value)
		{
			return getThreadId(value);
		}

		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static long getStart()
		{
			return start;
		}

		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool isMultithreading()
		{
			return multithreading;
		}

		private static object getThreadId_M(object id)
		{
			return id;
		}

		[SourceFile("BiConsole.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class @out : java.lang.Object
		{

			/// <summary>
			/// Selects file output in printOut; the static constructor sets it to false, so output
			/// goes to standard output unless it is set elsewhere.
			/// </summary>
			internal static bool useFile;
			/// <summary>
			/// Log stream, created on first file write and published with volatile writes so other
			/// threads see it fully set up.
			/// </summary>
			internal static java.io.FileOutputStream outputStream;
			/// <summary>
			/// UTF-8 bytes of "\r\n" written after each file line; assigned before outputStream is
			/// published.
			/// </summary>
			internal static byte[] lineBreak;
			internal static java.io.StringWriter stringWriter;

			[LineNumberTable(new byte[] { 159, 158, 106, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(string stringToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					// Message is gated by working, then formatted with the current prefix rules.
					printOut(BiConsole.formatThreadId(stringToPrintOut));
				}
			}

			[LineNumberTable(new byte[] { 159, 152, 106, 138 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void println()
			{
				if (BiConsole.isWorking())
				{
					// The empty line bypasses formatThreadId, so it never carries a time or thread
					// tag.
					printOut("");
				}
			}

			[LineNumberTable(new byte[] { 159, 164, 106, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(object objectToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(objectToPrintOut));
				}
			}

			[LineNumberTable(new byte[] { 69, 107, 111, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void printStackTrace(java.lang.Exception throwable)
			{
				// Unlike the println methods, this does not check working. The tagged marker goes
				// through printOut, but the trace itself is written straight to standard output,
				// never to the log file.
				if (java.lang.Throwable.instancehelper_getStackTrace((System.Exception)throwable) != null)
				{
					printOut(BiConsole.formatThreadId("<exception>"));
					((java.lang.Throwable)throwable).printStackTrace(java.lang.System2.@out);
				}
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			[LineNumberTable(53)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void printOutInternal(object value)
			{
				// Lets err send already formatted text into out's sink.
				printOut(value);
			}

			[LineNumberTable(new byte[] { 4, 106, 107, 161, 136, 102, 113, 104, 102,
						  127, 5, 108, 116, 239, 58, 255,
						  160, 76, 74, 98, 107, 104, 101,
						  136, 114, 139, 127, 38, 102, 98,
						  139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void printOut(object a)
			{
                // With file output off, every value goes to Java standard output and no file is
                // created.
                if (!useFile)
                {
                    java.lang.System2.@out.println(a);
                    return;
                }
                // Double-checked creation: a lock-free volatile read first, then a re-read under a
                // lock on BiConsole's Class object, so racing threads open the file only once.
                java.io.FileOutputStream stream = System.Threading.Volatile.Read(ref outputStream);
                try
                {
                    if (stream == null)
                    {
                        lock (ikvm.runtime.Util.getClassFromTypeHandle(typeof(BiConsole).TypeHandle))
                        {
                            stream = System.Threading.Volatile.Read(ref outputStream);
                            if (stream == null)
                            {
                                // The name includes the start time, giving one log file per class
                                // load.
                                string name = new StringBuilder("d:\\output.run.").append(BiConsole.getStart()).append(
                                    ".log").ToString();
                                StringUtils.string2File(name, "");
                                // lineBreak is set before the stream is published, so any thread
                                // that sees the stream also finds lineBreak set.
                                lineBreak = java.lang.String.instancehelper_getBytes("\r\n", "UTF-8");
                                stream = new java.io.FileOutputStream(name);
                                System.Threading.Volatile.Write(ref outputStream, stream);
                            }
                        }
                    }
                    string line;
                    if (a is string)
                    {
                        line = (string)a;
                    }
                    else
                    {
                        line = a.ToString();
                    }
                    // Each value is written as UTF-8 plus CRLF and flushed immediately.
                    stream.write(java.lang.String.instancehelper_getBytes(line, "UTF-8"));
                    stream.write(lineBreak);
                    ((java.io.OutputStream)stream).flush();
                }
                catch (System.Exception ex)
                {
                    // Only failures that map to a Java Exception are absorbed; in that case the
                    // value falls back to standard output. Other exceptions are rethrown.
                    if (java.lang.Throwable.__map(ex, typeof(java.lang.Exception), true) == null)
                    {
                        throw;
                    }
                    java.lang.System2.@out.println(a);
                }
            }

 			static @out()
 			{
 				useFile = false;
 				System.Threading.Volatile.Write(ref outputStream, null);
 				lineBreak = (byte[])null;
 				stringWriter = (java.io.StringWriter)null;
 			}

			[LineNumberTable(8)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public @out(): base()
			{
			}

			[LineNumberTable(new byte[] { 159, 170, 106, 144 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(java.lang.Exception objectToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					// The exception is first turned into text by ExceptionUtils and then prefixed
					// like any other message.
					printOut(BiConsole.formatThreadId(ExceptionUtils.convertToString(objectToPrintOut)));
				}
			}

			[LineNumberTable(new byte[] { 159, 134, 131, 106, 144 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(bool booleanToPrintOut)
			{
				int i;
				if (booleanToPrintOut)
					i = 1;

				else
					i = 0;
				if (BiConsole.isWorking())
				{
					// The flag is boxed, so formatting sees an object whose text is true or false.
					printOut(BiConsole.formatThreadId(java.lang.Boolean.valueOf(i != 0)));
				}
			}

			[LineNumberTable(new byte[] { 159, 182, 106, 144 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(int intToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(java.lang.Integer.valueOf(intToPrintOut)));
				}
			}

			[LineNumberTable(new byte[] { 39, 106, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(string stringToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(stringToPrintOut));
				}
			}

			[LineNumberTable(new byte[] { 45, 106, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(object objectToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(objectToPrintOut));
				}
			}

			[LineNumberTable(new byte[] { 159, 117, 99, 106, 144 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(bool booleanToPrintOut)
			{
				int i;
				if (booleanToPrintOut)
					i = 1;

				else
					i = 0;
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(java.lang.Boolean.valueOf(i != 0)));
				}
			}

			[LineNumberTable( new byte[] { 57, 106, 144 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(int intToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					printOut(BiConsole.formatThreadId(java.lang.Integer.valueOf(intToPrintOut)));
				}
			}

			[LineNumberTable(new byte[] { 63, 106, 139 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(string[] stringsToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					// The array is passed as one object, not joined element by element.
					printOut(BiConsole.formatThreadId(stringsToPrintOut));
				}
			}
		}

		[SourceFile("BiConsole.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class err : java.lang.Object
		{

            [LineNumberTable(new byte[] { 78, 106, 106, 112, 101, 171 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    println(string stringToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					// Without multithreading, output goes to standard error. With it, output joins
					// out's sink, so all threads share one stream.
					if (!BiConsole.isMultithreading())
					{
						java.lang.System2.err.println(BiConsole.formatThreadId(
										       stringToPrintOut));
					}

					else
					{
						BiConsole.@out.printOutInternal(BiConsole.formatThreadId(
									   stringToPrintOut));
					}
				}
			}

            [LineNumberTable(new byte[] { 88, 106, 106, 112, 101, 171 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void    print(string stringToPrintOut)
			{
				if (BiConsole.isWorking())
				{
					if (!BiConsole.isMultithreading())
					{
						// Standard error gets no line break here. In multithreading mode, however,
						// printOut always ends the line.
						java.lang.System2.err.print(BiConsole.formatThreadId(
										    stringToPrintOut));
					}

					else
					{
						BiConsole.@out.printOutInternal(BiConsole.formatThreadId(
									   stringToPrintOut));
					}
				}
			}

			[LineNumberTable(126)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public err(): base()
			{
			}
		}


	}

} //namespace: dramevel.ip.bi.util
