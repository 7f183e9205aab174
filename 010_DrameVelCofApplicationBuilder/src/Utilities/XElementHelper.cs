/*
 * Reads element ids from Office custom UI XML, preferring idQ, then id, then idMso, and removes
 * any prefix up to the first colon from idQ or id values.
 */
using System;
using System.Xml.Linq;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    internal static class XElementHelper
    {
        private const string ID = "id";
        private const string ID_Q = "idQ";
        private const string ID_MSO = "idMso";

        /// <summary>
        /// Falls back to idMso only when idQ and id are absent or empty; returns an empty string
        /// when none exists.
        /// </summary>
        public static string GetXmlElementIdQOrIdOrIdMso(XElement xmlElement)
        {
            var id = GetXmlElementIdQOrId(xmlElement);

            if (!string.IsNullOrEmpty(id))
            {
                return id;
            }

            var idMsoAttribute = xmlElement.Attribute(ID_MSO);
            if (idMsoAttribute == null)
            {
                return string.Empty;
            }

            return idMsoAttribute.Value; // here we expect no namespace in ids
        }

        /// <summary>
        /// idQ wins over id when both are present; a null element gives an empty string.
        /// </summary>
        public static string GetXmlElementIdQOrId(this XElement xmlElement)
        {
            if (xmlElement == null)
            {
                return string.Empty;
            }

            var idAttribute = xmlElement.Attribute(ID_Q);
            if (idAttribute == null)
            {
                idAttribute = xmlElement.Attribute(ID);
                if (idAttribute == null)
                {
                    return string.Empty;
                }
            }

            return GetNonQualifiedName(idAttribute.Value);
        }

        /// <summary>
        /// Drops the text up to the first colon, so "x:btn1" gives "btn1"; a colon at index 0
        /// leaves the id unchanged.
        /// </summary>
        public static string GetNonQualifiedName(this string elementId)
        {
            var index = elementId.IndexOf(':');
            if (index > 0)
            {
                elementId = elementId.Substring(index + 1);
            }

            return elementId;
        }
    }
}
