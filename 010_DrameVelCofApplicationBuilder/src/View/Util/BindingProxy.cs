using System.Windows;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
     /// <summary>
     /// Introduced this class in order to breakthrough the databinding context issue in
     /// DataGridColumn, since the DataGridColumn is not the logic child of DataGrid.It will 
     /// use this class as a bridge to fetch the ments form DataGrid
     /// </summary> 
    internal class BindingProxy : Freezable
    {
         /// <summary>
         /// Freezable requires this factory to create copies; each copy is a new BindingProxy.
         /// </summary>
         protected override Freezable CreateInstanceCore()
         {
             return new BindingProxy();
         }

         /// <summary>
         /// Bind this in a resource to a value from the DataContext; elements outside the visual
         /// tree read it back through the resource. The default is null.
         /// </summary>
         public object Data
         {
              get => GetValue(DataProperty);
              set => SetValue(DataProperty, value);
         }

         public static readonly DependencyProperty DataProperty =
              DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

    }
}
