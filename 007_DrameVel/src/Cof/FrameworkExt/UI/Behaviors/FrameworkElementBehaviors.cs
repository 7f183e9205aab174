using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.Interfaces.Utils;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// Class that implements the EUDC font support behaviour
    /// </summary>
    public class FrameworkElementBehaviors
    {
        #region Class Variables

        /// <summary>
        /// Property for SupportEudc
        /// </summary>
        public static readonly DependencyProperty SupportEudcProperty = DependencyProperty.RegisterAttached(
         "SupportEudc", typeof(bool), typeof( FrameworkElementBehaviors ), new PropertyMetadata( false, SupportEudcPropertyChanged ) );

        ///<summary>
        /// Regex to find the EUDC appending to a font family string.
        /// </summary>
        private const string EUDC_REGEX_STRING = "(,.+#EUDC$)";

        /// <summary>
        /// Pattern to find the EUDC appending to a font family string.
        /// </summary>
        private static Regex _eudcRegex = new Regex(EUDC_REGEX_STRING, RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

        /// <summary>
        /// Instance to an <see cref="IFontHelper">IFontHelper</see> instance.
        /// </summary>
        protected static IFontHelper _fontHelper;


        #endregion

        #region Behaviors

        /// <summary>
        /// Gets the value of EUDC 
        /// </summary>
        /// <param name="obj">given object</param>
        /// <returns>value of SupportEudc</returns>
        public static bool GetSupportEudc( DependencyObject obj )
        {
            // The cast to bool is valid because the property is registered as bool with a default
            // of false.
            return ( bool )obj.GetValue( SupportEudcProperty );
        }

        /// <summary>
        /// Sets the value of SupportEudc
        /// </summary>
        /// <param name="obj">given object</param>
        /// <param name="value">new value for SupportEudc</param>
        public static void SetSupportEudc( DependencyObject obj, bool value )
        {
            obj.SetValue( SupportEudcProperty, value );
        }

        /// <summary>
        /// Will be executed when the value of SupportEudc property is changed.
        /// </summary>
        /// <param name="d">changed dependency object</param>
        /// <param name="e">changed args</param>
        private static void SupportEudcPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            try
            {
                // Non-FrameworkElement targets are ignored quietly instead of throwing.
                if( !( d is FrameworkElement frameworkElement ) )
                {
                    return;
                }

                // Ensure we've received a corretly value and it has been changed.
                if( !Boolean.TryParse( e.NewValue.ToString(), out bool isEudcSupported ) )
                {
                    // The value is bool by registration, so this parse only turns the boxed value
                    // into a local flag.
                    return;
                }

                // The comparison is by reference on boxed values, so it is normally false; calling
                // twice in a row is harmless only because the supplement step skips a family that
                // already ends in EUDC.
                if( e.NewValue == e.OldValue )
                {
                    return;
                }

                // Ensure we have access to the Font Helper.
                if( _fontHelper == null )
                {
                    // The shared FontHelper instance is used unless a derived class injected
                    // another helper first.
                    SetFontHelper( FontHelper.Instance );
                }

                if( isEudcSupported )
                {
                    SupplementFontFamilyWithEudcFont( frameworkElement );
                }
                else
                {
                    RemoveEudcFontFromFontFamily( frameworkElement );
                }
            }
            catch( Exception exp )
            {
                // The catch only logs, so a failure never reaches the XAML parser and the element
                // keeps its old font.
                string frameworkElementName = null;
                if( d is FrameworkElement element )
                {
                    frameworkElementName = element.Name;
                }

                TraceLog.Error( FrameworkLogCategory.Default, exp, string.IsNullOrWhiteSpace( frameworkElementName ) ? $"Setting EUDC Property to {e.NewValue} failed." : $"Setting EUDC Property to {e.NewValue} failed for control {frameworkElementName}." );
            }
        }

        /// <summary>
        /// Sets an instance of a <see cref="IFontHelper">IFontHelper</see>.
        /// </summary>
        /// <param name="fontHelperInstance">An instance of <see cref="IFontHelper">IFontHelper</see> which is used to get FontHelper Information.</param>
        protected static void SetFontHelper( IFontHelper fontHelperInstance )
        {
            _fontHelper = fontHelperInstance;
        }


        /// <summary>
        /// Supplements the current <see cref="FontFamily">FontFamily</see> of the <see cref="FrameworkElement">FrameworkElement</see> with its EUDC variant.
        /// </summary>
        /// <param name="frameworkElement">The <see cref="FrameworkElement">FrameworkElement</see> which should be extended with information from FontHelper</param>
        /// <exception cref="InvalidOperationException">Thrown when font helper service hasn't been initialized, yet.</exception>
        protected static void SupplementFontFamilyWithEudcFont( FrameworkElement frameworkElement )
        {
            // Ensure we've used the method correct and SetFontHelper has been called prior calling this method.
            if( _fontHelper == null )
            {
                // The property callback always sets the helper before calling here; this guard is
                // for derived classes that call the method directly.
                throw new InvalidOperationException( $"{nameof( IFontHelper )} hasn't been initialized yet." );
            }

            // Ensure Eudc Fonts are available
            if( !_fontHelper.EudcFontsAvailable )
            {
                // Without EUDC fonts on the system the family is left as it is.
                return;
            }

            // Ensure the dependny object exepcts FontFamily type.
            if( !( frameworkElement.GetValue( TextElement.FontFamilyProperty ) is FontFamily originalFontFamily ) )
            {
                return;
            }

            string fontFamilyString = originalFontFamily.Source;

            // If EUDC has been already added, no reconstruction has to be done.
            if( _eudcRegex.IsMatch( fontFamilyString ) )
            {
                // The pattern matches a comma-separated part ending in "#EUDC", case insensitive;
                // an existing match is not appended twice.
                return;
            }

            // Get the EUDC extended font string from Font Helper..
            var supplementedFontFamilyString = _fontHelper.GetFontFamilySupplementedWithEudcFontStringForWpf( fontFamilyString );

            // Create a new font family, fill it with the information and put it back to the objetc.
            var fontFamily = new FontFamily( supplementedFontFamilyString );
            // A local value is set, which overrides an inherited or styled font family from now
            // on.
            frameworkElement.SetValue( TextElement.FontFamilyProperty, fontFamily );
        }

        /// <summary>
        /// Removes the EUDCish postfix from the current <see cref="FontFamily">FontFamily</see> of the <see cref="FrameworkElement"/>.
        /// </summary>
        /// <param name="frameworkElement">The <see cref="FrameworkElement">FrameworkElement</see> whose EUDC font should be removed</param>
        protected static void RemoveEudcFontFromFontFamily( FrameworkElement frameworkElement )
        {
            // Ensure the dependny object exepcts FontFamily type.
            if (!(frameworkElement.GetValue(TextElement.FontFamilyProperty) is FontFamily originalFontFamily))
            {
                  // The element keeps its font family unchanged when it holds no FontFamily value.
                  return;
            }

            string fontFamilyString = originalFontFamily.Source;

            // Look for the EUDC postfix.
            Match strippableEudcPostfix = _eudcRegex.Match(fontFamilyString);

            // Ensure the string contains the EUDC postfix.
            if(strippableEudcPostfix.Success)
            {
                // The match starts at the comma, so "Arial, X#EUDC" becomes "Arial".
                fontFamilyString = fontFamilyString.Remove( strippableEudcPostfix.Index, strippableEudcPostfix.Length );
            }

            // Create a new font family with this information as there no helper methods for this operation.
            var fontFamily = new FontFamily( fontFamilyString );
            // A local value is written even when nothing was removed, which also overrides an
            // inherited font.
            frameworkElement.SetValue( TextElement.FontFamilyProperty, fontFamily );
        }

        #endregion
    }
}
