/*
 * Keeps string key/value pairs in a Hashtable, with an optional chain of default tables that
 * lookups fall back to. Both load overloads read the whole input into one string and pass it to
 * loadText, which parses one entry per line and stores it through setProperty. store writes an
 * optional header, a timestamp and key=value lines that loadText can read back. storeToXML builds
 * a DOM document of entry elements and serializes it with a Transformer. Listing, storing and XML
 * output walk only this table's own keys, while list and storeToXML resolve values through
 * getProperty.
 */
using System;
using System.Text;

using java.io;
using java.lang;
using javax.xml.parsers;
using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;
using org.w3c.dom;

namespace java.util
{
	[IKVM.Attributes.Signature("Ljava/util/Hashtable<Ljava/lang/Object;Ljava/lang/Object;>;")]
	public class Properties : Hashtable
	{
		/// <summary>
		/// Fallback table that getProperty searches when this one has no string value. It may be
		/// null, and it may have its own defaults, which forms a chain.
		/// </summary>
		protected internal Properties defaults;

		public Properties ()
			: this(null)
		{
		}

		public Properties (Properties defaults)
		{
			this.defaults = defaults;
		}

		public virtual string getProperty (string key)
		{
			object obj = this.get(key);
			// A value that is not a string counts as missing, so the lookup falls through to the
			// defaults.
			string val = (obj is string) ? (string)obj : null;
			if (val == null && defaults != null)
			{
				// This call recurses, so the search goes down the whole defaults chain until it
				// finds a string or the chain ends.
				val = defaults.getProperty(key);
			}
			return (val);
		}

		public virtual string getProperty (string key, string defaultValue)
		{
			string val = getProperty(key);
			if (val == null)
			{
				val = defaultValue;
			}
			return (val);
		}

		public virtual void list (PrintStream outStream)
		{
			if (outStream == null)
			{
				throw new NullPointerException("The specified PrintStream is null.");
			}
			outStream.println("-- listing properties --");
			// Only this table's own keys are listed, but each value goes through getProperty. The
			// cast assumes every key is a string.
			Enumeration e = keys();
			while (e.hasMoreElements())
			{
				string key = (string)e.nextElement();
				outStream.println(key + "=" + getProperty(key));
			}
		}

		public virtual void list (PrintWriter outWriter)
		{
			if (outWriter == null)
			{
				throw new NullPointerException("The specified PrintWriter is null.");
			}
			outWriter.println("-- listing properties --");
			Enumeration e = keys();
			while (e.hasMoreElements())
			{
				string key = (string)e.nextElement();
				outWriter.println(key + "=" + getProperty(key));
			}
		}

		public virtual void load (InputStream inStream)
		{
			if (inStream == null)
			{
				throw new NullPointerException("The specified InputStream is null.");
			}
			int nextByte = 0;
			byte[] bytes = new byte[1024];
			System.Text.StringBuilder all = new System.Text.StringBuilder();
			do
			{
				// read returns the number of bytes it filled, or -1 at end of stream, which ends
				// the loop.
				nextByte = inStream.read(bytes);
				if (nextByte > -1)
				{
					// Each byte becomes the char with the same code (0 to 255), so the stream is
					// read as ISO 8859-1 text.
					for (int ndx = 0; ndx < nextByte; ndx++)
						all.Append((char)bytes[ndx]);
				}
			}
			while (nextByte > -1);
			loadText(all.ToString());
		}

		/// <summary>
		/// Reads the properties from a character stream, in the same line format as load(InputStream).
		/// </summary>
		public virtual void load(java.io.Reader reader)
		{
			if (reader == null)
			{
				throw new NullPointerException("The specified Reader is null.");
			}
			char[] chars = new char[1024];
			System.Text.StringBuilder all = new System.Text.StringBuilder();
			int count;
			// Only the count chars actually read are appended. A return of -1 marks end of input.
			while ((count = reader.read(chars)) > -1)
			{
				all.Append(chars, 0, count);
			}
			loadText(all.ToString());
		}

		private void loadText(string all)
		{
			// Splitting on both CR and LF leaves an empty piece between the two chars of a CRLF
			// pair. Those pieces trim to empty and are skipped below, as blank lines are.
			foreach (string line in all.Split(new char[] {'\r', '\n'}))
			{
				string trimmedLine = line.Trim();
				string key, value;
				// Lines whose first non-blank char is '!' or '#' are comments.
				if (trimmedLine.Length > 0 && trimmedLine[0] != '!' && trimmedLine[0] != '#')
				{
					int eqTest = trimmedLine.IndexOf("=");
					int colonTest = trimmedLine.IndexOf(":");
					int spaceTest = trimmedLine.IndexOf(" ");
					// start ends at the earliest '=', ':' or space after the first char, or at the
					// line end when there is none. A separator at index 0 is ignored.
					int start = trimmedLine.Length;
					if (eqTest > 0 && eqTest < start)
						start = eqTest;
					if (colonTest > 0 && colonTest < start)
						start = colonTest;
					if (spaceTest > 0 && spaceTest < start)
						start = spaceTest;
					key = trimmedLine.Substring(0, start).Trim();
					// With no separator the whole line becomes the key and the value stays empty.
					value = "";
					if (start < trimmedLine.Length)
					{
						// For "a = b", the space at 1 comes before '=' at 2, so the key is "a" and
						// the rest trims to "= b". The leading '=' is then dropped, which leaves
						// "b".
						value = trimmedLine.Substring(start + 1).Trim();
						if (value.StartsWith("=") || value.StartsWith(":"))
							value = value.Substring(1).Trim();
					}

					// A repeated key overwrites the earlier value, so the last line for a key
					// wins.
					setProperty(key, value);
				}
			}
		}

		public virtual Enumeration propertyNames ()
		{
			// Collecting the names into a fresh Hashtable turns a name found both here and in the
			// defaults into one entry. The stored values are placeholders.
			Hashtable hashtable = new Hashtable();
			if (defaults != null)
			{
				// Only the immediate defaults' own keys are taken. Deeper tables in the chain are
				// not walked here.
				Enumeration e = defaults.keys();
				while (e.hasMoreElements())
				hashtable.put((string)e.nextElement(), "");
			}
			for (Enumeration Enumeration = keys(); Enumeration.hasMoreElements() ; )
				hashtable.put((string)Enumeration.nextElement(), "");
			return hashtable.keys();
		}

		[Obsolete("This method does not throw an IOException if an I/O error occurs while saving the property list. As of the Java 2 platform v1.2, the preferred way to save a properties list is via the store(OutputStream out, String header) method.")]
		public virtual void save (OutputStream @out, string comments)
		{
			try
			{
				store(@out, comments);
			}
			catch (IOException)
			{
			}
		}

		public virtual object setProperty (string key, string value)
		{
			// Returns the key's previous value, or null when there was none. The cast throws if
			// the old value was not a string.
			return ((string)put(key, value));
		}

		public virtual void store (OutputStream @out, string header)
		{
			if (@out == null)
			{
				throw new NullPointerException("The specified OutputStream is null.");
			}
			// Characters are encoded as ISO 8859-1 before they reach the stream.
			BufferedWriter stringWriter = new BufferedWriter(new OutputStreamWriter(@out, "8859_1"));
			store(stringWriter, header);
		}

		/// <summary>
		/// Writes the properties to a character stream, in the line format load reads.
		/// </summary>
		public virtual void store(java.io.Writer writer, string header)
		{
			if (writer == null)
			{
				throw new NullPointerException("The specified Writer is null.");
			}
			// An existing BufferedWriter is reused, so no second buffer wraps it. The flush at the
			// end pushes the text through to the caller's writer.
			BufferedWriter stringWriter = writer as BufferedWriter ?? new BufferedWriter(writer);
			if (header != null)
			{
				stringWriter.write("#" + header);
				stringWriter.newLine();
			}
			// The timestamp line starts with '#', so load treats it as a comment.
			stringWriter.write("#" + DateTime.Now.ToString());
			stringWriter.newLine();
			Enumeration e = keys();
			while (e.hasMoreElements())
			{
				string key = (string)e.nextElement();
				// This uses raw get, not getProperty, so only this table's entries are written and
				// defaults are left out.
				string value = (string)get(key);
				stringWriter.write(key + "=" + value);
				stringWriter.newLine();
			}
			stringWriter.flush();
		}

		public void loadFromXML(InputStream iin)
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		[IKVM.Attributes.NameSig("storeToXML", "(Ljava.io.OutputStream;Ljava.lang.String;)V")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
		public void storeToXML(OutputStream os, string comment)
		{
			storeToXML(os, comment, "UTF-8");
		}

		public void storeToXML(OutputStream os, string comment, string encoding)
		{
			org.w3c.dom.Document doc = DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument();

			Element root = (Element) doc.appendChild(doc.createElement("properties"));
			// The comment element is written only when comment differs from the empty string.
			if ( comment != "" ) {
				((Element) root.appendChild(doc.createElement("comment"))).appendChild(doc.createTextNode(comment));
			} //if ( comment != "" )

			Iterator keyIter = keySet().iterator();
			while ( keyIter.hasNext() ) {
				string key = (string)keyIter.next();
				Element entryElement = (Element) root.appendChild(doc.createElement("entry"));
				entryElement.setAttribute("key", key);
				// Each entry's text comes from getProperty, with the key stored in the key
				// attribute.
				entryElement.appendChild(doc.createTextNode(getProperty(key)));
			}

			Transformer xformer = TransformerFactory.newInstance().newTransformer();

			// The output carries the properties DOCTYPE, indentation and the requested encoding.
			// The two-argument overload passes UTF-8.
			xformer.setOutputProperty("doctype-string", "<!DOCTYPE properties SYSTEM \"http://java.sun.com/dtd/properties.dtd\">");
			xformer.setOutputProperty("indent", "yes");
			xformer.setOutputProperty("method", "xml");
			xformer.setOutputProperty("encoding", encoding);
			DOMSource source = new DOMSource((Node)doc);
			StreamResult result = new StreamResult(os);
			xformer.transform(source, result);
		}
	}
}
