/*
 * Searches the element tree of the currently selected tab by label and shows the matches.
 * SearchAllEntriesCommand collects every element whose label contains the trimmed search text,
 * ignoring case, and marks those elements as searched. It then expands their ancestors and scrolls
 * the first match into view through the TreeView delegate. Results are cached until the search
 * text or the selected tab changes. An empty result later surfaces as an ArgumentException from
 * the SearchString setter, carrying the localized not-found message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.View;
using DrameVel.Cof.ApplicationBuilder.View.Util;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Localisation;
using GalaSoft.MvvmLight.CommandWpf;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class SearchViewModel : CofViewModelBase
    {
        private readonly ApplicationBuilderViewModel _applicationBuilderViewModel;

        /// <summary>
        /// Starts true so the first search builds results. It is set again whenever the text or the
        /// tab changes.
        /// </summary>
        private bool _reInitializeSearch = true;

        /// <summary>
        /// Set by the IsResultEmpty setter and cleared by the next SearchString assignment.
        /// Together the two flags let exactly one following non-blank assignment report the failed
        /// search.
        /// </summary>
        private bool _isResultEmptyAndRecalculated;
        private bool _isResultEmpty;
        private string _searchString = string.Empty;

        private ICofArtefactTabItemViewModel _selectedTab;
        public delegate TreeView GetTreeview();
        /// <summary>
        /// Supplies the tree to scroll. SearchAllEntries calls it directly, so the view must assign
        /// it before the first search that finds matches.
        /// </summary>
        public GetTreeview TreeView;

        private List<CofElementThreeStateViewModel> _resultElements = new List<CofElementThreeStateViewModel>();

        public SearchViewModel(ApplicationBuilderViewModel applicationBuilderViewModel)
        {
            _applicationBuilderViewModel = applicationBuilderViewModel;
        }

        public bool IsResultEmpty
        {
            get { return _isResultEmpty; }
            set
            {
                SetProperty(() => IsResultEmpty, ref _isResultEmpty, value);
                _isResultEmptyAndRecalculated = true;
            }
        }

        public bool IsSearchStringEmpty => string.IsNullOrEmpty(_searchString);

        public string SearchString
        {
            get { return _searchString; }
            set
            {
                SetProperty(() => SearchString, ref _searchString, value);
                _reInitializeSearch = true;
                
                // After a search came back empty, the next non-blank text raises the not-found
                // error once. The new text is already stored by SetProperty, and the flags are
                // reset before throwing, so the assignment after that succeeds.
                if (IsResultEmpty  && _isResultEmptyAndRecalculated && !string.IsNullOrWhiteSpace(_searchString))
                {
                    IsResultEmpty = false;
                    _isResultEmptyAndRecalculated = false;
                    throw new ArgumentException(LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SearchFailed", "Cannot find the text you were looking for."));
                }
                _isResultEmptyAndRecalculated = false;

                RaisePropertyChanged("IsSearchStringEmpty");
            }
        }

        private RelayCommand<ApplicationBuilderView> _searchAllEntriesCommand;

        public System.Windows.Input.ICommand SearchAllEntriesCommand
        {
            get
            {
                if (_searchAllEntriesCommand == null)
                {
                    _searchAllEntriesCommand = new RelayCommand<ApplicationBuilderView>(SearchAllEntries);
                }
                return _searchAllEntriesCommand;
            }
        }

        private RelayCommand _removeSearchCommand;

        public System.Windows.Input.ICommand RemoveSearchCommand
        {
            get
            {
                if (_removeSearchCommand == null)
                {
                    _removeSearchCommand = new RelayCommand(RemoveSearch);
                }
                return _removeSearchCommand;
            }
        }

        private void RemoveSearch()
        {
            // Clears the highlights on the last results. Setting the text to null forces a rebuild
            // on the next search and never throws, since the text is blank.
            _resultElements?.ForEach(el => el.IsSearched = false);
            SearchString = null;
        }

        private void SearchAllEntries(ApplicationBuilderView currentView)
        {
            // Finds the tab control of the selected artefact in the current profile; its selected
            // tab decides which tree is searched.
            _applicationBuilderViewModel.CurrentProfile.TryGetArtefactControlViewModel(_applicationBuilderViewModel.SelectedCofArtefact.CofArtefact, out ICofArtefactTabControlViewModel tabControlViewModel);
            ICofArtefactTabItemViewModel selectedTab = tabControlViewModel.SelectedTabItem;
            // A different tab invalidates the cached results even if the text is unchanged.
            if (selectedTab != _selectedTab)
            {
                _reInitializeSearch = true;
            }
            FillResultElements(selectedTab);

            if (_resultElements == null || _resultElements.Count == 0)
            {
                IsResultEmpty = true;
                RaisePropertyChanged("SearchString");
                // The search box text is written back to itself after the empty result is flagged.
                // The SearchString setter is where that flag becomes the not-found error.
                currentView.SearchTextbox.Text = currentView.SearchTextbox.Text;
                return;
            }

            var focused = false;
            foreach (var resultElement in _resultElements)
            {
                // Every ancestor of every match is expanded, so all matches become reachable in
                // the tree, not only the first.
                for (var current = resultElement?.Parent; current != null; current = current.Parent) 
                {
                    current.IsExpanded = true;
                }

                if (focused) continue;

                var tree = TreeView();
                // Layout is updated so the containers for the nodes just expanded exist before the
                // first match is brought into view.
                tree.UpdateLayout();
                WpfVisualTreeHelper.BringTreeViewElementToView(tree, resultElement);
                focused = true;
            }
            
            // Remembered only after a non-empty search. An empty result leaves the old tab in
            // place, so the next run rebuilds again.
            _selectedTab = selectedTab;
        }

        public void FillResultElements(ICofArtefactTabItemViewModel selectedTab)
        {
            if (_reInitializeSearch)
            {
                // Removes the highlights from the previous matches before the list is replaced.
                _resultElements.ForEach(el => el.IsSearched = false);

                _resultElements = new List<CofElementThreeStateViewModel>();
                // Receives the number of matches found up to the selected element; see
                // FillChildrenCofElement.
                int selectedIndex = -1;
                foreach (CofElementThreeStateViewModel element in selectedTab.TreeViewRootElements)
                {
                    FillChildrenCofElement(element, ref selectedIndex);
                }

                _reInitializeSearch = false;
            }

        }

        private void FillChildrenCofElement(CofElementThreeStateViewModel element, ref int selectedElementIndex)
        {
            // Blank text clears the flag on this element and stops, so no matches are gathered and
            // children are not visited. Earlier highlights were already cleared by the caller.
            if (string.IsNullOrWhiteSpace(_searchString))
            {
                element.IsSearched = false;
                return;
            }
            
            // Separators are skipped together with anything beneath them.
            if (element.CofElement.Type == Model.Enum.ControlType.MenuSeparator
                || element.CofElement.Type == Model.Enum.ControlType.Separator)
                return;
            
            if (element.Label.IndexOf(_searchString.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
            {
                _resultElements.Add(element);
                element.IsSearched = true;
            }

            // Records how many matches exist once the selected element is reached, counting itself
            // if it matched: two earlier matches plus a matching selected element give 3.
            if (element.IsSelected)
            {
                selectedElementIndex = _resultElements.Count;
            }
            
            if (element.Children == null) return;
            // Parents are visited before their children, so the results follow tree order and the
            // first result is the first match in that order.
            foreach (CofElementThreeStateViewModel child in element.Children)
            {
                FillChildrenCofElement(child, ref selectedElementIndex);
            }
        }

    }
}
