using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    /// <summary>
    ///   Static XML Helper Member.
    /// </summary>
    public static class XmlExtensions
    {
        /// <summary>
        ///   Returns an indented version of the inner xml document.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns>XML as indented string</returns>
        public static string ToIndentedString(this XmlDocument xmlDoc)
        {
            // Falls back to the unindented OuterXml if indented writing fails. Null input gives an
            // empty string.
            string result;

            if(xmlDoc == null)
            {
                return string.Empty;
            }

            try
            {
                // sw and tw are 'just' helper variables. StringWriter (sw) has no method to set, whether line breaks etc will be added. Hence, this is set
                // within the XmlTextWriter (tw). However, as this is the only way of getting the XML, all is stored within the sw afterwards...
                using(var sw = new StringWriter())
                using(var tw = new XmlTextWriter(sw))
                {
                    // Line breaks, tabs etc
                    tw.Formatting = Formatting.Indented;

                    // Get inner XML formatted and save it to the StringWriter (sw)
                    xmlDoc.Save(tw);

                    // Get the formatted XML
                    result = sw.ToString();
                }
            }
            catch(Exception)
            {
                result = xmlDoc.OuterXml;
            }

            return result;
        }

        /// <summary>
        ///   Replaces the value of an XML node by the new specified value
        /// </summary>
        /// <param name="xmlDoc">xmlDocument of the request request</param>
        /// <param name="nodeXpath">identifies the node/element/attribute which value shall be altered, as xpath</param>
        /// <param name="newValue">the new node value. if empty/null, the element content will be removed.</param>
        /// <returns></returns>
        public static XmlDocument ReplaceNodeValue(this XmlDocument xmlDoc, string nodeXpath, string newValue)
        {
            if(xmlDoc == null)
            {
                return null;
            }

            if(string.IsNullOrWhiteSpace(nodeXpath))
            {
                throw new ArgumentException("Node x-path is empty", nameof(nodeXpath));
            }

            XmlNode node = xmlDoc.SelectSingleNode(nodeXpath);
            if(node == null)
            {
                // The document is masked before logging because it may hold tickets or passwords.
                TraceLog.Warn(FrameworkLogCategory.Default, $"Could not find a node with x-path '{nodeXpath}' in xml:" + "\r\n" + xmlDoc.ToIndentedString().MaskXml());

                // do not change the xml document
                return xmlDoc;
            }

            TraceLog.Debug(FrameworkLogCategory.Default, $"Replacing value of node '{nodeXpath}'");
            // Setting InnerText replaces all child content of the node.
            node.InnerText = newValue;
            return xmlDoc;
        }

        /// <summary>
        /// Same masking as StringExtensions.MaskXml. The document passed in is changed in place.
        /// </summary>
        public static string Mask(this XDocument xmlDoc, char maskChar = '*', bool disableFormatting = false)
        {
            return StringExtensions.MaskXml(xmlDoc, maskChar, disableFormatting);
        }
    }
}
