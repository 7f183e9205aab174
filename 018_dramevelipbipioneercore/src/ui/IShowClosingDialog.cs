/*
 * Closing prompt whose Show returns a bool; the Is*Selected queries tell whether save, close or
 * cancel was chosen.
 */
namespace dramevel.ip.bi.pioneer.core.ui
{
	public interface IShowClosingDialog
	{
		bool Show();

		bool Show(string iText, string iYesButtonText = null, string iNoButtonText = null, bool showNoButton = true);

		bool IsSaveSelected();

		bool IsCloseSelected();

		bool IsCancelSelected();
	}
}
