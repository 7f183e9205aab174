/*
 * Picks the data template for each tab of an artefact tab strip. The collection view's new-item
 * placeholder gets the new-button template, and artefact tab view models get either the
 * configurable or the standard tab template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    internal class CofArtefactTabItemTemplateSelector : DataTemplateSelector 
    {
        public DataTemplate ConfigurableTabItemTemplate { get; set; }
        public DataTemplate StandardTabItemTemplate { get; set; }
        public DataTemplate NewButtonTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == CollectionView.NewItemPlaceholder)
            {
                return NewButtonTemplate;
            }
            // Any other item gets no template from this selector.
            if (!(item is ICofArtefactTabItemViewModel artefactTabItem))
            {
                return null;
            }
            // For example, an item whose Artefact equals RibbonArtefact gets
            // ConfigurableTabItemTemplate, and every other artefact gets StandardTabItemTemplate.
            return CofArtefact.RibbonArtefact.Equals(artefactTabItem.Artefact) ? ConfigurableTabItemTemplate : StandardTabItemTemplate;
        }
    }
}
