using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
    public partial class BusyCircle
    {
        // using a DependencyProperty as the backing store for CircleDiameter.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CircleDiameterProperty =
            DependencyProperty.Register("CircleDiameter", typeof(double), typeof(BusyCircle),
                                        new PropertyMetadata(10.0));

        public BusyCircle()
        {
            InitializeComponent();
            // Self as DataContext lets the XAML bind directly to CircleDiameter, with a default of
            // 10.0. This overrides any inherited DataContext.
            DataContext = this;
        }

        public double CircleDiameter
        {
            get { return (double)GetValue(CircleDiameterProperty); }
            set { SetValue(CircleDiameterProperty, value); }
        }
    }
}
