/*
 * Prepares the command context for a paste into a selector. CreateSourceContext asks the paste
 * provider for clipboard data only when none is cached. It then copies the cached strings, the
 * text flag and the display and range flags into a fresh CrClipboardElements model, wraps that
 * model in a CrView keyed by the raw clipboard text, and returns it inside a CrCommandContext.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.views;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    [Serializable]
    public class CrPasteDataCreator
    {
        private ICrSelectorPasteProvider mSelectorPasteProvider;

        private String[] mClipboardElements;

        /// <summary>
        /// This model is rebuilt by every CreateSourceContext call and left out of serialization,
        /// unlike the cached strings and flags.
        /// </summary>
        [NonSerialized]
        private CrClipboardElements mModelClipboardElements;

        private String mClipboardKey;

        private bool mUseDisplayModeText;

        private bool mIsTextContained;

        public CrClipboardElements ModelClipboardElements
        {
            get { return mModelClipboardElements; }
        }

        public string ClipboardKey
        {
            get { return mClipboardKey; }
        }


        public bool UseDisplayModeText
        {
            get { return mUseDisplayModeText; }
            set { mUseDisplayModeText = value; }
        }

        public bool TreatElementsAsRanges { get; set; }

        public bool PasteAsExcludedRanges { get; set; }


        public ICrSelectorPasteProvider SelectorPasteProvider
        {
            get { return mSelectorPasteProvider; }
            set { mSelectorPasteProvider = value; }
        }

        public CoCommandContext CreateSourceContext()
        {
            CoPropertyString key = new CoPropertyString { Value = "ClipboardKey" };
            mModelClipboardElements = new CrClipboardElements(key);

            // Once elements are cached, later calls reuse them along with the earlier text flag
            // and clipboard key, without reading the clipboard again. An empty parsed result
            // leaves the cache empty, so the next call asks the provider once more. The provider
            // has to be set before any call that finds the cache empty.
            if (mClipboardElements == null || mClipboardElements.Length == 0)
            {
                // no data stored already -> invoke provider
                mSelectorPasteProvider.Invoke();

                mIsTextContained = mSelectorPasteProvider.HasText;
                mClipboardElements = mSelectorPasteProvider.GetParsedText();
                mClipboardKey = mSelectorPasteProvider.GetText();
            }

            mModelClipboardElements.StringElements = mClipboardElements;
            mModelClipboardElements.ContainsText = mIsTextContained;
            mModelClipboardElements.UseDisplayModeText = mUseDisplayModeText;
            mModelClipboardElements.TreatElementsAsRanges = TreatElementsAsRanges;
            mModelClipboardElements.PasteAsExcludedRanges = PasteAsExcludedRanges;

            CrView view = new CrView();
            view.ModelObject = mModelClipboardElements;
            view.Key = mClipboardKey;

            CrCommandContext sourceContext = new CrCommandContext(new System.Collections.Generic.List<ICoSelectable>(){view});
            return sourceContext;
        }
    }
}
