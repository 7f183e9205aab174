/*
 * Wraps the Syncfusion split container unchanged; its constructor only calls the base one.
 */
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{

    public class CnSplitContainer : SplitContainerAdv
    {
		public CnSplitContainer()
			: base() 
         { }
    }
}
