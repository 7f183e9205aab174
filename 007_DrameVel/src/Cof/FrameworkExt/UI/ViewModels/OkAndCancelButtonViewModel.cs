using System;
using System.Windows.Input;
using GalaSoft.MvvmLight;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    /// <summary>
    ///   Supports common UI for Ok and Cancel buttons
    /// </summary>
    public class OkAndCancelButtonViewModel : ViewModelBase
    {
        private readonly Func<string, string, string> mLanguageOptionsGetLocalizedTextCallback;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iLanguageOptionsGetLocalizedTextCallback">The method to call for translated texts</param>
        /// <remarks>
        ///   The methods parameters are
        ///      text id 
        ///      default text
        ///   The result is the localized text
        /// </remarks>
        public OkAndCancelButtonViewModel(Func<string, string, string> iLanguageOptionsGetLocalizedTextCallback)
        {
            // English fallbacks, kept when no localisation callback is supplied.
            OkButtonText = "OK";
            CancelButtonText = "Cancel";

            mLanguageOptionsGetLocalizedTextCallback = iLanguageOptionsGetLocalizedTextCallback;
            // A null callback is allowed. The callback receives the text id and the default text,
            // and its result replaces the fallback as is, even if it returns null.
            if (mLanguageOptionsGetLocalizedTextCallback != null)
            {
                OkButtonText = mLanguageOptionsGetLocalizedTextCallback.Invoke("btn.Ok", "OK");
                CancelButtonText = mLanguageOptionsGetLocalizedTextCallback.Invoke("btn.Cancel", "Cancel");
            }
            
        }

        /// <summary>
        /// <see cref="string"/> - localized "OK"
        /// </summary>
        public string OkButtonText { get; private set; }
        /// <summary>
        /// <see cref="string"/> - localized "Cancel"
        /// </summary>
        public string CancelButtonText { get; private set; }
        /// <summary>
        /// <see cref="ICommand"/> to bind the Ok button to (used in xaml)
        /// </summary>
        public ICommand OkCommand { get; set; }
        /// <summary>
        /// <see cref="ICommand"/> to bind the Cancel button to (used in xaml)
        /// </summary>
        public ICommand CancelCommand { get; set; }
        /// <summary>
        /// <see cref="object"/> may be used to pass additional parameters when binding this view in xaml
        /// </summary>
        public object OKBindable { get; set; }
    }
}
