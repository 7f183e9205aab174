/*
 * Internal contract for switching workbook-profile mode and removing a document by its identifier.
 */
namespace DrameVel.Cof.ApplicationBuilder
{
	internal interface IInternalApplicationBuilder
	{
		void UpdateIsWorkbookProfile(bool isWorkbookProfile);
		void RemoveDocument(string documentId);
	}
}
