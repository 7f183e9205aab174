/*
 * Declares what a cell style editor view model exposes for binding: short and long texts for
 * context, scope and style, the add-style button text and image id, the current CellStyleRule,
 * observable scope and style lists, an editability flag, and commands for scope change, style
 * change and adding a style.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.controls.models;

namespace BiExcelBase.ViewModels.Interfaces
{
    internal interface ICellStyleViewModel
    {
        //Texts
        string ContextShortText { get; }

        string ScopeShortText { get; }

        string StyleShortText { get; }

        string ContextLongText { get; }

        string ScopeLongText { get; }

        string StyleLongText { get; }

        string AddStyleButtonText { get; }

        string AddStyleButtonImageId { get; }

        //Data
        CellStyleRule CellStyleRule { get; }

        ObservableCollection<string> ObservableScopes { get; }

        ObservableCollection<string> ObservableStyles { get; }

        bool IsEditable { get; }

        //Commands
        ICommand ScopeChangedCommand { get; }

        ICommand StyleChangedCommand { get; }

        ICommand AddStyleCommand { get; }
    }
}
