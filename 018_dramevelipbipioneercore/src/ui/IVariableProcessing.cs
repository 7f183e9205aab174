/*
 * Launches a variable prompt for a data provider and exposes the last dialog result until it is
 * reset.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.ui
{
	public interface IVariableProcessing
	{
		bool LaunchVariablePrompt(CrModelApplication iWbApp, ICrDataProvider iDataProvider);
		DialogResult LastDialogResult { get; }
		void ResetLastDialogResult();
	}
}
