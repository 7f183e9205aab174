using dramevel.ip.bi.@base.service.objectfactory;
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
	
	/// <summary> This interface describes a character stream that client can use with
	/// the SelOpt selection language parser.
	/// 
	/// An implementation of this interface is needed by the BIConsumerServices
	/// linguistic API.
	/// <p/>
	/// The name ISelOptCharStream has a twisted meaning, as it allows to
	/// specify from where the selection is read, e.g. from a String, a File,
	/// and so on, but not where it goes to.
	/// 
	/// </summary>
	public interface ISelOptCharStream
	{
		
		/// <summary>
		/// Shared static factory; every stream is created through it, so the implementing type can
		/// be swapped in one place.
		/// </summary>
		public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "SEL_OPT_CHAR_STREAM");
		
		/// <summary> Initializes the character stream, i.e. set the object where the
		/// characters are read from.
		/// </summary>
		/// <param name="source">the object from where to read.
		/// <p/>
		/// The type/class of the source is defined by the implementing
		/// class!
		/// 
		/// </param>
		void  setup(System.String source);
		
		/// <summary> Returns the next character from character stream without advancing
		/// it.
		/// 
		/// </summary>
		/// <returns> The next character from the character stream but does not
		/// advance the reading position.
		/// </returns>
		/// <throws>  IOException if an I/O error occurs. </throws>
		
		char readChar();
		
		/// <summary> RReturns the column position of the character last read.
		/// 
		/// </summary>
		/// <returns> The column position of the character last read.
		/// </returns>
		/// <deprecated> Will not be
		/// used by SelOpt parser.
		/// </deprecated>
		[System.Obsolete]
		int getColumn();
		
		/// <summary> RReturns the line position of the character last read.
		/// 
		/// </summary>
		/// <returns> The line position of the character last read.
		/// </returns>
		/// <deprecated> Will not be
		/// used by SelOpt parser.
		/// </deprecated>
		[System.Obsolete]
		int getLine();
		
		/// <summary> Returns the column number of the end of the token.
		/// 
		/// </summary>
		/// <returns> the column number of the end of the token.
		/// </returns>
		int getEndColumn();
		
		/// <summary> Returns the line number of the end of the token.
		/// 
		/// </summary>
		/// <returns> the line number of the end of the token.
		/// </returns>
		int getEndLine();
		
		/// <summary> Returns the column number of the first character for current token.
		/// 
		/// </summary>
		/// <returns> the column number of the first character for current token.
		/// </returns>
		int getBeginColumn();
		
		/// <summary> Returns the line number of the first character for current token.
		/// 
		/// </summary>
		/// <returns> the line number of the first character for current token.
		/// </returns>
		int getBeginLine();
		
		/// <summary> Rolls back the reading position in the character stream by
		/// <code>amount</code> positions..
		/// 
		/// </summary>
		/// <param name="amount">Number of positions by which to roll back the reading
		/// position
		/// </param>
		
		void  backup(int amount);
		
		/// <summary> Returns a char that begins the token. All characters must remain in
		/// the buffer between two successive calls to this method to implement
		/// backup correctly.
		/// 
		/// </summary>
		/// <returns> Returns a char that begins the token.
		/// </returns>
		/// <throws>  IOException if an I/O error occurs. </throws>
		
		char BeginToken();
		
		/// <summary> Returns the image of the token from the buffer.
		/// 
		/// </summary>
		/// <returns> The image of the token from the buffer.
		/// </returns>
		System.String GetImage();
		
		/// <summary> This one is not really commented in JavaCC, but this method allows
		/// to get a part of the image of the token, i.e. truncate by at most
		/// <code>length</code> characters from the end of the image.
		/// 
		/// 
		/// </summary>
		/// <param name="length">The number of characters to truncate from the token's
		/// image.
		/// </param>
		/// <returns> Prefix of the token's image that is <code>length</code>
		/// characters smaller than original image.
		/// </returns>
		
		char[] GetSuffix(int length);
		
		/// <summary> Is not used, not clear what this is supposed to do.
		/// 
		/// </summary>
		void  Done();
	}
}
