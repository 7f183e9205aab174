/*
 * Code-behind for the properties panel that turns edits made in its controls into change
 * notifications on the panel's PropertiesPanelViewModel. Binding source updates, combo box
 * selections and activation-state checks each find the affected property and pass it to
 * RaiseCofElementPropertyChanged on the panel's data context. Pressing Return in a text box moves
 * focus onward instead of reaching the text box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View
{
    public partial class PropertiesPanelView
    {
          public PropertiesPanelView()
          {
              InitializeComponent();
          }

          private void OnSourceUpdated(object sender, DataTransferEventArgs e)
          {
              var uiElement = e.TargetObject as FrameworkElement;

              RaiseCofElementPropertyChanged(uiElement);
          }

          private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
          {
              // The IsLoaded check filters out selection changes raised before the combo box has
              // finished loading.
              if (sender is ComboBox comboBox && comboBox.IsLoaded)
              {
                    RaiseCofElementPropertyChanged(comboBox);
              }
          }

          private void RaiseCofElementPropertyChanged(FrameworkElement uiElement)
          {
              // Controls whose data context is not a PropertyViewModel carry no property to
              // report, so they are ignored.
              if (!(uiElement.DataContext is PropertyViewModel uiElementContext))
              {
                    return;
              }
              if (DataContext is PropertiesPanelViewModel dataContext)
              {
                    dataContext.RaiseCofElementPropertyChanged(uiElementContext.ControlPoperty);
                    // A change to an Image property also raises a change for the current
                    // container's first ImageData property. When there is no current container or
                    // no ImageData property, only the Image change is raised.
                    if (uiElementContext.ControlPoperty.Type == PropertyType.Image)
                    {
                        var property = dataContext.CurrentPropertiesContainer?.Properties.FirstOrDefault(p => p.Type == PropertyType.ImageData);
                        if (property != null)
                        {
                              dataContext.RaiseCofElementPropertyChanged(property);
                        }
                    }
              }
          }

           private void ActivationState_OnChecked(object sender, RoutedEventArgs e)
          {
              if ((sender as CheckBox)?.DataContext is ActivationStateViewModel activationStateViewModel)
              {
                    var property = activationStateViewModel.Property;
                    if ((DataContext is PropertiesPanelViewModel dataContext) && (property != null))
                    {
                        dataContext.RaiseCofElementPropertyChanged(property.ControlPoperty);
                    }
              }
         }

         private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
         {
            var inputTextBox = e.OriginalSource as UIElement;

            // Marking Return as handled keeps the text box from receiving it. Focus then moves to
            // the next element downward instead.
            if (e.Key == Key.Return && inputTextBox != null && inputTextBox is TextBox)
            {
               e.Handled = true; 
               inputTextBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
            }
         }
    }
}
