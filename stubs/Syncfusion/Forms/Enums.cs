// Stand-in of the outside control library: settings shared by its Windows Forms controls.
namespace Syncfusion.Windows.Forms
{
    public enum AccelerateScrollingBehavior
    {
        None,
        Vertical,
        Horizontal,
        Both
    }
}
