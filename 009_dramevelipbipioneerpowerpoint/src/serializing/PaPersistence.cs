using System;
using System.Text;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.powerpoint.ppt;



namespace dramevel.ip.bi.pioneer.powerpoint.serializing
{
	/// <summary>
	/// Possibility to read/write the Application-Template data out of and into the PowerPoint file.
	/// </summary>
	public class PaPersistence : ICrApplicationPersistenceStorage
	{
		/// <summary>
		/// The PPT presentation the template data will be read out, or written into.
		/// </summary>
		private readonly IPaPptPresentation _presentation;
		
		/// <summary>
		/// CustomXML tag for application end.
		/// </summary>
		private const string APPLICATION_END_TAG = "</Application>";
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iPresentation">The PPT presentation object</param>
		public PaPersistence(IPaPptPresentation iPresentation)
		{
			_presentation = iPresentation;
		}

		/// <summary>
		/// Reads the application 
		/// </summary>
		public string Read()
		{
			string serializedTemplate = string.Empty;
			try
			{
				// Any failure reaching the custom XML parts is treated as an empty template.
				if (null == _presentation.CustomXmlParts)
					return string.Empty;
			}
			catch (Exception E)
			{
				return string.Empty;
			}
			
			//The template is encoded with the application namespace

			IPaCustomXmlParts xmlParts = _presentation.CustomXmlParts.SelectByNamespace("http://www.sap.com/cof/ao/powerpoint/application");
			
			
			if (null != xmlParts && xmlParts.Count > 0)
				serializedTemplate = xmlParts[0].Xml;
			else //if it doesn't exist
			{
				//check with BICS Namespace
				xmlParts = _presentation.CustomXmlParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/powerpoint/application");
				
				if (xmlParts == null)
					return string.Empty;
				
				if (xmlParts.Count < 1)
					return string.Empty;
				
				// More than one part under the older namespace is rejected rather than picking
				// one.
				if (xmlParts.Count > 1)
					throw new CoException(111003);
				
				serializedTemplate = xmlParts[0].Xml;
				
				// Only parts found under the older namespace are checked for compression; the
				// current namespace is returned as stored.
				if(IsCustomXMLCompressed(serializedTemplate))
				{
					int indexOfStart = serializedTemplate.IndexOf(">");
					string applicationStartTag = serializedTemplate.Substring(0,indexOfStart+1);
					int indexOfEnd = serializedTemplate.IndexOf(APPLICATION_END_TAG);
					StringBuilder decompressedAppPart = new StringBuilder(serializedTemplate.Length);
					decompressedAppPart.Append(applicationStartTag);
					// Length runs from just after the start tag to the end tag, e.g. start tag 13
					// chars and end tag at index 50 gives Substring(13, 37).
					string compressedPart = serializedTemplate.Substring(indexOfStart+1,indexOfEnd - applicationStartTag.Length);

					//decompress
					decompressedAppPart.Append(CoCompressorUtil.Decompress(compressedPart));

					decompressedAppPart.Append(APPLICATION_END_TAG);
					
					serializedTemplate = decompressedAppPart.ToString();
				}
			}
			return serializedTemplate;
		}
		
		
		private bool IsCustomXMLCompressed(string iCustomXML)
		{
			int indexOfStart = iCustomXML.IndexOf(">");
			
			// Content is taken as compressed when the first character after the opening tag is not
			// '<'; an opening tag ending the string would index past the end.
			if (iCustomXML[indexOfStart+1] == '<')
				return false;
			
			return true;
		}
		/// <summary>
		/// Write out applicationTemplateData as CustomXml
		/// </summary>
		/// <param name="iXmlString">The Application, serialized as CustomXml, that shall be written into the presentation</param>
		public void Write(string iXmlString)
		{
			//Delete the old xml string values
			IPaCustomXmlParts xmlParts = _presentation.CustomXmlParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/powerpoint/application");
			
			for (int i = 0; i<xmlParts.Count; i++)
			{
				xmlParts[i].Delete();
			}
			
			// Old parts under both namespaces are deleted so a later Read finds only the new one.
			xmlParts = _presentation.CustomXmlParts.SelectByNamespace("http://www.sap.com/cof/ao/powerpoint/application");
			
			for (int i = 0; i<xmlParts.Count; i++)
			{
				xmlParts[i].Delete();
			}
			
			if (iXmlString!=null && !iXmlString.Equals(string.Empty))
			{
				// The new template goes through the collection selected for the current namespace;
				// null or empty input only clears the old parts.
				xmlParts.Add(iXmlString);
			}
		}
	}
}
