/*
 * Adds a leading "No Display" entry to the member-display choices and lets the user pick among the
 * text/key display modes that every selected object supports. UpdateEnabledStateForValues enables
 * or disables each of the five entries from the supported-mode flags and keeps those flags in
 * _keyTextModes. FinalValueListModification then drops the disabled entries, so list positions no
 * longer match the DisplayMode constants. ToDisplayMode uses the stored flags to map a chosen
 * position back to a constant, so the enabled-state update must run before
 * GetRequestedTextKeyDisplayMode. NoDisplay is offered unless a selected object wraps a query-view
 * structure or attribute.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.models.shared;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandChangeOrRemovePresentation : CrCommandChangePresentation
    {
        #region OWN_ENUMS
        /// <summary>
        /// These constants are list positions in Values before the disabled values are removed; a
        /// selection index is mapped back to them through the supported modes.
        /// </summary>
        private const int DisplayModeNoDisplay = 0;
        private const int DisplayModeText = 1;
        private const int DisplayModeKey = 2;
        private const int DisplayModeTextKey = 3;
        private const int DisplayModeKeyText = 4;

        /// <summary>
        /// Entry i holds the mode whose DisplayMode constant is i; ToDisplayMode relies on this
        /// order.
        /// </summary>
        private static readonly CrSelectorTextKeyDisplayMode[] ModesInListOrder =
        {
            CrSelectorTextKeyDisplayMode.NoDisplay, CrSelectorTextKeyDisplayMode.Text, CrSelectorTextKeyDisplayMode.Key,
            CrSelectorTextKeyDisplayMode.TextAndKey, CrSelectorTextKeyDisplayMode.KeyAndText
        };
        #endregion OWN_ENUMS

        /// <summary>
        /// Supported-mode flags from the last UpdateEnabledStateForValues call; they decide which
        /// list entries survived removal.
        /// </summary>
        private CrSelectorTextKeyDisplayMode _keyTextModes;

        /// <summary>
        /// Counts only supported modes, so it turns a position in the trimmed list into a full-list
        /// constant. Example: flags NoDisplay|Key|KeyAndText give position 0 → 0, position 1 → 2
        /// (Key), position 2 → 4 (KeyAndText), and position 3 → CoConstants.UNDEFINED_INT.
        /// </summary>
        private int ToDisplayMode(int position)
        {
            int count = 0;
            for (int i = 0; i < ModesInListOrder.Length; i++)
            {
                // Unsupported modes were removed from Values, so they must not use up a position.
                if ((_keyTextModes & ModesInListOrder[i]) <= 0) continue;
                if (count == position) return i;
                count++;
            }
            return CoConstants.UNDEFINED_INT;
        }

        protected override void Init()
        {
            this.Init("dramevel.ip.bi.pioneer.core.command.changePresentation",
                183,
                CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Member Display"));
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.Enabled = false;
            this.IsUndoable = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            this.IndexOfSeparator = 5;
        }

        public CrCommandChangeOrRemovePresentation(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public CrCommandChangeOrRemovePresentation(CoCommandBase command)
            : base(command)
        {
        }

        protected override void CreateValueList(ICollection<dramevel.ip.bi.pioneer.core.models.shared.CrTextPresentation> textPresentations)
        {
            // Inserting at position 0 moves every base entry up by one, so
            // UpdateEnabledStateForValues can address them with the constants 1 to 4.
            base.CreateValueList(textPresentations);

            // insert NoDisplay at the front of the list
            string localizedText = CoLanguageOptions.GetLocalizedText("mni.selector.NoDisplay", "No Display");
            this.Values.Insert(0, new CoCommandValue(localizedText, DisplayModeNoDisplay));
        }

        protected override void FinalValueListModification()
        {
            // The loop steps back after each removal. Otherwise the entry that slides into the
            // freed slot would be skipped. Example: with entries 1 and 2 disabled, removing 1
            // resets the index to 0, and the next pass looks at the former entry 2.
            for (int index = 0; index < this.Values.Count; index++)
            {
                CoCommandValue value = this.Values[index];

                if (!value.Enabled)
                {
                    this.Values.Remove(value);
                    index--;
                }
            }
        }

        protected override CrSelectorTextKeyDisplayMode GetRequestedTextKeyDisplayMode()
        {
            // Without NoDisplay support the derived mapping is not used, and the base class
            // resolves the selection.
            if ((_keyTextModes & CrSelectorTextKeyDisplayMode.NoDisplay) <= 0) return base.GetRequestedTextKeyDisplayMode();
            // this.Index is a position in the trimmed list, so it is mapped back to a full-list
            // constant first. Values outside 0..4 give Undefined.
            switch (ToDisplayMode(this.Index))
            {
                case DisplayModeNoDisplay:
                    return CrSelectorTextKeyDisplayMode.NoDisplay;
                case DisplayModeText:
                    return CrSelectorTextKeyDisplayMode.Text;
                case DisplayModeKey:
                    return CrSelectorTextKeyDisplayMode.Key;
                case DisplayModeTextKey:
                    return CrSelectorTextKeyDisplayMode.TextAndKey;
                case DisplayModeKeyText:
                    return CrSelectorTextKeyDisplayMode.KeyAndText;
                default:
                    return CrSelectorTextKeyDisplayMode.Undefined;
            }
        }

        protected override void UpdateEnabledStateForValues(CrSelectorTextKeyDisplayMode supportedKeyTextModes)
        {
            // Stored before the null check, so the flags are available even when no value list
            // exists yet.
            _keyTextModes = supportedKeyTextModes; //set to be able to know this information in GetRequestedTextKeyDisplayMode()
            if (this.Values == null) return;

            // NoDisplay
            if (this.Values.Count > DisplayModeNoDisplay)
                this.Values[DisplayModeNoDisplay].Enabled = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.NoDisplay) > 0;

            // Text
            if (this.Values.Count > DisplayModeText)
                this.Values[DisplayModeText].Enabled = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.Text) > 0;

            // Key
            if (this.Values.Count > DisplayModeKey)
                this.Values[DisplayModeKey].Enabled = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.Key) > 0;

            // TextKey
            if (this.Values.Count > DisplayModeTextKey)
                this.Values[DisplayModeTextKey].Enabled = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.TextAndKey) > 0;

            // KeyText
            if (this.Values.Count > DisplayModeKeyText)
                this.Values[DisplayModeKeyText].Enabled = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.KeyAndText) > 0;
        }

        /// <summary>
        /// Returns the untrimmed-list constant, not a trimmed position. A mode value with several
        /// flags set matches no case and gives UNDEFINED_INT.
        /// </summary>
        protected override int GetIndexOfSelectedKeyTextMode(CrSelectorTextKeyDisplayMode keyTextMode)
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
                case CrSelectorTextKeyDisplayMode.NoDisplay:
                    return DisplayModeNoDisplay;
                default:
                    return CoConstants.UNDEFINED_INT;
            }
        }

        protected override CrSelectorTextKeyDisplayMode GetIntersectingKeyTextMode(IReadOnlyList<ICrPresentable> presentables)
        {
            if (presentables == null) return CrSelectorTextKeyDisplayMode.Undefined;
            // Starts from all five flags. An empty list therefore yields every mode, and each
            // presentable can only clear flags.
            CrSelectorTextKeyDisplayMode tempMode = CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text | CrSelectorTextKeyDisplayMode.KeyAndText | CrSelectorTextKeyDisplayMode.TextAndKey | CrSelectorTextKeyDisplayMode.NoDisplay;

            foreach (ICrPresentable presentable in presentables)
            {
                tempMode &= presentable.GetResultSetKeyTextMode();
            }
            return tempMode;
        }

        protected override CrSelectorTextKeyDisplayMode GetIntersectingSupportedKeyTextModes(IReadOnlyList<ICrPresentable> presentables)
        {
            // The loop stops at the first wrapped structure or attribute and returns the base
            // flags without NoDisplay.
            CrSelectorTextKeyDisplayMode tempMode = base.GetIntersectingSupportedKeyTextModes(presentables);
            foreach (ICrPresentable presentable in presentables)
            {
                CrBicsBase bicsBase = presentable as CrBicsBase;
                if (bicsBase != null)
                {
                    if (bicsBase.BicsObject is bics.dataaccess.consumer.queryview.IQvStructure)
                    { // no changes in the structures
                        return tempMode;
                    }
                    else if (bicsBase.BicsObject is bics.dataaccess.consumer.queryview.IQvAttribute)
                    { //since in the navigation panel you can only exclude attributes, you cannot exclude all measures, neither the last attribute of a misc dim
                        return tempMode;
                    }
                }
            }
            // Reached only when no selected object is a structure or attribute. NoDisplay is then
            // added to the base-supported modes.
            return tempMode | CrSelectorTextKeyDisplayMode.NoDisplay;
        }
    }
}
