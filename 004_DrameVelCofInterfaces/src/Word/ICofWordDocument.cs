/*
 * Ties a document wrapper to the Word interop Document it wraps.
 */
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.Word
{
	using Word = Microsoft.Office.Interop.Word;

	public interface ICofWordDocument : ICofDocument
	{
        Word.Document WordDocument
		{
			get;
		}
	}
}
