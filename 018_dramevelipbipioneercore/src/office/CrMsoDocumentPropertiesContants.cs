/*
 * Gathers the names of built-in document properties as string constants, so callers can refer to a
 * property by name without repeating the literal text.
 */
namespace dramevel.ip.bi.pioneer.core.office
{
	///	<summary>
	///	Schnittstelle DocumentProperties
	///	
	///	work by office with Document Properties
	///	</summary>
	public class CrMsoDocumentPropertiesContants
	{
		/// <summary>
		/// Each value is the property name as written, spaces included, so it can differ from the
		/// identifier; for example, LastAuthor holds "Last Author".
		/// </summary>
		public const string Title = "Title";
		public const string Subject = "Subject";
		public const string Author = "Author";
		public const string Keywords = "Keywords";
		public const string Comments = "Comments";
		public const string Template = "Template";
		public const string LastAuthor = "Last Author";
		public const string RevisionNumber = "Revision Number";
		public const string ApplicationName = "Application Name";
		public const string LastPrintDate = "Last Print Date";
		/// <summary>
		/// This value matches the built-in name "Creation
		/// Date" exactly.
		/// </summary>
		public const string CreationDate = "Creation Date";
		public const string LastSaveTime = "Last Save Time";
		public const string TotalEditingTime = "Total Editing Time";
		/// <summary>
		/// The identifiers write Numberof without a capital O, while the values read "Number of".
		/// </summary>
		public const string NumberofPages = "Number of Pages";
		public const string NumberofWords = "Number of Words";
		public const string NumberofCharacters = "Number of Characters";
		public const string Security = "Security";
		public const string Category = "Category";
		public const string Format = "Format";
		public const string Manager = "Manager";
		public const string Company = "Company";
		public const string NumberofBytes = "Number of Bytes";
		public const string NumberofLines = "Number of Lines";
		public const string NumberofParagraphs = "Number of Paragraphs";
		public const string NumberofSlides = "Number of Slides";
		public const string NumberofNotes = "Number of Notes";
		private const string NumberofHiddenSlides = "Number of Hidden Slides";
		public const string NumberofMultimediaClips = "Number of Multimedia Clips";
	}
}
