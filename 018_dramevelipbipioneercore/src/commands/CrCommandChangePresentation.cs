/*
 * Offers a member-display menu for the attributes or characteristics behind the selected views.
 * The first four entries switch how keys and texts are shown (text, key, text and key, key and
 * text). Optional entries after a separator apply a text presentation. UpdateVisibleState
 * intersects what all selected presentables support and currently show, rebuilds the value list,
 * enables only modes every presentable supports and checks the shared current choice.
 * ExecuteCommand captures query-view state from the first view before changing anything, applies
 * the chosen entry to each presentable and asks the first view's query view to redisplay. Undo and
 * Redo replay that captured state.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using System.Collections.Generic;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.pioneer.core.selector;
    using dramevel.ip.bi.pioneer.core.utils;

    [Serializable]
    public class CrCommandChangePresentation : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Positions of the four fixed mode entries in Values. CreateValueList adds them in this
        /// order, and GetRequestedTextKeyDisplayMode, GetIndexOfSelectedKeyTextMode and
        /// UpdateEnabledStateForValues all index by them, so these must change together.
        /// </summary>
        private const int DisplayModeText = 0;
        private const int DisplayModeKey = 1;
        private const int DisplayModeTextKey = 2;
        private const int DisplayModeKeyText = 3;

        /// <summary>
        /// First index after the fixed mode entries. ExecuteCommand treats any Index below it as a
        /// key/text mode and any Index at or above it as a possible text presentation, and the
        /// checkmark loop in UpdateVisibleState scans from here. The default 4 matches the
        /// separator added after the four modes.
        /// </summary>
        protected int IndexOfSeparator { get; set; } = 4;

        /// <summary>
        /// Set by CaptureUndoState on each execution that finds presentables; while it is null,
        /// Undo and Redo return false.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange { get; private set; }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.changePresentation", 183,
                CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Member Display"));
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            // Starts disabled; UpdateVisibleState enables it once the selection holds at least one
            // presentable and changing commands are allowed.
            Enabled = false;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CrCommandChangePresentation(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public CrCommandChangePresentation(CoCommandBase command)
            : base(command)
        {
        }

        protected override bool ExecuteCommand()
        {
            // An empty list means no selected view maps to an attribute or characteristic, so
            // nothing is changed, no undo state is captured and false is returned.
            var presentables = GetPresentables(CommandContext);
            if (presentables == null || presentables.Count == 0)
            {
                return false;
            }

            // Captured before any presentable is modified so Undo can restore the earlier state;
            // it reads only the first view's model object.
            CaptureUndoState();

            // Index 0 to 3 maps to Text, Key, TextAndKey or KeyAndText, which is then set on each
            // presentable; an Index the switch does not map gets Undefined, which is applied only
            // if it compares above zero.
            if (Index < IndexOfSeparator)
            {
                var keyTextMode = GetRequestedTextKeyDisplayMode();
                if (keyTextMode > 0)
                {
                    foreach (var presentable in presentables)
                    {
                        presentable.SetResultSetKeyTextMode(keyTextMode);
                    }
                }
            }
            else if (Values[Index].Tag is CrTextPresentation textPresentation)
            {
                // Entries past the separator carry their CrTextPresentation in Tag, set by
                // CreateValueList, and that same object is applied to each presentable.
                foreach (var presentable in presentables)
                {
                    presentable.SetTextPresentation(textPresentation);
                }
            }

            // Runs for both branches, even when no mode or presentation was applied, and the
            // method then reports a change.
            RaiseRedisplayNecessary();
            return true;
        }

        public override bool Undo()
        {
            // False when the command has not run yet or no undo state could be created from the
            // model object.
            return UndoQueryViewStateChange != null && UndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            return UndoQueryViewStateChange != null && UndoQueryViewStateChange.Redo();
        }
        
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Any of these conditions hides and disables the command and drops its value list: no
            // views, no presentable among them, or the manager disabling changing commands.
            var presentables = GetPresentables(commandContext);
            if (presentables == null || presentables.Count == 0 ||
                CommandProcessor.CommandManager.DisableChangingCommands)
            {
                UpdateVisibleStateForInvalidCommandContext();
                return;
            }

            // The current state shared by all presentables, used below only to place checkmarks.
            var intersectingKeyTextMode = GetIntersectingKeyTextMode(presentables);
            var intersectingTextPresentation = GetIntersectingTextPresentation(presentables);

            // update value list
            var intersectedSupportedKeyTextModes = GetIntersectingSupportedKeyTextModes(presentables);
            var intersectingTextPresentations = GetIntersectingSupportedTextPresentations(presentables);

            var intersectedSupportedKeyTextModesOrg = intersectedSupportedKeyTextModes;
            // When the ordinary intersection leaves only Key, the extended supported modes are
            // used instead. Example: one presentable supports Text and Key and another supports
            // only Key, so the intersection is Key. If the extended call returns Key and Text,
            // both entries are enabled.
            if (intersectedSupportedKeyTextModes == CrSelectorTextKeyDisplayMode.Key)
            {
                intersectedSupportedKeyTextModes = GetIntersectingSupportedKeyTextModesExtended(presentables);
            }

            // True whenever the extended modes replaced the ordinary intersection; in that case no
            // mode entry gets a checkmark, even though more entries may be enabled.
            var noSupportForExtendedModes = intersectedSupportedKeyTextModesOrg != intersectedSupportedKeyTextModes;

            // The list is rebuilt on every update, so entries, enabled flags and checkmarks are
            // recomputed from scratch. The presentation section appears only when the presentables
            // share at least one supported presentation.
            CreateValueList(intersectingTextPresentations);
            UpdateEnabledStateForValues(intersectedSupportedKeyTextModes);

            // Set checkmark of key text mode
            int index = -1;
            if (!noSupportForExtendedModes)
            {
                // Returns -1 unless the intersected current mode is exactly one of the four modes.
                // A selection whose presentables show different modes, such as Text and Key,
                // intersects to neither and gets no checkmark.
                index = GetIndexOfSelectedKeyTextMode(intersectingKeyTextMode);
            }
            if (index >= 0 && index < Values.Count)
            {
                // Icon 100 together with ToggleState marks the entry as the current choice; the
                // same pair marks text presentations below.
                Values[index].IconID = 100;
                Values[index].ToggleState = true;
            }

            // Set checkmark for text presentation
            for (var i = IndexOfSeparator; i < Values.Count; i++)
            {
                // The scan starts at the separator, and entries whose Tag is not a CrPresentation
                // are skipped; only a presentation equal to the one shared by every presentable is
                // checked.
                var textPresentation = Values[i].Tag as CrPresentation;
                if (textPresentation != null && textPresentation.Equals(intersectingTextPresentation))
                {
                    Values[i].IconID = 100;
                    Values[i].ToggleState = true;
                }
            }

            FinalValueListModification();

            Enabled = true;
            VisibleInContextMenu = true;

            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
        }

        /// <summary>
        /// Extension point for derived commands to adjust the finished list; UpdateVisibleState
        /// calls it after checkmarks are set and before Enabled becomes true. The base
        /// implementation does nothing.
        /// </summary>
        protected virtual void FinalValueListModification()
        {
        }

        /// <summary>
        /// Starts from a mask holding all four flags and ANDs in each presentable's extended
        /// supported modes, queried with false. Null input gives Undefined, and an empty list keeps
        /// all four flags.
        /// </summary>
        private CrSelectorTextKeyDisplayMode GetIntersectingSupportedKeyTextModesExtended(IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null)
            {
                return CrSelectorTextKeyDisplayMode.Undefined;
            }


            var intersectingKeyTextModes = CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text |
                 CrSelectorTextKeyDisplayMode.KeyAndText |
                 CrSelectorTextKeyDisplayMode.TextAndKey;

            foreach (var presentable in presentables)
            {
                intersectingKeyTextModes = intersectingKeyTextModes & presentable.GetSupportedKeyTextModesExtended(false);
            }

            return intersectingKeyTextModes;
        }

        protected override void CreateValueList()
        {
            // Without a collection, only the four mode entries are built.
            CreateValueList(null);
        }

        /// <summary>
        /// Builds Values in a fixed order: Text, Key, Text and Key, then Key and Text at indexes 0
        /// to 3. Only when presentations are supplied, a separator follows at index 4, then one
        /// entry per presentation with the presentation as Tag. An existing list is cleared and
        /// reused.
        /// </summary>
        protected virtual void CreateValueList(ICollection<CrTextPresentation> textPresentations)
        {
            if (Values == null)
            {
                Values = new List<CoCommandValue>();
            }
            else
            {
                Values.Clear();
            }

            var textKey = CoLanguageOptions.GetLocalizedText("mni.selector.DisplayName", "Key");
            var textText = CoLanguageOptions.GetLocalizedText("mni.selector.DisplayCaption", "Text");
            var textKeyText = CoLanguageOptions.GetLocalizedText("mni.selector.DisplayNameCaption", "Key and Text");
            var textTextKey = CoLanguageOptions.GetLocalizedText("mni.selector.DisplayCaptionName", "Text and Key");

            // Added in index order so each value's own constant matches its position.
            Values.Add(new CoCommandValue(textText, DisplayModeText));
            Values.Add(new CoCommandValue(textKey, DisplayModeKey));
            Values.Add(new CoCommandValue(textTextKey, DisplayModeTextKey));
            Values.Add(new CoCommandValue(textKeyText, DisplayModeKeyText));

            if (textPresentations != null && textPresentations.Count > 0)
            {
                Values.Add(new CoCommandValue("-"));

                foreach (var textPresentation in textPresentations)
                {
                    Values.Add(new CoCommandValue(textPresentation.GetText(), textPresentation));
                }
            }
        }

        protected override void OnCommandChanged(CoCommandChangedEventArgs eventArgs)
        {
            // When the command's Enabled flag changes, every value is set to that same state,
            // replacing any per-mode enabled state set earlier. A Visible change is raised only if
            // at least one value actually changed.
            if (eventArgs.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                var updateMenu = false;
                foreach (var commandValue in Values)
                {
                    if (commandValue.Enabled != Enabled)
                    {
                        commandValue.Enabled = Enabled;
                        updateMenu = true;
                    }
                }

                if (updateMenu)
                {
                    // This nested call carries the Visible flag, so it skips the loop and goes
                    // straight to the base handler.
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
                }
            }

            base.OnCommandChanged(eventArgs);
        }

        private void CaptureUndoState()
        {
            // Uses only the first selected view, even when several presentables are changed.
            var modelObject = GetModelObject(CommandContext);

            UndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(modelObject);
            // A null result from CreateFromModelObject leaves nothing captured, so Undo and Redo
            // then return false.
            UndoQueryViewStateChange?.CaptureState();
        }

        private void RaiseRedisplayNecessary()
        {
            if (CommandContext?.FirstView == null)
            {
                return;
            }

            // Only the first view's query view is asked to redisplay; a model object without one
            // is skipped.
            CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject)?.RaiseRedisplayNecessary();
        }

        /// <summary>
        /// Translates the selected Index into a mode; any Index other than the four fixed positions
        /// yields Undefined.
        /// </summary>
        protected virtual CrSelectorTextKeyDisplayMode GetRequestedTextKeyDisplayMode()
        {
            switch (Index)
            {
                case DisplayModeText:
                    return CrSelectorTextKeyDisplayMode.Text;
                case DisplayModeKey:
                    return CrSelectorTextKeyDisplayMode.Key;
                case DisplayModeTextKey:
                    return CrSelectorTextKeyDisplayMode.TextAndKey;
                case DisplayModeKeyText:
                    return CrSelectorTextKeyDisplayMode.KeyAndText;
            }

            return CrSelectorTextKeyDisplayMode.Undefined;
        }

        /// <summary>
        /// Each fixed entry is enabled only if its flag is in the supported mask, and the count
        /// checks skip entries a shorter list lacks. Example: a mask of Key and TextAndKey enables
        /// indexes 1 and 2 and disables 0 and 3.
        /// </summary>
        protected virtual void UpdateEnabledStateForValues(CrSelectorTextKeyDisplayMode supportedKeyTextModes)
        {
            if (Values == null)
            {
                return;
            }

            if (Values.Count > 0)
            {
                Values[DisplayModeText].Enabled = (supportedKeyTextModes &
                                                   CrSelectorTextKeyDisplayMode.Text) > 0;
            }

            if (Values.Count > 1)
            {
                Values[DisplayModeKey].Enabled = (supportedKeyTextModes &
                                                  CrSelectorTextKeyDisplayMode.Key) > 0;
            }

            if (Values.Count > 2)
            {
                Values[DisplayModeTextKey].Enabled = (supportedKeyTextModes &
                                                      CrSelectorTextKeyDisplayMode.TextAndKey) > 0;
            }

            if (Values.Count > 3)
            {
                Values[DisplayModeKeyText].Enabled = (supportedKeyTextModes &
                                                      CrSelectorTextKeyDisplayMode.KeyAndText) > 0;
            }
        }

        /// <summary>
        /// Inverse of GetRequestedTextKeyDisplayMode. It matches whole enum values, so a combined
        /// or empty mask returns -1 and nothing is checked.
        /// </summary>
        protected virtual int GetIndexOfSelectedKeyTextMode(CrSelectorTextKeyDisplayMode keyTextMode)
        {
            switch (keyTextMode)
            {
                case CrSelectorTextKeyDisplayMode.Text:
                    return DisplayModeText;
                case CrSelectorTextKeyDisplayMode.Key:
                    return DisplayModeKey;
                case CrSelectorTextKeyDisplayMode.TextAndKey:
                    return DisplayModeTextKey;
                case CrSelectorTextKeyDisplayMode.KeyAndText:
                    return DisplayModeKeyText;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Returns the first presentable's text presentation only if every presentable's
        /// presentation equals it; any difference, or a null first presentation, yields null.
        /// </summary>
        private CrTextPresentation GetIntersectingTextPresentation(IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null)
            {
                return null;
            }

            if (presentables.Count == 0)
            {
                return null;
            }

            var presentation = presentables[0].GetTextPresentation();
            if (presentation == null)
            {
                return null;
            }

            foreach (var presentable in presentables)
            {
                if (!presentation.Equals(presentable.GetTextPresentation()))
                {
                    return null;
                }
            }

            return presentation;
        }

        private ICollection<CrTextPresentation> GetIntersectingSupportedTextPresentations(
            IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null)
            {
                return null;
            }

            if (presentables.Count == 0)
            {
                return null;
            }

            // Seeded from the first presentable and narrowed by each one. The first is intersected
            // again, which leaves the seed unchanged. Duplicates collapse through the set's
            // equality.
            var intersectingPresentations = new HashSet<CrTextPresentation>(presentables[0].GetSupportedTextPresentations());
            foreach (var presentable in presentables)
            {
                intersectingPresentations.IntersectWith(presentable.GetSupportedTextPresentations());
            }

            return intersectingPresentations;
        }

        /// <summary>
        /// Starts from all four flags and ANDs in each presentable's current result-set mode, so
        /// only flags every presentable has set survive. Null input gives Undefined.
        /// </summary>
        protected virtual CrSelectorTextKeyDisplayMode GetIntersectingKeyTextMode(IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null)
            {
                return CrSelectorTextKeyDisplayMode.Undefined;
            }

            var intersectingKeyTextModes = CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text |
                 CrSelectorTextKeyDisplayMode.KeyAndText |
                 CrSelectorTextKeyDisplayMode.TextAndKey;

            foreach (var presentable in presentables)
            {
                intersectingKeyTextModes = intersectingKeyTextModes & presentable.GetResultSetKeyTextMode();
            }

            return intersectingKeyTextModes;
        }


        /// <summary>
        /// The same intersection over each presentable's supported modes; UpdateVisibleState uses
        /// it to decide which mode entries are enabled.
        /// </summary>
        protected virtual CrSelectorTextKeyDisplayMode GetIntersectingSupportedKeyTextModes(IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null)
            {
                return CrSelectorTextKeyDisplayMode.Undefined;
            }

            var intersectingKeyTextModes = CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text |
                 CrSelectorTextKeyDisplayMode.KeyAndText |
                 CrSelectorTextKeyDisplayMode.TextAndKey;

            foreach (var presentable in presentables)
            {
                intersectingKeyTextModes = intersectingKeyTextModes & presentable.GetSupportedKeyTextModes();
            }

            return intersectingKeyTextModes;
        }

        private void UpdateVisibleStateForInvalidCommandContext()
        {
            Enabled = false;
            VisibleInContextMenu = false;
            // Leaves the command with no value list until a later successful UpdateVisibleState
            // rebuilds it.
            Values = null;

            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
        }

        private List<ICrPresentable> GetPresentables(CoCommandContext commandContext)
        {
            // Views without a model object, or whose model object is neither an attribute nor a
            // characteristic, are left out. The result can therefore be empty, but it holds no
            // nulls.
            if (commandContext?.Views == null)
            {
                return null;
            }

            var presentableList = new List<ICrPresentable>();
            foreach (var iView in commandContext.Views)
            {
                var presentable = GetPresentable(iView);
                if (presentable != null)
                {
                    presentableList.Add(presentable);
                }
            }

            return presentableList;
        }

        private ICrPresentable GetPresentable(ICoSelectable selectable)
        {
            if (selectable?.ModelObject == null)
            {
                return null;
            }

            // An attribute is preferred. The characteristic lookup runs only when the model object
            // is not an attribute, and a null result there means the view is skipped.
            var crQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(selectable.ModelObject);
            if (crQvAttribute != null)
            {
                return crQvAttribute;
            }

            return CrTypes.Instance.TryGetCrQvCharacteristic(selectable.ModelObject);
        }

        private ICoModel GetModelObject(CoCommandContext commandContext)
        {
            return commandContext?.FirstView?.ModelObject;
        }
    }
}
