// Stand-in for the office host's ColorStops type: the colour stops of a gradient.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ColorStops : System.Collections.IEnumerable
    {
        int Count { get; }
        ColorStop Add(double Position);
        void Clear();
    }
}
