/*
 * Wraps a WPF PasswordBox named PwdBox in a user control so the password can be bound through a
 * Password dependency property, which the plain PasswordBox does not offer. Text flows both ways:
 * the PasswordChanged handler copies the box's text into the property, and PasswordPropChanged
 * copies a new property value into the box. The equality check in that callback stops the round
 * trip from looping. IsUnmasked and ShowUnmaskButton are plain flags for the XAML, and changing
 * IsUnmasked refreshes Password from the box.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.Controls
{
   /// <summary>
   /// Interaction logic for PasswordBoxEx.xaml
   /// </summary>
   public partial class PasswordBoxEx : UserControl
   {
      public static readonly DependencyProperty ShowUnmaskButtonProperty =
         DependencyProperty.Register("ShowUnmaskButton", typeof(bool), typeof(PasswordBoxEx), new PropertyMetadata(true));

      public static readonly DependencyProperty IsUnmaskedProperty =
         DependencyProperty.Register("IsUnmasked", typeof(bool), typeof(PasswordBoxEx), new PropertyMetadata(false, UnmaskedChangedCallback));

      public static readonly DependencyProperty PasswordProperty =
         DependencyProperty.Register("Password", typeof(string), typeof(PasswordBoxEx), new PropertyMetadata(null, PasswordPropChanged));

      public static readonly DependencyProperty PasswordCharProperty =
         PasswordBox.PasswordCharProperty.AddOwner(typeof(PasswordBoxEx));

      public static readonly DependencyProperty MaxLengthProperty =
         PasswordBox.MaxLengthProperty.AddOwner(typeof(PasswordBoxEx));

      /// <summary>
      /// Reads and writes the inner PwdBox directly rather than the PasswordCharProperty registered
      /// on this control.
      /// </summary>
      public char PasswordChar
      {
         get { return (char)PwdBox.GetValue(PasswordBox.PasswordCharProperty); }
         set { PwdBox.SetValue(PasswordBox.PasswordCharProperty, value); }
      }

      [DefaultValue(0)]
      public int MaxLength
      {
         get { return (int)GetValue(MaxLengthProperty); }
         set { SetValue(MaxLengthProperty, value); }
      }

      public string Password
      {
         // The getter reads the inner box, while the setter goes through the dependency property,
         // so PasswordPropChanged pushes the value into the box.
         get { return PwdBox.Password; }
         set { SetValue(PasswordProperty, value); }
      }

      public bool IsUnmasked
      {
         get { return (bool)GetValue(IsUnmaskedProperty); }
         set { SetValue(IsUnmaskedProperty, value); }
      }

      public bool ShowUnmaskButton
      {
         get { return (bool)GetValue(ShowUnmaskButtonProperty); }
         set { SetValue(ShowUnmaskButtonProperty, value); }
      }

      public PasswordBoxEx()
      {
         InitializeComponent();
         // Each edit in the box sets the property, which raises PasswordPropChanged; that callback
         // finds the text already equal and returns.
         PwdBox.PasswordChanged += (sender, args) => Password = PwdBox.Password;
      }

      private static void PasswordPropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (!(d is PasswordBoxEx passwordBoxEx))
         {
            return;
         }

         // A null value clears the box; it is not treated as a missing value.
         var newPassword = e.NewValue?.ToString() ?? string.Empty;
         // Without this check, a property change coming from the box would write the same text
         // back and raise PasswordChanged again.
         if (string.Equals(newPassword, passwordBoxEx.PwdBox.Password))
         {
            return;
         }

         passwordBoxEx.PwdBox.Password = newPassword;
      }

      private static void UnmaskedChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (!(d is PasswordBoxEx passwordBoxEx))
         {
            return;
         }
         // Re-reads the box whenever IsUnmasked flips either way, so anything bound to Password
         // gets the current text.
         passwordBoxEx.Password = passwordBoxEx.PwdBox.Password;
      }

      /// <summary>
      /// Runs on key down, before the key is applied; the PasswordChanged handler then brings the
      /// property up to date.
      /// </summary>
      private void PwdBox_OnKeyDown(object sender, KeyEventArgs e)
      {
         Password = PwdBox.Password;
      }
   }
}
