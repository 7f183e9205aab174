/*
 * Stores serialized application data as a custom property of a hidden worksheet in the workbook.
 * Write creates the sheet and the serializedData2 property when they are missing, and removes the
 * older serializedData property. Read tries serializedData2 first, then serializedData, then the
 * workbook's custom XML parts. Data found in those parts is moved into the hidden sheet through
 * Write and the parts are deleted, so later reads take the first path.
 */
using dramevel.ip.bi.pioneer.excel.xl;

using System;
using System.Text;

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.serializing;

namespace dramevel.ip.bi.pioneer.excel.serializing
{
    /// <inheritdoc />
    public class EaExcelHiddenSheetPersistence : ICrApplicationPersistenceStorage
    {
        private readonly IWorkbook _workbook;
        /// <summary>
        /// Checked on both write and read, so a stored value is only readable when the reading
        /// instance uses the same setting as the writing one.
        /// </summary>
        private readonly bool _isCompressed;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="workbook">A reference to the current excel workbook</param>
        public EaExcelHiddenSheetPersistence(IWorkbook workbook)
        {
            // A null workbook is rejected here with a plain Exception.
            _workbook = workbook ?? throw new Exception();
        }

        /// <summary>
        /// Writes to the hidden excel sheet
        /// </summary>
        /// <param name="data">The serialized xml to write</param>
        public void Write(string data)
        {
            var xlsSheet = _workbook.GetPioneerHiddenSheet() ?? _workbook.CreatePioneerHiddenSheet();

            var customProperty = xlsSheet.CustomProperties.GetItem("serializedData2");
            
            if (customProperty == null)
            {
                customProperty = xlsSheet.CustomProperties.Add("serializedData2", string.Empty);
            }

            if (_isCompressed)
            {
                customProperty.Value = CoCompressorUtil.Compress(data);
            }
            else
            {
                customProperty.Value = data;
            }

            // If the data exists in the old storing flow delete it
            xlsSheet.CustomProperties.GetItem("serializedData")?.Delete();
        }

        /// <summary>
        /// Reads from the hidden excel sheet
        /// </summary>
        /// <returns>Returns the serialized data previously saved by a context serializer</returns>
        public string Read()
        {
            var serializingData = ReadFromCustomProperty("serializedData2");

            if (serializingData != null)
                return serializingData;

            serializingData = ReadFromCustomProperty("serializedData");
            
            if (serializingData != null)
                return serializingData;

            // serializingData is null at this point, so a workbook without a custom XML parts
            // collection yields null, while an empty collection yields an empty string from
            // ReadFromCustomParts.
            if (_workbook.CustomXMLParts == null)
                return serializingData;

            return ReadFromCustomParts();
        }


        private string ReadFromCustomProperty(string propertyName)
        {
            if (_workbook == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            var serializedSheet = _workbook.GetPioneerHiddenSheet();

            // The hidden sheet may not exist yet; the null-conditional then yields null and the
            // method returns null.
            var customProperty = serializedSheet?.CustomProperties.GetItem(propertyName);

            if (customProperty == null)
            {
                return null;
            }

            if (_isCompressed)
            {
                return CoCompressorUtil.Decompress((string)customProperty.Value);
            }

            return (string)customProperty.Value;
        }

        private string ReadFromCustomParts()
        {
            var customParts = _workbook.CustomXMLParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/excel/application");

            if (customParts.Count == 0)
            {
                return string.Empty;
            }
            

            // Only the first matching part is read, and the collection index starts at 1. All
            // matching parts are deleted further down.
            string serializedRawData = customParts.GetItem(1).XML;

            try
            {
                int firstGt = serializedRawData.IndexOf(">");

                // Content that does not start with a child element right after the opening tag is
                // treated as compressed. Example: for <Application a='1'>XYZ</Application>,
                // firstGt is 18, the opening tag is 19 characters long, the closing tag starts at
                // 22, and the substring taken is the 3 characters XYZ.
                if (serializedRawData[firstGt + 1] != '<')
                {
                    string applicationTag = serializedRawData.Substring(0, firstGt+1);

                    int lastClosingApp = serializedRawData.IndexOf(@"</Application>");

                    // extract the compressed content between the application tags
                    string compressedXML = serializedRawData.Substring(firstGt + 1, lastClosingApp - applicationTag.Length);

                    // decompress
                    string XMLString = CoCompressorUtil.Decompress(compressedXML);

                    StringBuilder uncompressedRawData = new StringBuilder(serializedRawData.Length);

                    // compose the full XML file
                    uncompressedRawData.Append(applicationTag);
                    uncompressedRawData.Append(XMLString);
                    uncompressedRawData.Append(@"</Application>");
                    serializedRawData = uncompressedRawData.ToString();
                }

                // Stores the XML in the hidden sheet. A failure here or during decompression is
                // only logged, and the parts are still deleted below.
                Write(serializedRawData);
            }
            catch (Exception x)
            {
                CoLogger.Write(string.Format("Exception while writing to the hidden sheet: {0}", x), CoLogger.Severity.Error);
            }

            foreach (var item in customParts)
            {
                ((ICustomXMLPart)item).Delete();
            }

            // If an exception occurred before the rebuild finished, the raw part XML is returned
            // as it was read.
            return serializedRawData;
        }
    }
}
