/*
 * Extends the application contract with Word interop access: the Word application itself, a
 * read-only map from each interop Document to its wrapper, the active wrapped document, and a
 * lookup by interop Document.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Word
{
    using Word = Microsoft.Office.Interop.Word;

    public interface ICofWordApplication : ICofApplication
    {
        Word.Application WordApplication
        {
            get;
        }

        IReadOnlyDictionary< Word.Document, ICofWordDocument > DocumentDictionary
        {
            get;
        }

	    ICofWordDocument ActiveWordDocument
	    {
		    get;
	    }

	    ICofWordDocument GetCofWordDocument( Word.Document iDocument );
	}
}
