// Stand-in for the office host's MsoZOrderCmd enum: how a shape moves in the z-order.
namespace Microsoft.Office.Core
{
    public enum MsoZOrderCmd
    {
        msoBringToFront = 0,
        msoSendToBack = 1,
        msoBringForward = 2,
        msoSendBackward = 3,
        msoBringInFrontOfText = 4,
        msoSendBehindText = 5,
    }
}
