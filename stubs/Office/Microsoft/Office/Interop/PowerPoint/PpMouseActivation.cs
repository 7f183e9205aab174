// Stand-in for the office host's PpMouseActivation enum: the mouse action that triggers a shape action.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpMouseActivation
    {
        ppMouseClick = 1,
    }
}
