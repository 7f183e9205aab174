using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// Provides implicit trimming/shortening of text by adding an ellipsis and a tooltip to a TextBlock in case the text is too long
    /// </summary>
    public class TextBlockTextManagingBehavior : Behavior<TextBlock>
    {
        /// <summary>
        /// Observes Text on the attached TextBlock, including values set by binding. Text already
        /// present at attach time is only handled once it changes.
        /// </summary>
        private DependencyPropertyDescriptor dp = DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock));

        protected override void OnAttached()
        {
            base.OnAttached();
            TextBlock textBlock = AssociatedObject;
            dp.AddValueChanged(textBlock, (a, b) => SetTextBlock(textBlock));
        }

        /// <summary>
        /// Empty or whitespace text leaves the previous tooltip and trimming in place. Trimming
        /// stays on once any non-blank text has arrived.
        /// </summary>
        private static void SetTextBlock(TextBlock textBlock)
        {
            if (!String.IsNullOrWhiteSpace(textBlock.Text))
            {
                ToolTipService.SetToolTip(textBlock, textBlock.Text);
                SetTrimmingCharacterEllipsis(textBlock);
            }
        }

        private static void SetTrimmingCharacterEllipsis(TextBlock textBlock)
        {
            textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
        }
    }
}
