/*
 * Attached properties that fill a RichTextBox with an error report: a bold title paragraph
 * followed by either loaded RTF or a plain text paragraph. Title, RtfText and UnformattedText all
 * share one change callback, so setting any of them rebuilds the whole document from the current
 * values of all three. The shown document therefore reflects whatever values are present when the
 * last change arrives.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BiControls.ErrorDialogs
{
    public class ErrorMessagesDialogHelper : DependencyObject
    {
        /// <summary>
        /// All three properties bind two-way by default and route changes to SetText, so a binding
        /// writes back without an explicit Mode.
        /// </summary>
        public static readonly DependencyProperty UnformattedTextProperty =
            DependencyProperty.RegisterAttached("UnformattedText", typeof (string),
                typeof (ErrorMessagesDialogHelper),
                new FrameworkPropertyMetadata()
                {
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = SetText
                });

        public static string GetUnformattedText(DependencyObject obj)
        {
            return (string) obj.GetValue(UnformattedTextProperty);
        }

        public static void SetUnformattedText(DependencyObject obj, string value)
        {
            obj.SetValue(UnformattedTextProperty, value);
        }

        public static readonly DependencyProperty RtfTextProperty =
            DependencyProperty.RegisterAttached("RtfText", typeof(string),
                typeof(ErrorMessagesDialogHelper),
                new FrameworkPropertyMetadata()
                {
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = SetText
                });

        public static string GetRtfText(DependencyObject obj)
        {
            return (string)obj.GetValue(RtfTextProperty);
        }

        public static void SetRtfText(DependencyObject obj, string value)
        {
            obj.SetValue(RtfTextProperty, value);
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.RegisterAttached("Title", typeof (string),
                typeof (ErrorMessagesDialogHelper),
                new FrameworkPropertyMetadata()
                {
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = SetText
                });

        public static string GetTitle(DependencyObject obj)
        {
            return (string)obj.GetValue(TitleProperty);
        }

        public static void SetTitle(DependencyObject obj, string value)
        {
            obj.SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Runs on every change of the three properties and ignores targets that are not a
        /// RichTextBox. A non-empty RtfText wins over UnformattedText: with RtfText set and
        /// UnformattedText "x", only the RTF content and title are shown.
        /// </summary>
        private static void SetText(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is RichTextBox box)) return;

            var text = GetRtfText(box);
            box.Document = string.IsNullOrEmpty(text) ? CreateFlowDocument(GetTitle(box), GetUnformattedText(box)) : CreateRtfFlowDocument(GetTitle(box), text);
        }

        private static FlowDocument CreateRtfFlowDocument(string title, string rtfText)
        {
            var flowDoc = new FlowDocument();
            var t = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);
            // The RTF string is encoded as UTF-8 bytes and parsed into the empty document's full
            // range, which replaces that range's content.
            t.Load(new MemoryStream(Encoding.UTF8.GetBytes(rtfText)), DataFormats.Rtf);

            var titlePara = new Paragraph(new Run(title))
            {
                FontWeight = FontWeights.Bold
            };

            // The bold title is inserted ahead of the first block produced by the RTF load, so it
            // appears above the loaded content.
            flowDoc.Blocks.InsertBefore(flowDoc.Blocks.FirstBlock, titlePara);

            return flowDoc;
        }

        private static FlowDocument CreateFlowDocument(string title, string text)
        {
            var flowDoc = new FlowDocument();
            // Unlike the RTF path, this path skips the title paragraph when the title is null or
            // empty.
            if (!string.IsNullOrEmpty(title))
            {
                flowDoc.Blocks.Add(new Paragraph(new Run(title)) { FontWeight = FontWeights.Bold});
            }

            flowDoc.Blocks.Add(new Paragraph(new Run(text)));

            return flowDoc;
        }
    }
}
