/*
 * Turns text containing "|<name>|" markers into WPF inlines where each marker becomes a hyperlink
 * labelled and named "REF_" plus the marker text. The converter does this for bindings and
 * rebuilds the marked text on the way back. The rich text box runs the same parse whenever its
 * write-only Content is set, places the inlines in a fresh one-paragraph document, and sends each
 * hyperlink's name to parentControl.SelectVariable on click or left mouse press.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Data;
using System.Globalization;

namespace BiExcelBase.controls.SAPTableDesign
{
    [ValueConversion(typeof(string), typeof(InlineCollection))]
    public class StringToTextBlockContentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast, not checked, so a non-string binding value throws; a null
            // string is treated as empty.
            string str = (string)value ?? string.Empty;
            return GetInlineCollection(str);
        }

        /// <summary>
        /// Example: "a|&lt;X&gt;|b" yields Run "a", Hyperlink "REF_X" and Run "b"; an opener with
        /// no later "&gt;|" ends the loop and stays in the trailing plain text.
        /// </summary>
        private InlineCollection GetInlineCollection(string text)
        {
            // The TextBlock only supplies the InlineCollection that is filled and returned.
            var tb = new TextBlock();
            var col = tb.Inlines;

            // parse used references
            while (text.IndexOf("|<", StringComparison.Ordinal) > -1)
            {
                int pos1 = text.IndexOf("|<", StringComparison.Ordinal);
                // Searching from pos1 + 2 keeps the opener's own characters out of the match, so
                // "|<>|" gives an empty name.
                int pos2 = text.IndexOf(">|", pos1 + 2, StringComparison.Ordinal);
                if (pos2 < 0)
                {
                    break;
                }
                string s1 = text.Substring(0, pos1);
                if (!string.IsNullOrEmpty(s1))
                {
                    col.Add(s1);
                }

                Hyperlink h = new Hyperlink();
                // Example: in "ab|<X1>|" pos1 is 2 and pos2 is 6, so Substring(4, 2) gives "X1".
                string val = text.Substring(pos1 + 2, pos2 - (pos1 + 2));
                h.Inlines.Add("REF_" + val);
                h.Name = "REF_" + val;
                col.Add(h);
                // Drops everything through ">|" so the next pass scans only the remainder.
                text = text.Substring(pos2 + 2);
            }

            // The remainder is always added, even when empty.
            col.Add(text);

            return col;
        }

        /// <summary>
        /// Only top-level Hyperlink and Run inlines are written back; any other inline type is
        /// dropped from the result.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            InlineCollection col = (InlineCollection)value;
            string s = "";
            foreach (var inline in col)
            {
                if (inline is Hyperlink)
                {
                    // For a hyperlink its reference marker is rebuilt from the link name.
                    s += "|<" + (inline as Hyperlink).Name.Substring("REF_".Length) + ">|";
                }
                else if (inline is Run)
                {
                    s += (inline as Run).Text;
                }
            }

            return s;
        }
    }

    /// <summary>
    /// Interaction logic for TextBoxWithHyperlinks.xaml
    /// </summary>
    public partial class EaTextBoxWithHyperlinks : RichTextBox
    {
        /// <summary>
        /// Receives the hyperlink names from h_Click, so it has to be assigned before a link is
        /// clicked.
        /// </summary>
        public EaLocalFormulaEditor parentControl;

        /// <summary>
        /// Gets or sets the content of the given textBlock.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content
        {
            // Each assignment replaces the whole Document.
            set { this.UpdateContent(value); }
        }

        public EaTextBoxWithHyperlinks()
        {
            InitializeComponent();
            // Lets hyperlinks inside the rich text box react to clicks rather than act as plain
            // editable text.
            this.IsDocumentEnabled = true;
        }

        /// <summary>
        /// Creates the hyperlinks.
        /// </summary>
        /// <param name="text">The text.</param>
        private void UpdateContent(string text)
        {
            InlineCollection col = GetInlineCollection(text);
            FlowDocument fd = new FlowDocument();
            Paragraph p = new Paragraph();
            p.Inlines.AddRange(col.ToList());
            fd.Blocks.Add(p);
            this.Document = fd;
        }

        private InlineCollection GetInlineCollection(string text)
        {
            var tb = new TextBlock();
            var col = tb.Inlines;

            // parse used references
            while (text.IndexOf("|<", StringComparison.Ordinal) > -1)
            {
                int pos1 = text.IndexOf("|<", StringComparison.Ordinal);
                int pos2 = text.IndexOf(">|", pos1 + 2, StringComparison.Ordinal);
                if (pos2 < 0)
                {
                    break;
                }
                string s1 = text.Substring(0, pos1);
                if (!string.IsNullOrEmpty(s1))
                {
                    col.Add(s1);
                }

                Hyperlink h = new Hyperlink();
                string val = text.Substring(pos1 + 2, pos2 - (pos1 + 2));
                h.Inlines.Add("REF_" + val);
                h.Name = "REF_" + val;
                // Both events share one handler, which works because MouseButtonEventArgs derives
                // from RoutedEventArgs.
                h.MouseLeftButtonDown += new MouseButtonEventHandler(h_Click);
                h.Click += new RoutedEventHandler(h_Click);
                col.Add(h);
                text = text.Substring(pos2 + 2);
            }

            col.Add(text);
            
            return col;
        }

        private void h_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink h1 = sender as Hyperlink;
            if (h1 != null)
            {
                var name = h1.Name;
                // The name passed on still carries the "REF_" prefix.
                parentControl.SelectVariable(name);
            }
        }
    }
}
