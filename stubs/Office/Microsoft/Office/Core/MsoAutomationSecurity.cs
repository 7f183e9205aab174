// Stand-in for the office host's MsoAutomationSecurity enum: the macro security of files opened by code; the program copies it by number.
namespace Microsoft.Office.Core
{
    public enum MsoAutomationSecurity
    {
    }
}
