/*
 * Lists the Office hosts with implicit values; Excel is 0 and None, last, is 3.
 */
namespace DrameVel.Cof.Interfaces.Office
{
    // As in CoF1
    public enum OfficeApplicationEnum
    {
        Excel,
        PowerPoint,
        Word,
        None
    }
}
