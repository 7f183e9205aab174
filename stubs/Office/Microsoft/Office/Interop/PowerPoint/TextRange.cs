// Stand-in for the office host's presentation TextRange type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface TextRange
    {
        string Text { get; set; }
        Font Font { get; }
        ParagraphFormat ParagraphFormat { get; }
        ActionSettings ActionSettings { get; }
    }

    public partial interface ParagraphFormat
    {
        PpParagraphAlignment Alignment { get; set; }
    }

    public partial interface ActionSettings
    {
        ActionSetting this[PpMouseActivation Index] { get; }
    }

    public partial interface ActionSetting
    {
        Hyperlink Hyperlink { get; }
    }
}
