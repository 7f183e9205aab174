/*
 * Code-behind for a hierarchy-levels dialog that only builds the component tree defined in its
 * XAML and sets no DataContext or handlers in code.
 */
using System.Windows;
using System.Windows.Controls;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for HierarchyLevelsDialog.xaml
    /// </summary>
    public partial class HierarchyLevelsDialog
    {
        #region Class management

        public HierarchyLevelsDialog()
        {
            InitializeComponent();
        }

        #endregion

    }
}
