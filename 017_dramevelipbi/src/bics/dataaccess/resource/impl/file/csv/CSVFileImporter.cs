/*
 * Reads delimited text line by line from a BufferedReader and splits each line on a chosen
 * separator, trimming values if asked. The last raw line read is kept so exists can search it. One
 * read method also maps each cell to an integer id through a string list and lookup map supplied
 * by the caller. I/O errors while reading surface as BicsResourceFileRuntimeException, and close
 * releases the reader.
 */
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
    public class CSVFileImporter : java.lang.Object
    {
        /// <summary>
        /// Passed to the CSV splitter to decide whether cell values are trimmed.
        /// </summary>
        private bool doTrimValue;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private char separator;

        private BufferedReader csvBufferedReader;

        /// <summary>
        /// The raw line from the most recent read, or null at end of input or after a failed read;
        /// exists searches it.
        /// </summary>
        private string currentData;

        /// <summary>
        /// Cells of the last line read through the parameterless readLineSplitted; the id-mapping
        /// overload leaves this field untouched.
        /// </summary>
        private string[] currentSplittedData;

        [LineNumberTable(new byte[] {
            159, 136, 102, 8, 167, 135, 103, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CSVFileImporter(BufferedReader data, char separator, bool doTrimValue)
        {
            int separatorCode = separator;
            int trim = doTrimValue ? 1 : 0;
            this.doTrimValue = true;
            this.separator = (char)separatorCode;
            csvBufferedReader = data;
            // The field ends up holding the caller's trim choice.
            this.doTrimValue = trim != 0;
        }

        [LineNumberTable(new byte[] {
            159, 134, 70, 232, 55, 231, 74, 103,
            108, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CSVFileImporter(CSVFileImporter fileImporter, char separator, bool doTrimValue)
        {
            int separatorCode = separator;
            int trim = doTrimValue ? 1 : 0;
            this.doTrimValue = true;
            this.separator = (char)separatorCode;
            // Shares the other importer's reader, so both consume the same stream and a line read
            // by one is not returned by the other.
            csvBufferedReader = fileImporter.csvBufferedReader;
            this.doTrimValue = trim != 0;
        }

        [LineNumberTable(new byte[] {
            40, 125, 162
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool exists(string searchedString)
        {
            // A plain substring test on the whole raw line, separators included, so a search text
            // containing the separator can match across two cells. Returns false before any read
            // and at end of input.
            if (currentData != null && java.lang.String.instancehelper_indexOf(currentData, searchedString) != -1)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            1, 135, 134, 115, 104, 103, 46, 169,
            130
        })]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;)[Ljava/lang/Integer;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual Integer[] readLineSplitted(List strings, Map ids)
        {
            // Returns null at end of input. Each cell becomes the id assigned by addElement, so a
            // value repeated across lines keeps one id as long as the same list and map are
            // passed.
            string line = readLine();
            if (line != null)
            {
                string[] array = StringUtils.splitCsv(line, separator, doTrimValue);
                Integer[] array2 = new Integer[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    // Example: with an empty list and map, the line a;b;a yields ids 0, 1, 0, and
                    // the list then holds a and b.
                    array2[i] = addElement(strings, ids, array[i]);
                }
                return array2;
            }
            return null;
        }

        [LineNumberTable(new byte[] {
            27, 135, 102, 103, 133, 184
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string[] readLineSplitted()
        {
            string line = readLine();
            if (line == null)
            {
                currentSplittedData = null;
            }
            else
            {
                currentSplittedData = StringUtils.splitCsv(line, separator, doTrimValue);
            }
            return currentSplittedData;
        }

        [LineNumberTable(new byte[] {
            51, 139, 127, 11, 166, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void close()
        {
            if (csvBufferedReader != null)
            {
                try
                {
                    // An IOException on close is ignored, and the field is still cleared below, so
                    // a second close does nothing.
                    csvBufferedReader.close();
                }
                catch (IOException)
                {
                }
                csvBufferedReader = null;
            }
        }

        [LineNumberTable(new byte[] { 159, 182, 145, 127, 24, 97, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string readLine()
        {
            try
            {
                currentData = csvBufferedReader.readLine();
                return currentData;
            }
            catch (IOException ex)
            {
                // Cleared so that exists cannot match text from an earlier line after a failed
                // read.
                currentData = null;
                throw Throwable.__unmap(new BicsResourceFileRuntimeException(ex));
            }
        }

        [LineNumberTable(new byte[] {
            16, 108, 141, 103, 104, 110
        })]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;Ljava/lang/String;)Ljava/lang/Integer;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Integer addElement(List strings, Map ids, string idToAdd)
        {
            // Ids are list positions. A new value gets the current list size and is then appended,
            // so strings.get(id) gives the value back. Callers must keep the list and the map in
            // step for this to hold.
            if (ids.containsKey(idToAdd))
            {
                return (Integer)ids.get(idToAdd);
            }
            int id = strings.size();
            strings.add(idToAdd);
            ids.put(idToAdd, Integer.valueOf(id));
            return Integer.valueOf(id);
        }
    }
}
