/*
 * Immutable value pairing an integer start and end with a visibility flag, all fixed once by the
 * constructor.
 */
namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
    internal struct ExcelGroup
    {
        public ExcelGroup(int start, int end, bool isVisible)
        {
            Start = start;
            End = end;
            IsVisible = isVisible;
        }

        public int Start { get; }

        public int End { get; }

        public bool IsVisible { get; }
    }
}
