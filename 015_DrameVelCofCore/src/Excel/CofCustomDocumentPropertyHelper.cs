/*
 * Stores string values as workbook document properties or worksheet custom properties. Long values
 * are split into chunks stored under the keys propertyKey, propertyKey.001, propertyKey.002 and so
 * on. The public Save, Read and Delete methods pick the book or sheet accessor and pass it as a
 * delegate to a shared loop that walks the suffixes. Saving reads each written chunk back. If the
 * host kept fewer characters than were written, that shorter length becomes the chunk size for all
 * later calls and the save starts over. Reading and deleting stop at the first suffix that yields
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Public members of this Helper class are guaranteed to be not changed across versions
    /// However this class itself is not guaranteed to be not changed anywhere!
    /// </summary>
    internal static partial class CofCustomDocumentPropertyHelper
    {
        /// <summary>
        /// Key in Exception.Data that carries the length the host actually kept. SaveProperty
        /// retries only exceptions that hold this key.
        /// </summary>
        private const string MaxChunkSizeExceptionData = "MaxChunkSize";

        /// <summary>
        /// Chunk length used by Chunks. Because it is static, it is shared by every book and sheet.
        /// Only the catch in SaveProperty changes it, and the lowered value stays for the rest of
        /// the process.
        /// </summary>
        private static int _maxPropertyLength = 255;

        /// <summary>
        /// Objects that are neither ICofWorkbook nor ICofWorksheet are ignored without error.
        /// </summary>
        public static void SaveProperty(string propertyKey, string propertyValue, object bookOrSheet)
        {
            // Example: with a size of 255, a 600-character value is written as 255, 255 and 90
            // characters. If the host keeps only 200 characters of the first chunk,
            // InternalSaveProperty throws with 200. The size then becomes 200 and the value is
            // rewritten as three chunks of 200 each.
            try
            {
                if (bookOrSheet is ICofWorkbook book)
                {
                    InternalSaveProperty(propertyKey, propertyValue, book.SaveWorkbookProperty);
                }
                else if (bookOrSheet is ICofWorksheet sheet)
                {
                    InternalSaveProperty(propertyKey, propertyValue, sheet.SaveSheetProperty);
                }
            }
            catch (ArgumentOutOfRangeException exc)
            {
                // Any other ArgumentOutOfRangeException is swallowed here, and the save ends
                // without an error reaching the caller.
                if (exc.Data.Contains(MaxChunkSizeExceptionData))
                {
                    _maxPropertyLength = (int)exc.Data[MaxChunkSizeExceptionData];
                    // The retry restarts from index 0, so chunks that were already written are
                    // written again at the new size.
                    SaveProperty(propertyKey, propertyValue, bookOrSheet);
                }
            }
        }

        /// <summary>
        /// Reads a value saved in chunks by SaveProperty; null for values of other types.
        /// </summary>
        public static string ReadProperty(object bookOrSheet, string propertyKey)
        {
            if (bookOrSheet is ICofWorkbook book)
            {
                // For a book or sheet the result is never null. When no chunk exists, the result
                // is an empty string.
                return InternalReadProperty(propertyKey, book.ReadWorkbookProperty);
            }
            if (bookOrSheet is ICofWorksheet sheet)
            {
                return InternalReadProperty(propertyKey, sheet.ReadSheetProperty);
            }
            return null;
        }

        /// <summary>
        /// Deletes all chunks of a value saved by SaveProperty; values of other types are ignored.
        /// </summary>
        public static void DeleteProperty(object bookOrSheet, string propertyKey)
        {
            if (bookOrSheet is ICofWorkbook book)
            {
                // Deletes chunks in suffix order until one key is missing, so a gap in the
                // numbering ends the delete there.
                InternalDeleteProperty(propertyKey, book.DeleteWorkbookProperty);
            }
            else if (bookOrSheet is ICofWorksheet sheet)
            {
                InternalDeleteProperty(propertyKey, sheet.DeleteSheetProperty);
            }
        }

        /// <summary>
        /// Looks only at the base key, not the chunk keys. The using blocks dispose the wrappers,
        /// which only drop their references.
        /// </summary>
        internal static bool ContainsProperty(this ICofWorksheet sheet, string propertyKey)
        {
            using (var properties = sheet.CustomProperties)
            using (var property = properties.GetItem(propertyKey))
            {
                return property != null;
            }
        }

        /// <summary>
        /// Same base-key check, made against the workbook's document properties.
        /// </summary>
        internal static bool ContainsProperty(this ICofWorkbook book, string propertyKey)
        {
            using (var properties = book.DocumentProperties)
            using (var property = properties.GetItem(propertyKey))
            {
                return property != null;
            }
        }

        #region Sheet

        /// <summary>
        /// Returns false for an absent key, which ends the loop in InternalDeleteProperty.
        /// </summary>
        private static bool DeleteSheetProperty(this ICofWorksheet sheet, string key)
        {
            using (var properties = sheet.CustomProperties)
            using (var property = properties.GetItem(key))
            {
                if (property == null)
                {
                    return false;
                }
                property.Delete();
                return true;
            }
        }

        #endregion Sheet

        #region Book

        private static bool DeleteWorkbookProperty(this ICofWorkbook book, string key)
        {
            using (var properties = book.DocumentProperties)
            using (var property = properties.GetItem(key))
            {
                if (property == null)
                {
                    return false;
                }
                property.Delete();
                return true;
            }
        }

        /// <summary>
        /// A value that is not a string reads as null, just like a missing key, and so ends the
        /// read loop.
        /// </summary>
        private static string ReadSheetProperty(this ICofWorksheet sheet, string key)
        {
            using (var properties = sheet.CustomProperties)
            using (var property = properties.GetItem(key))
            {
                return property?.Value as string;
            }
        }

        private static string ReadWorkbookProperty(this ICofWorkbook book, string key)
        {
            using (var properties = book.DocumentProperties)
            using (var property = properties.GetItem(key))
            {
                return property?.Value as string;
            }
        }

        //Internal

        private static string InternalReadProperty(string propertyKey, Func<string, string> readFunc)
        {
            // Probes propertyKey, then propertyKey.001 and so on, appending each chunk it finds.
            // The first null ends the loop, so a missing middle chunk truncates the value at that
            // point.
            var resultBuilder = new StringBuilder();

            string key;
            var i = 0;
            do
            {
                var keysuffix = GetPropertyKeySuffix(i);
                key = readFunc.Invoke(propertyKey + keysuffix);
                if (key != null)
                {
                    resultBuilder.Append(key);
                }

                i++;
            } while (key != null);

            return resultBuilder.ToString();
        }

        private static void InternalDeleteProperty(string key, Func<string, bool> removeFunc)
        {
            // The loop calls removeFunc at least once, for the base key, whatever this initial
            // value is.
            var removed = true;

            var i = 0;
            do
            {
                var keysuffix = GetPropertyKeySuffix(i);
                removed = removeFunc.Invoke(key + keysuffix);
                i++;
            } while (removed);
        }

        /// <summary>
        /// Returns the value as the host stored it, so InternalSaveProperty can compare its length
        /// with what was written.
        /// </summary>
        private static object SaveWorkbookProperty(this ICofWorkbook book, string key, string value)
        {
            using (var properties = book.DocumentProperties)
            using (var property = properties.Add(key, value))
            {
                return property.Value;
            }
        }

        private static object SaveSheetProperty(this ICofWorksheet sheet, string key, string value)
        {
            using (var properties = sheet.CustomProperties)
            using (var property = properties.Add(key, value))
            {
                return property.Value;
            }
        }

        private static void InternalSaveProperty(string propertyKey, string propertyValue, Func<string, string, object> writeFunc)
        {
            // An empty value yields no chunks, so nothing is written.
            var chunks = Chunks(propertyValue);

            var i = 0;
            foreach (var valuepart in chunks)
            {
                var keysuffix = GetPropertyKeySuffix(i);
                // A null or non-string read-back counts as success, and only a shorter string
                // triggers the retry.
                var success = writeFunc.Invoke(propertyKey + keysuffix, valuepart) as string;
                if ((success != null) && (success.Length < valuepart.Length))
                {
                    // Thrown with the kept length so that SaveProperty can lower the chunk size
                    // and repeat the save.
                    throw new ArgumentOutOfRangeException { Data = { { MaxChunkSizeExceptionData, success.Length } } };
                }

                i++;
            }
        }

        /// <summary>
        /// Index 0 gives the bare key, so a one-chunk value is stored under propertyKey itself.
        /// Index 7 gives ".007" and index 1234 gives ".1234", because D3 pads to at least three
        /// digits.
        /// </summary>
        private static string GetPropertyKeySuffix(int index)
        {
            if (index == 0)
            {
                return string.Empty;
            }

            return $".{index:D3}";
        }

        private static IEnumerable<string> Chunks(string value)
        {
            // Every chunk is _maxPropertyLength long except the last, which holds the remainder.
            // The sequence is produced lazily while InternalSaveProperty iterates it.
            for (var position = 0; position < value.Length; position += _maxPropertyLength)
            {
                var chunkLength = Math.Min(_maxPropertyLength, value.Length - position);
                yield return value.Substring(position, chunkLength);
            }
        }

        #endregion Book
    }
}
