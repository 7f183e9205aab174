/*
 * Code-behind of a user control that exposes a bindable ValueInfo dependency property, null by
 * default, for its XAML to show or edit.
 */
using System.Windows;
using System.Windows.Controls;
using BiControls.SystemReplacement.ViewModel;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Interaction logic for PropertyEditor.xaml
    /// </summary>
    public partial class PropertyEditor : UserControl
    {

        #region Constructors

        public PropertyEditor()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        //Below is the DependencyProperty that will support binding support
        public static readonly DependencyProperty ValueInfoProperty =
            DependencyProperty.Register(
                nameof(ValueInfo),
                typeof(PropertyValueInfo),
                typeof(PropertyEditor),
                new PropertyMetadata(null));

        /// <summary>
        /// This is only a CLR wrapper: WPF bindings and styles set ValueInfoProperty directly
        /// without calling this setter.
        /// </summary>
        public PropertyValueInfo ValueInfo
        {
            get => (PropertyValueInfo)GetValue(ValueInfoProperty);
            set => SetValue(ValueInfoProperty, value);
        }
        #endregion
    }
}
