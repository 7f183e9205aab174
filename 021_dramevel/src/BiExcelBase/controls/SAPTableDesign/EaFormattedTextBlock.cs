/*
 * Lets XAML bind a whole InlineCollection to a TextBlock. The registered dependency property's
 * change callback clears the block's Inlines and then refills them from the new collection, so
 * formatted runs can come from a binding instead of fixed markup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BiExcelBase.controls.SAPTableDesign
{
    public class EaFormattedTextBlock : TextBlock
    {
        public static readonly DependencyProperty InlineCollectionProperty = DependencyProperty.Register(
            "InlineCollection", typeof(InlineCollection), typeof(EaFormattedTextBlock), new UIPropertyMetadata(
                (sender, args) =>
                {
                    var senderTextBlock = sender as EaFormattedTextBlock;
                    if (senderTextBlock != null)
                    {
                        // The callback runs on every value change, and clearing first means a null
                        // new value leaves the block empty.
                        senderTextBlock.Inlines.Clear();
                        var newValue = args.NewValue as InlineCollection;
                        if (newValue != null)
                        {
                            senderTextBlock.Inlines.AddRange(new List<Inline>(newValue).ToList());
                        }
                    }
                }));

        public InlineCollection InlineCollection
        {
            get { return (InlineCollection)GetValue(InlineCollectionProperty); }
            set
            {
                SetValue(InlineCollectionProperty, value);
            }
        }
    }
}
