using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Framework.Properties;


namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
    /// <summary>
    /// Enables very simple text based search behaviour. A standard watermark text can be added, and a clear button
    /// clears the search text.
    /// </summary>
    public partial class SearchBox : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// DependencyProperty SearchText
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register("SearchText", typeof(string), typeof(SearchBox), new FrameworkPropertyMetadata
            {
                DefaultValue = string.Empty,
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

        /// <summary>
        /// DependencyProperty SearchButtonVisible
        /// </summary>
        public static readonly DependencyProperty SearchButtonVisibleProperty =
            DependencyProperty.Register("SearchButtonVisible", typeof(bool), typeof(SearchBox), new PropertyMetadata(true));
        
        /// <summary>
        /// DependencyProperty WatermarkText
        /// </summary>
        public static readonly DependencyProperty WatermarkTextProperty =
             DependencyProperty.Register("WatermarkText", typeof(string), typeof(SearchBox), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty SearchButtonForeground
        /// </summary>
        public static readonly DependencyProperty SearchButtonForegroundProperty =
            DependencyProperty.Register("SearchButtonForeground", typeof(Brush), typeof(SearchBox), new PropertyMetadata(Brushes.DarkGreen));

        /// <summary>
        /// DependencyProperty ClearSearchTextButtonForeground
        /// </summary>
        public static readonly DependencyProperty ClearSearchTextButtonForegroundProperty =
            DependencyProperty.Register("ClearSearchTextButtonForeground", typeof(Brush), typeof(SearchBox), new PropertyMetadata(Brushes.Red));

        /// <summary>
        /// DependencyProperty ClearchSearchTextCommand
        /// </summary>
        public static readonly DependencyProperty ClearchSearchTextCommandProperty =
            DependencyProperty.Register("ClearchSearchTextCommand", typeof(ICommand), typeof(SearchBox), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty SearchCommand
        /// </summary>
        public static readonly DependencyProperty SearchCommandProperty =
            DependencyProperty.Register("SearchCommand", typeof(ICommand), typeof(SearchBox), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty SearchText
        /// </summary>
        public string SearchText
        {
            // The XAML TextBox binds this with UpdateSourceTrigger=PropertyChanged, so every
            // keystroke writes here and two-way bound sources see each character, not just the
            // value on focus loss.
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// DependencyProperty WatermarkText
        /// </summary>
        public string WatermarkText
        {
            get { return (string)GetValue(WatermarkTextProperty); }
            set { SetValue(WatermarkTextProperty, value); }
        }

        /// <summary>
        /// DependencyProperty SearchButtonVisible
        /// </summary>
        public bool SearchButtonVisible
        {
            get { return (bool)GetValue(SearchButtonVisibleProperty); }
            set { SetValue(SearchButtonVisibleProperty, value); }
        }

        /// <summary>
        /// DependencyProperty SearchButtonForeground
        /// </summary>
        public Brush SearchButtonForeground
        {
            get { return (Brush)GetValue(SearchButtonForegroundProperty); }
            set { SetValue(SearchButtonForegroundProperty, value); }
        }

        /// <summary>
        /// DependencyProperty ClearSearchTextButtonForeground
        /// </summary>
        public Brush ClearSearchTextButtonForeground
        {
            get { return (Brush)GetValue(ClearSearchTextButtonForegroundProperty); }
            set { SetValue(ClearSearchTextButtonForegroundProperty, value); }
        }

        /// <summary>
        /// DependencyProperty ClearchSearchTextCommand
        /// </summary>
        public ICommand ClearchSearchTextCommand
        {
            get { return (ICommand)GetValue(ClearchSearchTextCommandProperty); }
            set { SetValue(ClearchSearchTextCommandProperty, value); }
        }

        /// <summary>
        /// DependencyProperty SearchCommand
        /// </summary>
        public ICommand SearchCommand
        {
            get { return (ICommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Main constructor.
        /// </summary>
        public SearchBox()
        {
            InitializeComponent();
            BrushConverter brushConverter = new BrushConverter();
            BorderBrush = (Brush)brushConverter.ConvertFromString("#FFABADB3");
            // The clear command is created here, so a binding on ClearchSearchTextCommand replaces
            // the built-in clear behaviour instead of adding to it.
            ClearchSearchTextCommand = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(ExecuteClearchSearchTextCommand, CanExecuteClearchSearchTextCommand);
        }

        /// <summary>
        /// The can execute clearch search text command method.
        /// </summary>
        /// <returns>
        /// The a Boolean. true if can clear the search text, false if clear 
        /// search text is not possible i.e. search box is empty.
        /// </returns>
        private bool CanExecuteClearchSearchTextCommand()
        {
            // Null and empty both count as nothing to clear; the clear button is also collapsed by
            // the XAML trigger when the text is empty.
            if (string.IsNullOrEmpty(SearchText))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The execute clearch search text command method.
        /// </summary>
        private void ExecuteClearchSearchTextCommand()
        {
            // Empty string rather than null, so the watermark trigger, which matches Value="" on
            // the TextBox text, shows again.
            SearchText = string.Empty;
            // The clear button held focus when clicked and is about to collapse; moving focus back
            // keeps typing possible without a click.
            SearchTextBox.Focus();
        }

        /// <summary>
        /// The on property changed method.
        /// </summary>
        /// <param name="propertyName">
        /// The property name optional caller.
        /// </param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copied to a local so a handler removed on another thread between the check and the
            // call cannot cause a null invocation.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The search text box text changed event handling method.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The text changed event args.
        /// </param>
        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // If the text is empty and the clear button still holds the focus
            if (string.IsNullOrEmpty(SearchTextBox.Text) && ClearButton.IsKeyboardFocused)
            {
                // Focus the search text box ; Otherwise the focus will be lost
                SearchTextBox.Focus();
            }
        }
    }
}
