/*
 * Turns a workbook object into XML text. It reads a deserialized page from the workbook's hidden
 * sheets through the upgrade service, serializes that page with XmlSerializer into a UTF-16 memory
 * stream, and reads the stream back as a string. A second method passes a compressed string to the
 * shared decompressor. Deriving from MarshalByRefObject lets callers use it across application
 * domain boundaries.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace dramevel.ip.bi.pioneer.conversion_utils {
	public class BEx35ConversionHelper : MarshalByRefObject {

		public const string AssemblyVersion = "3";
        public string GetBExXmlFrom3x(object iWorkbook)
        {
			string functionReturnValue;
			dramevel.bi.et.analyzer.api.BExDeSer_Page page = dramevel.bi.et.analyzer.addin.BExUpgradeService.GetDeserPageFromHiddenSheets(RuntimeHelpers.GetObjectValue(iWorkbook));
			MemoryStream stream = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
			try {
				XmlSerializer serializer = new XmlSerializer(page.GetType());
				serializer.Serialize(writer, page);
				// After serializing, the position sits at the end, so without rewinding ReadToEnd
				// would return nothing.
				stream.Seek(0L, SeekOrigin.Begin);
				string xml = new StreamReader(stream, Encoding.Unicode).ReadToEnd();
				writer.Close();
				functionReturnValue = xml;
			}
			catch (OutOfMemoryException ex) {
				ProjectData.SetProjectError(ex);
				functionReturnValue = null;
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

        public string DeCompress(string iString)
        {
            return dramevel.ip.bi.pioneer.common.utils.CoCompressorUtil.Decompress(iString);
        }
	}
}
