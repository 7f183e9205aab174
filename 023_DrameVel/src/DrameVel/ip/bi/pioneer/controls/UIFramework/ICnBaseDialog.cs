/*
 * Holds dialog settings: size and position memory, icon and text keys, and an in-sheet flag.
 */
namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public interface ICnBaseDialog
    {
        bool RememberSizeAndPosition { get; set; }

        string IconKey { get; set; }

        string TextKey { get; set; }

        bool InSheet { get; set; }
    }
}
