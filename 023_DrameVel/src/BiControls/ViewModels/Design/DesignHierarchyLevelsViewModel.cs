/*
 * Builds a fixed list of hierarchy levels for the levels dialog: a select-all entry, ten numbered
 * levels and a disabled leaves level. The constructor fetches localized captions and then calls
 * BuildList. BuildList fills Levels and finally derives the select-all entry's three-state check
 * from the other entries. The commands are never assigned, so they stay null.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using BiControls.ViewModels.Interfaces;
using BiControls.ViewModels.Models;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;

namespace BiControls.ViewModels.Design
{
    /// <summary>
    ///   Design Hierarchy Levels View Model
    /// </summary>
    public class DesignHierarchyLevelsViewModel : CloseableViewModel, IHierarchyLevelsViewModel
    {
        public string DialogTitle { get; private set; }
        public ObservableCollection<HierarchyLevel> Levels { get; private set; }
        public ICommand OkCommand { get; private set; }
        public string OkButtonText { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public string CancelButtonText { get; private set; }
        public ICommand SelectCheckBoxCommand { get; private set; }

        /// <summary>
        ///   Constructor
        /// </summary>
        public DesignHierarchyLevelsViewModel()
        {
            DialogTitle = CoLanguageOptions.GetLocalizedText("tit.showLevels", "Show Levels");
            OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            BuildList();
        }

        /// <summary>
        ///   Build dummy levels list
        /// </summary>
        private void BuildList()
        {
            Levels = new ObservableCollection<HierarchyLevel>();

            // Ends as one past the last loop level (10), so the leaves level is numbered right
            // after level 9.
            var levelNumber = 0;

            // Level number -1 sets it apart from the real levels; with a null ILevel, Set sees no
            // change from the initial null, so getLevelNumber is never called.
            var selectAll = new HierarchyLevel("SelectAll", CoLanguageOptions.GetLocalizedText("chk.levels.selAll", "Select All"),
                                               -1, null) {IsChecked = true, IsSelectAll = true};
            Levels.Add(selectAll);

            for (var levelCounter = 0; levelCounter < 10; levelCounter++)
            {
                var level = new HierarchyLevel("level " + levelCounter, "level " + levelCounter, levelCounter, null);
                switch (levelCounter)
                {
                    // Levels 2, 4, 6 and 7 start checked and the rest keep the constructor's
                    // false, which gives select-all a mixed state.
                    case 2:
                    case 4:
                    case 6:
                    case 7:
                        level.IsChecked = true;
                        break;
                }
                // A left margin of 20 indents the real levels relative to the select-all entry.
                level.Margin = new Thickness(20, 0, 0, 0);
                Levels.Add(level);
                levelNumber = levelCounter + 1;
            }

            // Disabled and already checked from the start.
            var leaveLevel = new HierarchyLevel("LeavesLevel", "Leaves Level", levelNumber, null)
            {
                Margin = new Thickness(20, 0, 0, 0),
                IsEnabled = false,
                IsChecked = true,
                IsLeavesLevel = true
            };
            Levels.Add(leaveLevel);

            // Scans every entry except select-all: allMatch stays true only if all of them are
            // checked, and noneMatch only if none is; a null check counts as unchecked.
            var allMatch = true;
            var noneMatch = true;

            foreach (var hierarchyLevel in Levels)
            {
                if (!hierarchyLevel.IsSelectAll && (hierarchyLevel.IsChecked == null || hierarchyLevel.IsChecked == false))
                {
                    allMatch = false;
                }

                if (!hierarchyLevel.IsSelectAll && hierarchyLevel.IsChecked == true)
                {
                    noneMatch = false;
                }
            }

            // A mixed result gives null, which is indeterminate; here level 0 is unchecked and
            // level 2 checked, so it ends null. Otherwise select-all mirrors allMatch.
            if (!allMatch && !noneMatch)
            {
                selectAll.IsChecked = null;
            }
            else
            {
                selectAll.IsChecked = allMatch;
            }
        }
    }
}
