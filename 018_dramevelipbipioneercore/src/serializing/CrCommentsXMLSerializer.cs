/*
 * Converts lists of comments to and from a Comments XML element with one Comment child per
 * comment. Each Comment carries attributes for author, text, shape size and position, visibility
 * and source. Comments of the Boe kind also carry ID and DocumentID, and local comments hold a
 * Selections child of key/value pairs. Writing is skipped when any comment is an ICrCommentBw, and
 * write errors are swallowed. Reading picks the comment class from the Source attribute, and any
 * error empties the result, so callers get all comments or none.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.serializing
{
	public class CrCommentsXMLSerializer
	{
		#region Constants
		private const string mcCommentsElement = "Comments";

		private const string mcCommentElement = "Comment";

		private const string mcAuthorAttribute = "Author";
		private const string mcTextAttribute = "Text";
		private const string mcFormattedTextAttribute = "FormattedText";

		private const string mcSelectionsElement = "Selections";
		private const string mcSelectionElement = "Selection";
		private const string mcKeyAttribute = "Key";
		private const string mcValueAttribute = "Value";

		private const string mcShapeHeightAttribute = "ShapeHeight";
		private const string mcShapeWidthAttribute = "ShapeWidth";

		private const string mcRelationalShapeTop = "ShapeRelativeTopPosition";
		private const string mcRelationalShapeLeft = "ShapeRelativeLeftPosition";

		private const string mcVisibleAttribute = "Visible";

		private const string mcSourceAttribute = "Source";

		private const string mcDocumentIdAttribute = "DocumentID";

		private const string mcIdAttribute = "ID";

		#endregion

		#region Public

		public static void SerializeCommentsToWriter(IList<ICrComment> iComments, XmlWriter cWriter)
		{
			// One ICrCommentBw anywhere in the list suppresses all output, including the Comments
			// element. iComments must not be null at this point.
			if (iComments.OfType<ICrCommentBw>().Any())
				return;

			// Exceptions while writing are swallowed; whatever had already been written stays in
			// the writer.
			try
			{
				WriteCommentsToWriter(iComments, cWriter);
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Returns the Comments fragment without an XML declaration; a list that contains an
		/// ICrCommentBw gives an empty string.
		/// </summary>
		public static string SerializeComments(IList<ICrComment> iComments)
		{
			XmlWriter xmlWriter = null;
			System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
			StringWriter stringWriter = new StringWriter();
			xmlWriterSettings.OmitXmlDeclaration = true;
			xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings);
			SerializeCommentsToWriter(iComments, xmlWriter);
			// Close flushes buffered output into the StringWriter, so the string must be read only
			// after it.
			xmlWriter.Close();
			return stringWriter.ToString();
		}

		public static CrCommentList DeserializeCommentsFromNode(XmlNode iNode, ICrDataProvider iDataProvider)
		{

			// On any failure the partly filled list is cleared, so the caller gets an empty list
			// rather than some of the comments.
			CrCommentList lCommentsList = new CrCommentList();
			try
			{
				AddCommentsFromNodeToList(iNode, lCommentsList, iDataProvider);
			}
			catch (Exception)
			{
				lCommentsList.Clear();
			}

			return lCommentsList;
		}

		public static CrCommentList DeserializeCommentsFromNode(String iXml, ICrDataProvider iDataProvider)
		{
			System.Xml.XmlDocument lDocument = new XmlDocument();
			// The XML is loaded through FortifiedXmlReaderFactory. Load errors are not caught
			// here, unlike errors in the node overload, which receives the document element.
			using (var fortifiedXmlReader = DrameVel.Cof.Framework.Utilities.FortifiedXmlReaderFactory.Create(new StringReader(iXml)))
			{
				lDocument.Load(fortifiedXmlReader);
			}
			return DeserializeCommentsFromNode((System.Xml.XmlNode)lDocument.DocumentElement, iDataProvider);
		}

		public static CrCommentList DeserializeCommentsFromChildOfNode(XmlNode iNode, ICrDataProvider iDataProvider)
		{

			CrCommentList lCommentsList = new CrCommentList();
			try
			{
				AddCommentsFromChildNodeToList(iNode, lCommentsList, iDataProvider);
			}
			catch (Exception)
			{
				lCommentsList.Clear();
			}

			return lCommentsList;
		}

		#endregion

		#region Private

		private static void AddCommentsFromChildNodeToList(XmlNode iNode, List<ICrComment> cCommentsList, ICrDataProvider iDataProvider)
		{

			// Looks for a Comments child first; a node without one gives an empty list.
			XmlNode lCommentsNode = GetChildNodeByName(mcCommentsElement, iNode);
			if (lCommentsNode != null)
			{
				AddCommentsFromNodeToList(lCommentsNode, cCommentsList, iDataProvider);
			}

		}

		private static void AddCommentsFromNodeToList(XmlNode iNode, List<ICrComment> cCommentsList, ICrDataProvider iDataProvider)
		{

			if (iNode != null)
			{
				foreach (XmlNode lCommentNode in iNode.ChildNodes)
				{
					// Children with any other local name are skipped.
					if (lCommentNode.LocalName.Equals(mcCommentElement))
					{
						CrComment lComment = null;
						XmlAttributeCollection lCommentAttributes = lCommentNode.Attributes;
						string lValue = TryGetAttributeValue(mcSourceAttribute, lCommentAttributes);
						// A Source other than "bip" or "local", or no Source at all, leaves
						// lComment null. The next call then throws, and the caller clears the
						// whole list.
						if ("bip".Equals(lValue))
						{
							lComment = new CrCommentBoe(iDataProvider);
						}
						else if ("local".Equals(lValue))
						{
							lComment = new CrCommentLocal(iDataProvider);
						}

						AddAttributesFromNodeToComment(lCommentNode, lComment);
						// Only local comments read a Selections child.
						if (lComment is ICrCommentLocal lLocalComment)
						{
							AddSelectionsFromNodeToComment(lCommentNode, lLocalComment);
						}
						cCommentsList.Add(lComment);
					}
				}
			}

		}

		private static void AddSelectionsFromNodeToComment(XmlNode iCommentNode, ICrCommentLocal cComment)
		{

			XmlNode lSelectionsNode = GetChildNodeByName(mcSelectionsElement, iCommentNode);
			if (lSelectionsNode != null)
			{
				// Children that are not Selection elements are skipped by
				// AddSelectionFromNodeToComment.
				foreach (var lSelectionNode in lSelectionsNode.ChildNodes)
				{
					AddSelectionFromNodeToComment((XmlNode)lSelectionNode, cComment);
				}
			}


		}

		private static void AddSelectionFromNodeToComment(XmlNode iSelectionNode, ICrCommentLocal cComment)
		{

			if (iSelectionNode.LocalName.Equals(mcSelectionElement))
			{
				XmlAttributeCollection att = iSelectionNode.Attributes;
				// A Selection without a Key or Value attribute throws here, which empties the
				// whole result.
				string lKey = att[mcKeyAttribute].Value;
				string lValue = att[mcValueAttribute].Value;
				cComment.Selection.Add(lKey, lValue);
			}
		}


		private static void AddAttributesFromNodeToComment(XmlNode iCommentNode, CrComment cComment)
		{

			// load the attributes
			XmlAttributeCollection lCommentAttributes = iCommentNode.Attributes;

			// Missing text attributes set these properties to null, while missing numeric or
			// boolean attributes keep the comment's existing values.
			cComment.Author = TryGetAttributeValue(mcAuthorAttribute, lCommentAttributes);
			cComment.Text = TryGetAttributeValue(mcTextAttribute, lCommentAttributes);
			cComment.FormattedText = TryGetAttributeValue(mcFormattedTextAttribute, lCommentAttributes);

			float lShapeWidth = 0.0f;
			// Numbers are written with the writer's culture, so a comma or a dot is read as the
			// decimal separator. A missing or unparsable value keeps the comment's existing value.
			if (TryParseFloat(TryGetAttributeValue(mcShapeWidthAttribute, lCommentAttributes), out lShapeWidth))
			{
				cComment.ShapeWidth = lShapeWidth;
			}

			float lShapeHeight = 0.0f;
			if (TryParseFloat(TryGetAttributeValue(mcShapeHeightAttribute, lCommentAttributes), out lShapeHeight))
			{
				cComment.ShapeHeight = lShapeHeight;
			}

			bool lVisible = false;
			// bool.TryParse ignores case, so "True" as written by the serializer and "true" both
			// parse.
			if (bool.TryParse(TryGetAttributeValue(mcVisibleAttribute, lCommentAttributes), out lVisible))
			{
				cComment.Visible = lVisible;
			}

			float lShapeRelativeTopPosition = 0;
			if (TryParseFloat(TryGetAttributeValue(mcRelationalShapeTop, lCommentAttributes), out lShapeRelativeTopPosition))
			{
				cComment.ShapeRelativeTopPosition = lShapeRelativeTopPosition;
			}

			float lShapeRelativeLeftPosition = 0;
			if (TryParseFloat(TryGetAttributeValue(mcRelationalShapeLeft, lCommentAttributes), out lShapeRelativeLeftPosition))
			{
				cComment.ShapeRelativeLeftPosition = lShapeRelativeLeftPosition;
			}

			// If its a boe comment we need to read the CommentID and the DocumentID
			if (cComment is ICrCommentBoe lBoeComment)
			{
				lBoeComment.ID = TryGetAttributeValue(mcIdAttribute, lCommentAttributes);
				lBoeComment.DocumentID = TryGetAttributeValue(mcDocumentIdAttribute, lCommentAttributes);
			}
		}

		private static void WriteCommentsToWriter(IList<ICrComment> iComments, XmlWriter cWriter)
		{
			// create a <Comments></Comments> node
			cWriter.WriteStartElement(mcCommentsElement);

			// add every comment to this node
			if (iComments != null)
			{
				// A null list still produces an empty Comments element.
				foreach (ICrComment lComment in iComments)
				{
					WriteCommentToWriter(lComment, cWriter);
				}
			}

			cWriter.WriteEndElement();
		}

		private static void WriteCommentToWriter(ICrComment iComment, XmlWriter cWriter)
		{
			// create the <Comment attr1="..attr2="..">node
			cWriter.WriteStartElement(mcCommentElement);


			// write comment attributes
			WriteCommentAttributesToWriter(iComment, cWriter);

			// Comments with selections have to write the selections to the writer
			if (iComment is ICrCommentLocal lComment)
			{
				// Local comments always get a Selections element, even when it has no entries.
				WriteSelectionsToWriter(lComment, cWriter);
			}

			cWriter.WriteEndElement();
		}

		private static void WriteSelectionsToWriter(ICrCommentLocal iComment, XmlWriter cWriter)
		{
			cWriter.WriteStartElement(mcSelectionsElement);
			// Each key and its value become one Selection element with Key and Value attributes.
			foreach (string lKey in iComment.Selection.Keys)
			{
				WriteSelectionToWriter(lKey, iComment.Selection[lKey], cWriter);
			}
			cWriter.WriteEndElement();
		}

		private static void WriteSelectionToWriter(string iKey, string iValue, XmlWriter cWriter)
		{
			cWriter.WriteStartElement(mcSelectionElement);
			WriteAttributeToWriter(iKey, mcKeyAttribute, cWriter);
			WriteAttributeToWriter(iValue, mcValueAttribute, cWriter);
			cWriter.WriteEndElement();
		}

		private static void WriteCommentAttributesToWriter(ICrComment iComment, XmlWriter cWriter)
		{
			WriteAttributeToWriter(iComment.Author, mcAuthorAttribute, cWriter);
			WriteAttributeToWriter(iComment.Text, mcTextAttribute, cWriter);
			WriteAttributeToWriter(iComment.FormattedText, mcFormattedTextAttribute, cWriter);
			// Values are formatted with the current culture, for example "12,5" under a
			// comma-decimal culture; the reader takes a comma or a dot as the decimal separator.
			WriteAttributeToWriter(iComment.ShapeWidth.ToString(), mcShapeWidthAttribute, cWriter);
			WriteAttributeToWriter(iComment.ShapeHeight.ToString(), mcShapeHeightAttribute, cWriter);
			// Visible is written as "True" or "False" and read back by bool.TryParse.
			WriteAttributeToWriter(iComment.Visible.ToString(), mcVisibleAttribute, cWriter);
			WriteAttributeToWriter(iComment.ShapeRelativeLeftPosition.ToString(), mcRelationalShapeLeft, cWriter);
			WriteAttributeToWriter(iComment.ShapeRelativeTopPosition.ToString(), mcRelationalShapeTop, cWriter);
			// Source must be "bip" or "local" for the reader to rebuild the comment; any other
			// value, or a null one that is left out, makes the whole list read back empty.
			WriteAttributeToWriter(iComment.Source, mcSourceAttribute, cWriter);
			// BoeComments have additional properties which have to be written
			if (iComment is ICrCommentBoe lBoeComment)
			{
				WriteAttributeToWriter(lBoeComment.ID, mcIdAttribute, cWriter);
				WriteAttributeToWriter(lBoeComment.DocumentID, mcDocumentIdAttribute, cWriter);
			}
		}

		private static void WriteAttributeToWriter(String iValue, string iAttributeName, XmlWriter iWriter)
		{
			// Null values leave the attribute out entirely, so the reader sees it as missing.
			if (iValue != null)
			{
				iWriter.WriteStartAttribute(iAttributeName);
				iWriter.WriteValue(iValue);
				iWriter.WriteEndAttribute();
			}
		}

		private static string TryGetAttributeValue(string iAttributeName, XmlAttributeCollection iCommentAttributes)
		{
			string lVal = null;
			// A missing attribute returns null instead of throwing.
			if (iCommentAttributes[iAttributeName] != null)
			{
				lVal = iCommentAttributes[iAttributeName].Value;
			}
			return lVal;
		}

		/// <summary>
		/// First tries the invariant culture after turning commas into dots, then the current
		/// culture on the original text. For example, "12,5" becomes "12.5" and parses as 12.5f. A
		/// null input fails both attempts and returns false.
		/// </summary>
		private static bool TryParseFloat(string iValue, out float oResult)
		{
			// The written value has no group separators, so a comma can only separate decimals.
			return float.TryParse(iValue?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out oResult)
				|| float.TryParse(iValue, out oResult);
		}

		private static XmlNode GetChildNodeByName(string iName, XmlNode iParentNode)
		{
			XmlNode lReturnNode = null;

			if (iParentNode != null)
			{
				foreach (XmlNode lNode in iParentNode.ChildNodes)
				{
					// Matches on the qualified Name, prefix included, unlike the LocalName checks
					// elsewhere, and returns the first match or null.
					if (lNode.Name.Equals(iName))
					{
						lReturnNode = lNode;
						break;
					}
				}
			}

			return lReturnNode;
		}
		#endregion

	}
}
