/*
 * Holds the strings pasted from the clipboard for a selector and turns them into selection
 * components and a user message. The pasted elements, the flags and the component list of matched
 * members are set from outside, and SetupNotMatching then records which elements matched nothing.
 * GetPasteResultMode derives a single outcome from these values, and GetPasteFailedInfoText turns
 * that outcome into localized text. CreateRange and CreateLiteralMember build a range or a literal
 * member for a characteristic from one element, using the parser built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    public class CrClipboardElements : ICoModel
    {
        public const string ExcludingStr = "!";

        private CoPropertyString mKey;

        /// <summary>
        /// Marked NonSerialized, so serialization leaves it out; ContainsRanges and CreateRange
        /// both depend on it.
        /// </summary>
        [NonSerialized]
        private ICrClipboardElementParser parser;

        private bool mContainsText;

        private bool mUseDisplayModeText;

        private IComponentList mPasteComponentList;

        /// <summary>
        /// Both arrays start empty rather than null, so their Length and the loops over them work
        /// before anything is pasted or matched.
        /// </summary>
        private String[] mStringElements;

        private String[] mStringElementsNotMatchingMembers;

        /// <summary>
        /// When set, GetPasteResultMode reports Inconclusive ahead of any match counting, though
        /// missing text still takes precedence.
        /// </summary>
        private bool mPasteResultInconclusive;

        public CrClipboardElements(CoPropertyString iKey)
        {
            this.mKey = iKey;
            mStringElements = new string[] { };
            mStringElementsNotMatchingMembers = new string[] { };

            var parsingOptions = new SelectorConfiguration().PasteMemberParsingOptions.Value;
            parser = new CrClipboardElementParser(parsingOptions);
        }

        /// <summary>
        /// Matches the pasted elements against the given names and stores the ones that found no
        /// match. It copies the elements into a new list when called, so it has to run after
        /// StringElements is set.
        /// </summary>
        public void SetupNotMatching(List<string> iElementsToCheckFor, bool iIgnoreCase)
        {
            var matcher = new CrClipboardElementsMatcher(new List<string>(mStringElements), iElementsToCheckFor);
            mStringElementsNotMatchingMembers = matcher.GetUnmatchedElements(iIgnoreCase).ToArray();
        }

        /// <summary>
        /// The message type is Success in every branch, so only the text tells the outcomes apart;
        /// a mode not listed leaves the text empty.
        /// </summary>
        public string GetPasteFailedInfoText(out CoeMessageType oMessageType)
        {
            oMessageType = CoeMessageType.Success;
            string infoMsg = "";

            switch (GetPasteResultMode())
            {
                case PasteResultMode.FullMatch:
                    infoMsg = CoLanguageOptions.GetLocalizedText("msg.Selector.PasteSuccessful", "Members were pasted");
                    oMessageType = CoeMessageType.Success;
                    break;
                case PasteResultMode.PartialMatch:
                    string textKey;
                    string textValue;

                    // The wording names the presentation the pasted strings were compared in: text
                    // when UseDisplayModeText is set, key otherwise.
                    if (UseDisplayModeText)
                    {
                        textKey = "msg.Selector.PasteUnvStrModeText";
                        textValue =
                            "{0} Members were pasted. The following {1} members could not be pasted into presentation mode text: {2}";
                    }
                    else
                    {
                        textKey = "msg.Selector.PasteUnvStrModeKey";
                        textValue =
                            "{0} Members were pasted. The following {1} members could not be pasted into presentation mode key: {2}";
                    }

                    string notMatchingMembersString = GetNotMatchingMembersString(out int notMatchingMembersCount);

                    // The matched count is the size of the component list, not the element count
                    // minus the unmatched ones. Example: elements A, B, C, two list components and
                    // unmatched B give, with the fallback key wording, "2 Members were pasted. The
                    // following 1 members could not be pasted into presentation mode key: B".
                    int matchingCount = GetMatchingMembersCount();
                    infoMsg = CoLanguageOptions.GetLocalizedText(textKey, textValue, matchingCount,
                        notMatchingMembersCount.ToString(), notMatchingMembersString);

                    break;
                case PasteResultMode.NoMatch:
                    if (UseDisplayModeText)
                    {
                        textKey = "msg.Selector.PasteNoStrModeText";
                        textValue =
                            "No Members were pasted. The following {0} members could not be pasted into presentation mode text: {1}";
                    }
                    else
                    {
                        textKey = "msg.Selector.PasteNoStrModeKey";
                        textValue =
                            "No Members were pasted. The following {0} members could not be pasted into presentation mode key: {1}";
                    }

                    // Here the unmatched count and the unmatched list fill {0} and {1}, because
                    // there is no matched count to report.
                    notMatchingMembersString = GetNotMatchingMembersString(out notMatchingMembersCount);
                    infoMsg = CoLanguageOptions.GetLocalizedText(textKey, textValue,
                        notMatchingMembersCount.ToString(), notMatchingMembersString);

                    break;
                case PasteResultMode.NoValidStringPasted:
                    infoMsg = CoLanguageOptions.GetLocalizedText("msg.Selector.PasteNoText",
                        "No Members were pasted. Only texts can be pasted.");
                    oMessageType = CoeMessageType.Success;
                    break;
                case PasteResultMode.Inconclusive:
                    infoMsg = CoLanguageOptions.GetLocalizedText("msg.Selector.PasteInconclusive",
                        "Filter is set for all valid matches.");
                    oMessageType = CoeMessageType.Success;
                    break;
            }

            return infoMsg;
        }

        private int GetMatchingMembersCount()
        {
            int count = 0;

            if (PasteComponentList != null)
            {
                count = PasteComponentList.size();
            }

            return count;
        }

        /// <summary>
        /// Creates a semicolon separated string of the elements which did not match any member
        /// </summary>
        private string GetNotMatchingMembersString(out int oCount)
        {
            // Example: unmatched x and y give "x;y" with oCount 2. No separator follows the last
            // element, and an empty array gives an empty string with 0.
            oCount = mStringElementsNotMatchingMembers.Length;
            StringBuilder infoBuilder = new StringBuilder();
            for (int i = 0; i < mStringElementsNotMatchingMembers.Length; i++)
            {
                infoBuilder.Append(mStringElementsNotMatchingMembers[i]);
                if (i < mStringElementsNotMatchingMembers.Length - 1)
                {
                    infoBuilder.Append(';');
                }
            }

            return infoBuilder.ToString();
        }

        /// <summary>
        /// The checks run in priority order: no text first, then the inconclusive flag, then the
        /// counts. A null component list counts as zero matches and so yields NoMatch. Any matches
        /// yield PartialMatch when some elements stayed unmatched and FullMatch otherwise.
        /// </summary>
        private PasteResultMode GetPasteResultMode()
        {
            if (ContainsText == false)
            {
                return PasteResultMode.NoValidStringPasted;
            }

            if (mPasteResultInconclusive)
            {
                return PasteResultMode.Inconclusive;
            }

            int matchingMembersCount = 0;
            if (PasteComponentList != null)
            {
                matchingMembersCount = PasteComponentList.size();
            }

            if (matchingMembersCount == 0)
            {
                return PasteResultMode.NoMatch;
            }

            if (matchingMembersCount > 0 && StringElementsNotMatchingMembers.Length > 0)
            {
                return PasteResultMode.PartialMatch;
            }

            if (matchingMembersCount > 0 && StringElementsNotMatchingMembers.Length == 0)
            {
                return PasteResultMode.FullMatch;
            }

            CoLogger.Write("No valid GetPasteResultMode, returning fallback", CoLogger.Severity.Warning);

            return PasteResultMode.NoMatch;
        }

        /// <summary>
        /// the actual pasted elements
        /// </summary>
        public String[] StringElements
        {
            set { mStringElements = value; }
            get { return mStringElements; }
        }

        public bool ContainsText
        {
            get { return mContainsText; }
            set { mContainsText = value; }
        }

        public bool PasteResultInconclusive
        {
            get => mPasteResultInconclusive;
            set => mPasteResultInconclusive = value;
        }

        /// <summary>
        /// Returns true at once when either range flag is set. Otherwise it asks the parser about
        /// each element and stops at the first range, so an empty element array gives false.
        /// </summary>
        public bool ContainsRanges
        {
            get
            {
                if (TreatElementsAsRanges || PasteAsExcludedRanges)
                {
                    return true;
                }

                foreach (string stringElement in StringElements)
                {
                    if (parser.IsRange(stringElement))
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        public bool UseDisplayModeText
        {
            get { return mUseDisplayModeText; }
            set { mUseDisplayModeText = value; }
        }

        /// <summary>
        /// When true, every clipboard string element is meant to be a range
        /// </summary>
        public bool TreatElementsAsRanges { get; set; }

        /// <summary>
        /// When true, every clipboard string element is meant to be an excluded range 
        /// </summary>
        public bool PasteAsExcludedRanges { get; set; }

        /// <summary>
        /// Read-only here; only SetupNotMatching replaces the array.
        /// </summary>
        public string[] StringElementsNotMatchingMembers
        {
            get { return this.mStringElementsNotMatchingMembers; }
        }

        public IComponentList PasteComponentList
        {
            get { return mPasteComponentList; }
            set { mPasteComponentList = value; }
        }

        public CoPropertyString Key
        {
            get { return mKey; }
        }

        /// <summary>
        /// Does nothing, leaving cResult as the caller passed it.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext,
                                   ref CoeCommandAllowed cResult)
        {
        }

        /// <summary>
        /// Each element is written as a tab followed by the element in double quotes, so a and b
        /// give a tab, "a", a tab, "b". If building fails, for instance when StringElements is
        /// null, it logs a warning and falls back to the default object text.
        /// </summary>
        public override string ToString()
        {
            string ret = "";

            try
            {
                StringBuilder buffer = new StringBuilder();

                foreach (string element in StringElements)
                {
                    buffer.Append("\t");
                    buffer.Append("\"");
                    buffer.Append(element);
                    buffer.Append("\"");
                }

                ret = buffer.ToString();
            }
            catch (Exception e)
            {
                ret = base.ToString();

                CoLogger.Write(e, CoLogger.Severity.Warning);
            }

            return ret;
        }

        /// <summary>
        /// Returns null when the parser cannot read the element. Otherwise it creates a RANGE
        /// component on the characteristic, copies the operator and sign, and sets a low or high
        /// bound only for the values the parser found, each as a literal member in the given
        /// presentation. The casts to IInterval assume the created range component implements it.
        /// </summary>
        public IRange CreateRange(ICrCharacteristic iCharacteristic, string iStringElement, Presentation iPresentation)
        {
            ICrSelectionElement selectionElement = parser.Parse(iStringElement);

            if (selectionElement != null)
            {
                var range =
                        (IRange)iCharacteristic.Characteristic.createSelectionComponent(Selection.ComponentType.RANGE);

                range.setOperator(selectionElement.Operator);
                range.setSign(selectionElement.Sign);

                if (selectionElement.LowValue != null)
                {
                    var lowValue = iCharacteristic.Characteristic.createPresentationLiteralMember();
                    lowValue.setValue(iPresentation, selectionElement.LowValue);
                    ((IInterval)range).setLow(lowValue);
                }

                if (selectionElement.HighValue != null)
                {
                    var highValue = iCharacteristic.Characteristic.createPresentationLiteralMember();
                    highValue.setValue(iPresentation, selectionElement.HighValue);
                    ((IInterval)range).setHigh(highValue);
                }

                return range;
            }

            return null;
        }

        /// <summary>
        /// No parsing takes place: the element is unescaped and set whole as the literal's value in
        /// the given presentation.
        /// </summary>
        public ILiteralMember CreateLiteralMember(ICrCharacteristic crCharacteristic, string lStringElement,
                                                  Presentation lPresentationKey)
        {
            ILiteralMember literal = crCharacteristic.Characteristic.createPresentationLiteralMember();
            literal.setValue(lPresentationKey, CoEscapeUtil.UnEscape(lStringElement));
            return literal;
        }
    }
}
