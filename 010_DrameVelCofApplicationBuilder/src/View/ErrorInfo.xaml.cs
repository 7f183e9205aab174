/*
 * Code-behind for an error display control that exposes its message text as the ErrorDescription
 * dependency property, so XAML can bind to it or style it.
 */
using System.Windows;

namespace DrameVel.Cof.ApplicationBuilder.View
{
     public partial class ErrorInfo
     {
          public ErrorInfo()
          {
               InitializeComponent();
          }

          public string ErrorDescription
          {
               get => GetValue(DescriptionProperty) as string;
               set => SetValue(DescriptionProperty, value);
          }

          /// <summary>
          /// Registered under the same name as the CLR property, with a null default.
          /// </summary>
          public static readonly DependencyProperty DescriptionProperty =
               DependencyProperty.Register("ErrorDescription", typeof(string), typeof(ErrorInfo), new PropertyMetadata(null));
    }
}
