using System;
using System.Text;
using System.Collections.Generic;
using Microsoft.Office.Core;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;

using Excel = Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
	/// <summary>
	/// Wrapper class for Comment.
	/// </summary>
	public class CommentWrap : IComment {
		#region members

		/// <summary>
		/// Reference to the underlying Excel object.
		/// </summary>
		private Excel.Comment mXlComment = null;

		/// <summary>
		/// Wrapper for comment shape.
		/// </summary>
		private ShapeWrap mShapeWrap = null;

		#endregion

		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel Comment.
		/// </summary>
		/// <param name="iComment"></param>
		public CommentWrap(Excel.Comment iComment) {
			mXlComment = iComment;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets the comment text.
		/// </summary>
		public string Text {
			get {
				return GetOfficeAccessor().AccessXlReturn<string>(delegate() { return mXlComment.Text(Type.Missing, Type.Missing, Type.Missing); });
			} set {
				GetOfficeAccessor().AccessXlVoid(delegate() { mXlComment.Text(value, Type.Missing, Type.Missing); });
			}
		}

		/// <summary>
		/// Gets or sets the formatted comment text.
		/// </summary>
		public string FormattedText {
			get {
				return GetOfficeAccessor().AccessXlReturn<string>(delegate() { return GetFormattedTextFromXlComment(mXlComment); });
			} set {
				// Only a string that starts with "{\rtf1" and ends with "}" is parsed as
				// formatting; anything else is stored as plain text.
				if (IsRtfString(value)) {
					// Strips the six-character opening "{\rtf1" and the closing "}" so the parser
					// sees only the body.
					GetOfficeAccessor().AccessXlVoid(delegate() { SetXlCommentFromFormattedText(value.Substring(6, value.Length - 7)); });
				} else {
					Text = value;
				}
			}
		}

		/// <summary>
		/// Gets the parent object for the specified comment.
		/// </summary>
		public object Parent {
			get { 
				return GetOfficeAccessor().AccessXlReturn<object>(delegate() { return mXlComment.Parent; });
			}
		}

		/// <summary>
		/// Gets the parent cell.
		/// </summary>
		public IRange ParentCell {
			get { 
				return GetOfficeAccessor().AccessXlReturn<IRange>(delegate() { return new RangeWrap(mXlComment.Parent as Excel.Range); });
			}
		}

		/// <summary>
		/// Gets the author
		/// </summary>
		public string Author {
			get { 
				return GetOfficeAccessor().AccessXlReturn<string>(delegate() { return mXlComment.Author; });
			}
		}

		/// <summary>
		/// Gets the visibility attribute of the comment.
		/// </summary>
		public bool Visible {
			get { 
				return GetOfficeAccessor().AccessXlReturn<bool>(delegate() { return mXlComment.Visible; });
			}
		}

		/// <summary>
		/// Gets the Shape object for the comment, this contains details of the image
		/// on which comment is bound.
		/// </summary>
		public IShape Shape {
			get { 
				if (mShapeWrap == null) {
					mShapeWrap = GetOfficeAccessor().AccessXlReturn<ShapeWrap>(delegate() { return new ShapeWrap(mXlComment.Shape); });
				}
				return mShapeWrap;
			}
		}

		#endregion

		#region private

		/// <summary>
		/// Determines the text string itself is a formatted text string.
		/// </summary>
		/// <param name="iTextToCheck">Text to verify.</param>
		/// <returns>True if the string is a formatted rich text string.</returns>
		private static bool IsRtfString(string iTextToCheck) {
			// A null value throws here, because StartsWith is called on it.
			return iTextToCheck.StartsWith("{" + RtfControlWords.RTF_HEADER) && iTextToCheck.EndsWith("}");
		}

		/// <summary>
		/// Set the comment based on the RTF formatted text.
		/// </summary>
		/// <param name="lTextToParse">Formatted Text.</param>
		private void SetXlCommentFromFormattedText(string lTextToParse) {
			StringBuilder lCommentText = new StringBuilder();
			int lCharacterPosition = 0;
			Dictionary<int, CommentFont> lCharToFontIndex = new Dictionary<int, CommentFont>();

			CommentFont lTempFont = new CommentFont();
			CommentFont lLastFontUsed = new CommentFont();
			// Sizes in this form are half-points, so 16 is 8 pt; SetFontForCharacters halves the
			// value again when applying it.
			lTempFont.FontSize = 16; //Default
			lLastFontUsed.SetToFont(lTempFont);
			// As in the encoder, -1 matches no real size, so the first literal always records a font.
			lLastFontUsed.FontSize = -1;

			// Consumes the input from the front. Each pass removes a control word, records a font
			// change at the current output position, or copies one literal character.
			while (lTextToParse.Length > 0 ) {
				if (lTextToParse[0] == RtfControlWords.RTF_CONTROL_WORD_INDICATOR && !(lTextToParse.Length > 1 && lTextToParse[1] == RtfControlWords.RTF_CONTROL_WORD_INDICATOR)) {
					int lCharactersToRemove = 1;

					// Bold and italic are checked by prefix, so any control word starting with
					// "\b" or "\i" also matches and has its first two characters removed. The
					// trailing "0" check needs at least one more character, or indexing throws.
					if (lTextToParse.StartsWith( RtfControlWords.BOLD )) {
						lTempFont.IsBold = true;
						lCharactersToRemove = 2;
						if (lTextToParse[lCharactersToRemove] == '0') {
							lTempFont.IsBold = false;
							lCharactersToRemove++;
						}
					}
					if (lTextToParse.StartsWith( RtfControlWords.ITALIC )) {
						lTempFont.IsItalic = true;
						lCharactersToRemove = 2;
						if (lTextToParse[lCharactersToRemove] == '0') {
							lTempFont.IsItalic = false;
							lCharactersToRemove++;
						}
					}
					if (lTextToParse.StartsWith( RtfControlWords.STRIKE_THROUGH)) {
						lTempFont.IsStrikeThrough = true;
						// The length is taken from the constant here, not a literal 2, because
						// "\strike" is longer than "\b" and "\i".
						lCharactersToRemove = RtfControlWords.STRIKE_THROUGH.Length;
						if (lTextToParse[lCharactersToRemove] == '0') {
							lTempFont.IsStrikeThrough = false;
							lCharactersToRemove++;
						}
					}
					if (lTextToParse.StartsWith(RtfControlWords.FONT_SIZE)) {
						lCharactersToRemove = RtfControlWords.FONT_SIZE.Length;
						string lFontSize = "";
						while (lCharactersToRemove < lTextToParse.Length && lTextToParse[lCharactersToRemove] != ' ' && lTextToParse[lCharactersToRemove] != RtfControlWords.RTF_CONTROL_WORD_INDICATOR) {
							lFontSize += lTextToParse[lCharactersToRemove];
							lCharactersToRemove++;
						}
						lTempFont.FontSize = Convert.ToDouble(lFontSize);
					}
					if (lTextToParse.StartsWith( RtfControlWords.NEW_LINE )) {
						lCommentText.Append("\n");
						lCharactersToRemove = RtfControlWords.NEW_LINE.Length;
						// Line and tab each add one character to the comment text, so the position
						// used as a font-change key has to move with them.
						lCharacterPosition++;
					}

					if (lTextToParse.StartsWith(RtfControlWords.DEFAULT_PARAGRAPH)) {
						lCharactersToRemove = RtfControlWords.DEFAULT_PARAGRAPH.Length;
					}

					if (lTextToParse.StartsWith(RtfControlWords.TAB)) {
						lCommentText.Append("\t");
						lCharactersToRemove = RtfControlWords.TAB.Length;
						lCharacterPosition++;
					}
					// A backslash that matches no known word removes only the backslash itself, so
					// the word's letters are then read as literal text.
					lTextToParse = lTextToParse.Substring(lCharactersToRemove);
				} else if (!lTempFont.Equals(lLastFontUsed)) {
					lLastFontUsed = CommentFont.CreateFromFont(lTempFont);
					lCharToFontIndex.Add(lCharacterPosition, lLastFontUsed);

					// The encoder writes a space after a run of control words; that space is a
					// separator, not text.
					if (lTextToParse[0] == ' ') {
						lTextToParse = lTextToParse.Substring(1);
					}
				} else {
					// Only literal characters reach the comment text, and the position is counted
					// in the same units as the Characters collection.
					lCommentText.Append(lTextToParse[0]);
					lTextToParse = lTextToParse.Substring(lTextToParse[0] == RtfControlWords.RTF_CONTROL_WORD_INDICATOR ? 2 : 1);
					lCharacterPosition++;
				}
			}

			// The plain text is set first, because fonts can only be applied to characters that
			// already exist.
			Text = lCommentText.ToString();

			int lStartPosition = -1;
			CommentFont lFontToSet = null;

			// Each recorded font is applied from its own position up to the next recorded
			// position, and the last one runs to the end. This relies on the dictionary listing
			// keys in insertion order, which is ascending here because positions only grow.
			foreach (int lPosition in lCharToFontIndex.Keys) {
				if (lStartPosition >= 0  ) {
					SetFontForCharacters(lStartPosition, lPosition, lFontToSet);
				}
				lFontToSet = lCharToFontIndex[lPosition];
				lStartPosition = lPosition;
			}

			int lTextLength = mXlComment.Shape.TextFrame.Characters(Type.Missing, Type.Missing).Count;

			// With no recorded change, lFontToSet stays null and no font is applied.
			if (lStartPosition < 0) {
				lStartPosition = 0;
			}
			if (lFontToSet != null) {
				SetFontForCharacters(lStartPosition, lTextLength, lFontToSet);
			}
		}

		/// <summary>
		/// Get the formatted text from the <see cref="Excel.Comment"/> instance.
		/// </summary>
		/// <param name="iComment"></param>
		/// <returns></returns>
		private static string GetFormattedTextFromXlComment(Excel.Comment iComment) {
			// The output is "{\rtf1\pard", then the text with control words placed before each
			// character whose font differs from the previous one, then "}".
			StringBuilder lRtfFormattedText = new StringBuilder("{");

			lRtfFormattedText.Append(RtfControlWords.RTF_HEADER);
			lRtfFormattedText.Append(RtfControlWords.DEFAULT_PARAGRAPH);

			CommentFont lLastSetFont = new CommentFont();
			// A size of -1 matches no real size, so the first character always emits a size word.
			// Bold, italic and strike start at false and are emitted only once they turn true.
			lLastSetFont.FontSize = -1;

			// Each character is read through its own COM call, so the cost grows with the length
			// of the comment.
			int lTextLength = iComment.Shape.TextFrame.Characters(Type.Missing, Type.Missing).Count;
			for (int i = 0; i < lTextLength; i++) {
				bool lPostFontSettingLiteral = false;

				Excel.Characters lXlCharacters = iComment.Shape.TextFrame.Characters(i + 1, 1);

				Excel.Font lXlFont = lXlCharacters.Font;
				
				// Check Font Size
				if (IsFontSizeChangeAppended( (double)lXlFont.Size, lRtfFormattedText, lLastSetFont)) {
					lPostFontSettingLiteral = true;
				}

				// Check Bold
				if (IsBoldChangeAppended((bool)lXlFont.Bold, lRtfFormattedText, lLastSetFont)) {
					lPostFontSettingLiteral = true;
				}
				// Check Italic
				if (IsItalicChangeAppended((bool)lXlFont.Italic, lRtfFormattedText, lLastSetFont)) {
					lPostFontSettingLiteral = true;
				}
				// Check Strike through
				if (IsStrikeThroughChangeAppended((bool)lXlFont.Strikethrough, lRtfFormattedText, lLastSetFont)) {
					lPostFontSettingLiteral = true;
				}
				// Add space before the character
				if (lPostFontSettingLiteral) {
					lRtfFormattedText.Append(" ");
				}
				// Append the current character
				char lCurrentchar = lXlCharacters.Text[0];

				switch (lCurrentchar) {
					case '\n':
						lRtfFormattedText.Append(RtfControlWords.NEW_LINE);
						break;
					case '\t':
						lRtfFormattedText.Append(RtfControlWords.TAB);
						break;
					case RtfControlWords.RTF_CONTROL_WORD_INDICATOR:
						lRtfFormattedText.Append(RtfControlWords.RTF_CONTROL_WORD_INDICATOR, 2);
						break;
					default:
						lRtfFormattedText.Append(lCurrentchar);
						break;
				}
			}

			lRtfFormattedText.Append("}");

			return lRtfFormattedText.ToString();
		}

		/// <summary>
		/// Update the RTF formatted text with the font size comparision with the <paramref name="iCurrentFontSize"/> and
		/// <paramref name="lLastSetFont.FontSize"/> and returns if there was a change or not. 
		/// </summary>
		/// <param name="iCurrentFontSize"></param>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="lLastSetFont"></param>
		/// <returns></returns>
		private static bool IsFontSizeChangeAppended(double iCurrentFontSize, StringBuilder lRtfFormattedText, CommentFont lLastSetFont) {
			bool lUpdateRequired = false;

			if (lLastSetFont.FontSize != iCurrentFontSize) {
				lLastSetFont.FontSize = iCurrentFontSize;
				// RTF requires the size in 1/2 points. e.g. 8 pt is encoded as 16
				int lFontSize = (int)(lLastSetFont.FontSize * 2);
				lRtfFormattedText.Append(RtfControlWords.FONT_SIZE);
				lRtfFormattedText.Append(lFontSize);
				lUpdateRequired = true;
			}
			return lUpdateRequired;
		}

		/// <summary>
		/// Update the RTF formatted text with the Bold comparision with the <paramref name="iIsCurrentFontBold"/> and
		/// <paramref name="lLastSetFont.IsBold"/> and returns if there was a change or not. 
		/// </summary>
		/// <param name="iIsCurrentFontBold"></param>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="lLastSetFont"></param>
		/// <returns></returns>
		private static bool IsBoldChangeAppended(bool iIsCurrentFontBold, StringBuilder lRtfFormattedText, CommentFont lLastSetFont) {
			bool lUpdateRequired = false;
			if (lLastSetFont.IsBold != iIsCurrentFontBold) {
				lLastSetFont.IsBold = iIsCurrentFontBold;
				AppendBoolFormat(lRtfFormattedText, RtfControlWords.BOLD, lLastSetFont.IsBold);
				lUpdateRequired = true;
			}
			return lUpdateRequired;
		}

		/// <summary>
		/// Update the RTF formatted text with the Italic comparision with the <paramref name="iIsCurrentFontItalic"/> and
		/// <paramref name="lLastSetFont.IsItalic"/> and returns if there was a change or not. 
		/// </summary>
		/// <param name="iIsCurrentFontItalic"></param>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="lLastSetFont"></param>
		/// <returns></returns>
		private static bool IsItalicChangeAppended(bool iIsCurrentFontItalic, StringBuilder lRtfFormattedText, CommentFont lLastSetFont) {
			bool lUpdateRequired = false;
			if (lLastSetFont.IsItalic != iIsCurrentFontItalic) {
				lLastSetFont.IsItalic = iIsCurrentFontItalic;
				AppendBoolFormat(lRtfFormattedText, RtfControlWords.ITALIC, lLastSetFont.IsItalic);
				lUpdateRequired = true;
			}
			return lUpdateRequired;
		}

		/// <summary>
		/// Update the RTF formatted text with the Strike through comparision with the <paramref name="iIsCurrentFontStrikeThrough"/> and
		/// <paramref name="lLastSetFont.IsStrikeThrough"/> and returns if there was a change or not. 
		/// </summary>
		/// <param name="iIsCurrentFontStrikeThrough"></param>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="lLastSetFont"></param>
		/// <returns></returns>
		private static bool IsStrikeThroughChangeAppended(bool iIsCurrentFontStrikeThrough, StringBuilder lRtfFormattedText, CommentFont lLastSetFont) {
			bool lUpdateRequired = false;
			if (lLastSetFont.IsStrikeThrough != iIsCurrentFontStrikeThrough) {
				lLastSetFont.IsStrikeThrough = iIsCurrentFontStrikeThrough;
				AppendBoolFormat(lRtfFormattedText, RtfControlWords.STRIKE_THROUGH, lLastSetFont.IsStrikeThrough);
				lUpdateRequired = true;
			}
			return lUpdateRequired;
		}

		/// <summary>
		/// Update the RTF formatted text with the Under Lined comparision with the <paramref name="iIsCurrentFontUnderline"/> and
		/// <paramref name="lLastSetFont.IsUnderLined"/> and returns if there was a change or not. 
		/// </summary>
		/// <param name="iIsCurrentFontUnderline"></param>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="lLastSetFont"></param>
		/// <returns></returns>
		private static bool IsUnderlineChangeAppended(bool iIsCurrentFontUnderline, StringBuilder lRtfFormattedText, CommentFont lLastSetFont) {
			bool lUpdateRequired = false;
			if (lLastSetFont.IsUnderLined != iIsCurrentFontUnderline) {
				lLastSetFont.IsUnderLined = iIsCurrentFontUnderline;
				AppendBoolFormat(lRtfFormattedText, RtfControlWords.UNDERLINE, lLastSetFont.IsUnderLined);
				lUpdateRequired = true;
			}
			return lUpdateRequired;
		}

		/// <summary>
		/// Appends the format indicator(<paramref name="iFormatIndicator"/>) to the formatted text, Also appends "0" if the
		/// <paramref name="iIsSet"/> is false.
		/// </summary>
		/// <param name="iRtfFormattedText"></param>
		/// <param name="iFormatIndicator"></param>
		/// <param name="iIsSet"></param>
		private static void AppendBoolFormat(StringBuilder iRtfFormattedText, string iFormatIndicator, bool iIsSet) {
			iRtfFormattedText.Append(iFormatIndicator);
			if (!iIsSet) {
				iRtfFormattedText.Append("0");
			}
		}

		/// <summary>
		/// Applies the font given in the <paramref name="iFont"/> parameter to the text in the comment
		/// from <paramref name="iStartPosition"/> upto <paramref name="iEndPosition"/> position.
		/// </summary>
		/// <param name="iStartPosition"></param>
		/// <param name="iEndPosition"></param>
		/// <param name="iFont"></param>
		private void SetFontForCharacters(int iStartPosition, int iEndPosition, CommentFont iFont) {
			mXlComment.Shape.TextFrame.Characters(iStartPosition + 1, iEndPosition + 1 ).Font.Bold = iFont.IsBold;
			mXlComment.Shape.TextFrame.Characters(iStartPosition + 1, iEndPosition + 1 ).Font.Italic = iFont.IsItalic;
			mXlComment.Shape.TextFrame.Characters(iStartPosition + 1, iEndPosition + 1 ).Font.Strikethrough = iFont.IsStrikeThrough;
			// FontSize is held in half-points, so it is divided by 2 to get Excel points.
			mXlComment.Shape.TextFrame.Characters(iStartPosition + 1, iEndPosition + 1 ).Font.Size = iFont.FontSize / 2;
		}

		/// <summary>
		/// Deletes the current comment
		/// </summary>
		public void Delete() {
			mXlComment.Delete();
		}

		/// <summary>
		/// Gets office accessor singelton reference
		/// </summary>
		private CrOfficeAccessor GetOfficeAccessor() {
			// Every Excel call in this class should go through this accessor. Delete and the font
			// setters call the COM object directly.
			return CrSession.Instance.OfficeAccessor;
		}

		/// <summary>
		/// Class container for common setting and getting of Text.
		/// </summary>
		private class CommentFont {
			#region private members

			/// <summary>
			/// 16 half-points, the same default as the parser's initial font.
			/// </summary>
			private double mFontSize = 16;
			private bool mIsBold = false;
			private bool mIsItalic = false;
			private bool mIsStrikeThrough = false;
			private bool mIsUnderLined = false;

			private string mFontName = "";

			#endregion

			#region properties

			/// <summary>
			/// Font name
			/// </summary>
			public string FontName {
				get {
					return mFontName;
				} set {
					mFontName = value;
				}
			}
			
			/// <summary>
			/// Flag to check whether the test in the comment is underlined or not
			/// </summary>
			public bool IsUnderLined {
				get {
					return mIsUnderLined;
				}
				set {
					mIsUnderLined = value;
				}
			}
			
			/// <summary>
			/// Flag to check whether the text in the comment is striked
			/// </summary>
			public bool IsStrikeThrough {
				get {
					return mIsStrikeThrough;
				}
				set {
					mIsStrikeThrough = value;
				}
			}

			/// <summary>
			/// Flag to check whether the text in the comment is italized or not
			/// </summary>
			public bool IsItalic {
				get {
					return mIsItalic;
				}
				set {
					mIsItalic = value;
				}
			}
			
			/// <summary>
			/// Flag to check whether the text in the comment is bold or not
			/// </summary>
			public bool IsBold {
				get {
					return mIsBold;
				}
				set {
					mIsBold = value;
				}
			}
			
			/// <summary>
			/// Font size
			/// </summary>
			public double FontSize {
				get {
					return mFontSize;
				}
				set {
					mFontSize = value;
				}
			}

			#endregion

			#region methods

			/// <summary>
			/// Creates a new <see cref="CommentFont"/> instance based on the <paramref name="iFont"/>.
			/// </summary>
			/// <param name="iFont"></param>
			/// <returns></returns>
			public static CommentFont CreateFromFont( CommentFont iFont ) {
				CommentFont lFont = new CommentFont();
				lFont.SetToFont(iFont);
				return lFont;
			}

			/// <summary>
			/// Sets a new font based on the <paramref name="iFont"/>
			/// </summary>
			/// <param name="iFont"></param>
			public void SetToFont( CommentFont iFont ) {
				FontName = iFont.FontName;
				FontSize = iFont.FontSize;
				IsBold = iFont.IsBold;
				IsItalic = iFont.IsItalic;
				IsStrikeThrough = iFont.IsStrikeThrough;
				IsUnderLined = iFont.IsUnderLined;
			}

			/// <summary>
			/// Checks whether the fonts are same or not.
			/// </summary>
			/// <param name="obj">Other CommentFont</param>
			/// <returns> Returns True if the FontName, FontSize, IsBold, IsItalic, IsStrikethrough, IsUnderlined are
			/// same, Returns false otherwise. </returns>
			public override bool Equals(object obj) {
				bool lIsEqual = false;
				CommentFont lOther = obj as CommentFont;
				if( null != lOther ){
					// A null FontName makes two fonts unequal even when every other field matches.
					lIsEqual = FontName != null && FontName.Equals(lOther.FontName);	// FontName can be set to null.
					lIsEqual = lIsEqual && this.FontSize == lOther.FontSize;
					lIsEqual = lIsEqual && this.IsBold == lOther.IsBold;
					lIsEqual = lIsEqual && this.IsItalic == lOther.IsItalic;
					lIsEqual = lIsEqual && this.IsStrikeThrough == lOther.IsStrikeThrough;
					lIsEqual = lIsEqual && this.IsUnderLined == lOther.IsUnderLined;
				}
				return lIsEqual;
			}

			/// <summary>
			/// Your basic GetHashCode implementation.
			/// </summary>
			/// <returns></returns>
			public override int GetHashCode() {
				base.GetHashCode();
				int lHash = 0;
				if (mIsBold) { lHash ++; }
				lHash <<= 5;
				if (mIsItalic) { lHash ++; }
				lHash <<= 6;
				if (mIsStrikeThrough) { lHash ++; }
				lHash <<= 7;
				if (mIsUnderLined) { lHash ++; }
				lHash <<= 8;
				// Throws if mFontName is null, even though Equals allows for a null name.
				return lHash ^ mFontSize.GetHashCode() ^ mFontName.GetHashCode();
			}

			#endregion
		}

		/// <summary>
		/// Class container for common symbols used by RTF.
		/// </summary>
		private class RtfControlWords {
			#region constants

			public const char RTF_CONTROL_WORD_INDICATOR = '\\';
			public const string BOLD = "\\b";
			public const string ITALIC = "\\i";
			public const string STRIKE_THROUGH = "\\strike";
			public const string UNDERLINE = "\\ul";
			public const string DEFAULT_PARAGRAPH = "\\pard";
			public const string NEW_LINE = "\\line";
			public const string TAB = "\\tab";
			public const string FONT_SIZE = "\\fs";
			public const string RTF_HEADER = "\\rtf1";

			#endregion
		}

		#endregion
	}
}
