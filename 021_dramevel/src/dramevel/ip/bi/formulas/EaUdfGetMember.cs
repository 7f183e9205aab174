/*
 * Resolves one dimension member of a data provider's result set and returns it as a cell value:
 * its key, text or internal key, or one of its attributes. CalculateValue checks the
 * "dimension=member" argument and the data provider, finds the dimension by key, by text or as the
 * localized Measures structure, then asks GetMemberFromCache for the member. GetMemberFromCache
 * tries cache lookups by external key, internal key and text, then falls back to a hierarchy-node
 * or characteristic query in GetMemberForCharacteristic, which records each result in the cache's
 * manual lookup table. The member found is kept in mSelection and exposed through Selection and
 * CurrentMember. A handler registered during calculation invalidates that selection when the
 * provider's result set is reset, and Release detaches it again.
 */
using Selection = dramevel.ip.bi.pioneer.core.asymmetric.Selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.asymmetric;
using System;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Implementing ICharacteristicMemberFormula lets callers read the member resolved by the last
    /// CalculateValue through Selection and CurrentMember.
    /// </summary>
    [Serializable]
    public class EaUdfGetMember : EaUdfBase, ICharacteristicMemberFormula
    {
        public const string CalculateValueTickerName = "EaUdfGetMember.CalculateValue";
        public const string OverallTickerName = "EaUdfGetMember.Overall";

        /// <summary>
        /// Provider key parameter; VerifyDp on it yields the live data provider in CalculateValue,
        /// and its DpKey filters events in Dpm_ModelChangedEvent.
        /// </summary>
        private EaDataProviderParameter mDpKey;
        private EaStringParameter mDimensionMember;
        private EaStringParameter mDisplay;
        /// <summary>
        /// Created with the provider key and no member; CalculateValue overwrites its member on
        /// every run that reaches the member lookup, including with null.
        /// </summary>
        private Selection mSelection;
        /// <summary>
        /// Set once the ModelChangedEvent handler is attached, so CalculateValue subscribes at most
        /// once and Release only unsubscribes when a subscription was made.
        /// </summary>
        private bool mDPMEventRegistered;

        /// <summary>
        /// Member stored in the selection by the last CalculateValue that reached the lookup; null
        /// before that or when the lookup failed.
        /// </summary>
        public ICharacteristicMember CurrentMember => ((IResolvedMemberSelection)Selection)?.GetMember();
        public ISelection Selection => mSelection;

        /// <summary>
        /// Builds the three parameter objects first because InitParameters only assigns their
        /// values.
        /// </summary>
        public EaUdfGetMember(string iDpKey, string iDimensionMember, string iDisplay)
            : base(FormulaNames.SAPGetMember)
        {
            mDpKey = new EaDataProviderParameter();
            // Links the provider parameter back to this formula before its key is set in
            // InitParameters.
            mDpKey.SetUdfFunc(this);

            mDimensionMember = new EaStringParameter();
            mDisplay = new EaStringParameter();

            InitParameters(iDpKey, iDimensionMember, iDisplay);
        }

        /// <summary>
        /// A null or empty display falls back to Text, so a call with only the provider and
        /// "Region=North" returns the member's text.
        /// </summary>
        private void InitParameters(string iDpKey, string iDimensionMember, string iDisplay)
        {
            if (string.IsNullOrEmpty(iDisplay))
            {
                iDisplay = Presentations.Text;
            }

            mDpKey.DpKey = iDpKey;
            mDimensionMember.StringValue = iDimensionMember;
            mDisplay.StringValue = iDisplay;

            // The selection is rebuilt from the raw key with no member yet; the member is attached
            // later by CalculateValue.
            mSelection = new Selection(iDpKey, null);
        }

        /// <summary>
        /// Compares only the provider, dimension-member and display parameters; the selection and
        /// event registration are ignored, and any object of another type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = true;

            if (obj is EaUdfGetMember)
            {
                EaUdfGetMember o = (EaUdfGetMember)obj;

                if (mDpKey == null && o.mDpKey != null)
                {
                    isEqual = false;
                }
                else if (!mDpKey.Equals(o.mDpKey))
                {
                    isEqual = false;
                }


                if (mDimensionMember == null && o.mDimensionMember != null)
                {
                    isEqual = false;
                }
                else if (!mDimensionMember.Equals(o.mDimensionMember))
                {
                    isEqual = false;
                }


                if (mDisplay == null && o.mDisplay != null)
                {
                    isEqual = false;
                }
                else if (!mDisplay.Equals(o.mDisplay))
                {
                    isEqual = false;
                }
            }
            else
            {
                isEqual = false;
            }

            return (isEqual);
        }

        /// <summary>
        /// Hash uses only FormulaName and none of the parameters that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Each early return leaves either an error value or null in CurrentValue and records the
        /// reason with SetLastError; on success CurrentValue holds the display string or attribute
        /// value chosen by the display parameter.
        /// </summary>
        public override void CalculateValue()
        {
            InitValue();

            // An empty dimension member is a missing-parameter error shown as a value error.
            if (string.IsNullOrEmpty(mDimensionMember.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Dimension Member");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            // The argument must contain '=' between dimension and member, as in "Region=North";
            // without it there is nothing to split below.
            if (mDimensionMember.StringValue.IndexOf('=') == -1)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                CurrentValue = CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            ICrDataProvider dp = null;
            // VerifyDp returns null on success and sets dp; any other return is an error value
            // that is kept as the cell result.
            CurrentValue = mDpKey.VerifyDp(out dp);
            if (CurrentValue != null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            //register for the model changed event
            if (!mDPMEventRegistered && LatestCaller != null)
            {
                dp.DataProviderManager.ModelChangedEvent += Dpm_ModelChangedEvent;
                mDPMEventRegistered = true;
            }

            // Formula-driven providers skip this check; any other provider without a result set
            // yields N/A.
            if (!dp.IsFormulaDriven && !dp.IsResultSetAvailable())
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, mDpKey.DpKey);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                return;
            }

            CrResultSetCache resultSetCache = dp.CrQueryView.GetCreateResultSetCache();
            // "Region=North" gives "Region" and "North"; only the first two parts are used, each
            // unescaped for its role.
            string[] dimMemarr = CoEscapeUtil.Split(mDimensionMember.StringValue, '=');
            string dimensionValue = EaFormulaHelper.UnEscapeFormulaDimension(dimMemarr[0]);
            string memberValue = EaFormulaHelper.UnEscapeFormulaMember(dimMemarr[1], resultSetCache.IgnoreEscapingForSlashHashAndSlashDoubleHash);
            ICharacteristic characteristic = null;

            // first try to find the dimension by its key
            characteristic = resultSetCache.GetDimensionByKey(dimensionValue);

            // then try to find the dimension by its text
            if (characteristic == null)
            {
                characteristic = resultSetCache.GetDimensionByText(dimensionValue);
            }

            // if no dimension was found and the name is Measures, use the key figure structure
            if (characteristic == null && dimensionValue.Equals(CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures"), StringComparison.InvariantCultureIgnoreCase))
            {
                characteristic = resultSetCache.GetKeyFiguresStructure();
            }

            // An unknown dimension leaves the cell value null rather than an error value.
            if (characteristic == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Member", mDimensionMember.StringValue);
                CurrentValue = null;
                return;
            }

            //search for the dim member combination in the cache
            ICharacteristicMember member = null;
            // clientValidationOnly is false here so the lookup may fall through to the
            // characteristic queries in GetMemberForCharacteristic.
            member = GetMemberFromCache(resultSetCache, characteristic, memberValue, false);
            // Stored before the null check so CurrentMember always reflects the latest lookup,
            // even a failed one.
            mSelection.SetMember(member);

            if (member == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                CurrentValue = null;
                return;
            }

            IUnmodifiableList presDrivenList = null;
            IUnmodifiableList characteristicPres = null;

            // Hierarchy nodes take their presentations from the node type; other members from
            // their characteristic.
            if (member.getType() == MemberType.HIERARCHY_NODE)
            {
                presDrivenList = ((INode)member).getNodeType().getPresentationsForType(PresentationType.RESULT_SET);
                characteristicPres = ((INode)member).getNodeType().getPresentations();
            }
            else
            {
                presDrivenList = member.getCharacteristic().getPresentationsForType(PresentationType.RESULT_SET);
                characteristicPres = member.getCharacteristic().getPresentations();
            }

            //get display string for the found dim member combination from the cache
            if (string.Compare(mDisplay.StringValue, Presentations.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                CrPresentation preferredKeyPresentation = CrPresentation.GetPreferredKeyPresentation(presDrivenList);

                if (preferredKeyPresentation == null)
                {
                    preferredKeyPresentation = CrPresentation.GetPreferredKeyPresentation(characteristicPres);
                }

                if (preferredKeyPresentation != null)
                {
                    CurrentValue = CrBicsResultSetHelper.getCharacteristicMemberText(member, preferredKeyPresentation.Presentation);
                }
                else
                {
                    CurrentValue = member.getDisplayString();
                }
            }
            else if (string.Compare(mDisplay.StringValue, Presentations.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                CrPresentation preferredTextPresentation = CrPresentation.GetPreferredTextPresentation(presDrivenList);

                if (preferredTextPresentation == null)
                {
                    preferredTextPresentation = CrPresentation.GetPreferredTextPresentation(characteristicPres);
                }

                if (preferredTextPresentation != null)
                {
                    CurrentValue = CrBicsResultSetHelper.getCharacteristicMemberText(member, preferredTextPresentation.Presentation);
                }
                else
                {
                    CurrentValue = member.getDisplayString();
                }
            }
            else if (string.Compare(mDisplay.StringValue, Presentations.InternalKey, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Internal_Key returns the member's technical name.
                CurrentValue = member.getName();
            }
            else
            {
                // Any other display value is parsed as an attribute name with an optional
                // presentation suffix.
                CurrentValue = GetAttributeValue(characteristic, member);
            }

            // Strings get CRLF turned into LF and are typed as String; error values and other
            // objects keep their type.
            if (CurrentValue is string)
            {
                CurrentValue = ((string)CurrentValue).Replace("\r\n", "\n");
                ValueType = CreValueType.String;
            }
        }

        /// <summary>
        /// presentationName limits which of the key, internal-key and text cache lookups run; null
        /// or empty tries all three in that order. The hierarchy or characteristic fallback runs
        /// whenever those fail, unless clientValidationOnly is set, in which case only cache
        /// lookups and the node-syntax checks happen.
        /// </summary>
        public static ICharacteristicMember GetMemberFromCache(CrResultSetCache cache, ICharacteristic characteristic, string dimensionMemberValue, bool clientValidationOnly, string presentationName = null)
        {
            ICharacteristicMember member = null;

            // A null characteristic or value returns null before the cache is touched.
            if (characteristic == null || dimensionMemberValue == null)
            {
                return null;
            }

            // Presentation names match case-insensitively through ToLower.
            if (string.IsNullOrEmpty(presentationName) || presentationName.ToLower().Equals(Presentations.Key.ToLower()))
            {
                //try key first
                member = cache.GetDimensionMemberByExternalKey(characteristic, dimensionMemberValue);
            }

            if (member == null)
            {
                //try InternalKey
                if (string.IsNullOrEmpty(presentationName) || presentationName.ToLower().Equals(Presentations.InternalKey.ToLower()))
                {
                    member = cache.GetDimensionMemberByInternalKey(characteristic, dimensionMemberValue);
                }
                if (member == null)
                {
                    //try text
                    if (string.IsNullOrEmpty(presentationName) || presentationName.ToLower().Equals(Presentations.Text.ToLower()))
                    {
                        member = cache.GetDimensionMemberByText(characteristic, dimensionMemberValue);
                    }
                }

                if (member == null)
                {
                    // TEXT is the default, replaced by the text presentation set on the query's
                    // characteristic when it has one.
                    Presentation textPresentation = Presentation.TEXT;

                    CrPresentation pres = cache.GetQuery().GetCharacteristic(characteristic.getName()).GetTextPresentation();

                    if (pres != null && pres.Presentation != null)
                    {
                        textPresentation = pres.Presentation;
                    }

                    if (characteristic.isHierarchyAssigned())
                    {
                        string nodeKeyString = null;
                        IInfoObject hierarchyOrNodetype = null;

                        //try node
                        Regex nodeRegex = new Regex(@"^\+\S*\(\S*\)$");

                        if (nodeRegex.Match(dimensionMemberValue).Success)
                        {
                            //extract node key
                            int lastIndexChar = dimensionMemberValue.LastIndexOf('(');
                            nodeKeyString = dimensionMemberValue.Substring(1, lastIndexChar - 1);

                            // "+(REGION)" yields an empty node key and returns null.
                            if (string.IsNullOrEmpty(nodeKeyString))
                            {
                                return null;
                            }

                            //extract node type
                            string nodetypeString = dimensionMemberValue.Substring(lastIndexChar + 1, (dimensionMemberValue.Length - (lastIndexChar) - 1) - 1);

                            hierarchyOrNodetype = characteristic.getHierarchy().getNodeType(nodetypeString);

                            // A node type unknown to the hierarchy returns null.
                            if (hierarchyOrNodetype == null)
                            {
                                return null;
                            }
                        }
                        else
                        {
                            // A value not in node syntax is looked up as a leaf against the
                            // hierarchy's characteristic using the whole string.
                            hierarchyOrNodetype = characteristic.getHierarchy().getCharacteristic();
                            nodeKeyString = dimensionMemberValue;
                        }

                        if (!clientValidationOnly)
                        {
                            member = GetMemberForCharacteristic(cache, hierarchyOrNodetype, nodeKeyString, textPresentation);
                        }
                    }
                    else if (!clientValidationOnly)
                    {
                        member = GetMemberForCharacteristic(cache, characteristic, dimensionMemberValue, textPresentation);
                    }
                }
            }

            return member;
        }

        /// <summary>
        /// Looks in the cache's manual lookup table, then asks the characteristic by its preferred
        /// key presentation, then by the default text presentation, and records the outcome in the
        /// table for the next call.
        /// </summary>
        private static ICharacteristicMember GetMemberForCharacteristic(CrResultSetCache iCache, IInfoObject iCharacteristic, string iDimensionMemberValue, Presentation iDefaulTextPresentation)
        {
            ICharacteristicMember member = null;

            // first step is manual lookup with the key presentation
            if (iCache.GetManualLookupDimensionMember(iCharacteristic, iDimensionMemberValue, out member))
            {
                return member;
            }

            // DISPLAY_KEY is used unless the characteristic declares a preferred key presentation.
            Presentation presentationForLookup = Presentation.DISPLAY_KEY;
            CrPresentation keyPresentation = CrPresentation.GetPreferredKeyPresentation(iCharacteristic.getPresentations());
            if (keyPresentation != null)
            {
                presentationForLookup = keyPresentation.Presentation;
            }

            member = (ICharacteristicMember)iCharacteristic.getMember(iDimensionMemberValue, presentationForLookup);
            // A literal member on a connection where ValuesAreNotValidatedAgainstHana is true is
            // retried after loading all members, so a real member with that value is returned
            // instead when one exists.
            if (member != null
                && member.getType().Equals(MemberType.LITERAL_MEMBER)
                && ValuesAreNotValidatedAgainstHana(iCharacteristic))
            {
                //load the members allready to ensure we get a valid Literal member if we can find one..
                iCharacteristic.getMembers();
                member = (ICharacteristicMember)iCharacteristic.getMember(iDimensionMemberValue, presentationForLookup);
            }

            //fall back if failed with Key
            if (member == null)
            {
                //fall back for Hanakeys
                if (iCharacteristic.getMemberAccessPresentations().getSupportedObjects().contains(iDefaulTextPresentation))
                {
                    member = (ICharacteristicMember)iCharacteristic.getMember(iDimensionMemberValue, iDefaulTextPresentation);
                }

                // Both ignore flags are saved, forced on for this one message pull after a failed
                // key lookup, then put back so the session's settings are left as they were.
                bool ignoreSystemMessageBrain626Tmp = EaSession.Instance.Messenger.IgnoreSystemMessageBrain626;
                bool ignoreSystemMessageBrain599Tmp = EaSession.Instance.Messenger.IgnoreSystemMessageBrain599;
                EaSession.Instance.Messenger.IgnoreSystemMessageBrain626 = true;
                EaSession.Instance.Messenger.IgnoreSystemMessageBrain599 = true;
                EaSession.Instance.Messenger.PullBicsMessages();
                EaSession.Instance.Messenger.IgnoreSystemMessageBrain626 = ignoreSystemMessageBrain626Tmp;
                EaSession.Instance.Messenger.IgnoreSystemMessageBrain599 = ignoreSystemMessageBrain599Tmp;
            }

            // if the member was found and it was not null the manual lookup table will get updated in AddManualLookupDimensionMember
            iCache.AddManualLookupDimensionMember(iCharacteristic, iDimensionMemberValue, member);

            return member;
        }

        /// <summary>
        /// True only when the AllowLiteralMemberSelectionsInVariablesHana setting is on and the
        /// dimension's connection is a CrInaConnectionImplementation over a HanaInaConnection; a
        /// null selector gives false.
        /// </summary>
        private static bool ValuesAreNotValidatedAgainstHana(IInfoObject dimension)
        {
            if (!VariableConfiguration.Instance.AllowLiteralMemberSelectionsInVariablesHana.Value)
            {
                return false;
            }

            if (dimension.getSelector()?.getSystemDescription()
                          .getConnection() is CrInaConnectionImplementation inaConnection)
            {
                return inaConnection.HttpConnection is HanaInaConnection;
            }
            return false;
        }
        /// <summary>
        /// "Color_Text" reads attribute "Color" as text, "Color_Internal_Key" as internal key and
        /// "Color_Key" or plain "Color" as key. A display with '_' but none of these suffixes, such
        /// as "Net_Weight", is used whole as the attribute name with key presentation.
        /// </summary>
        private object GetAttributeValue(ICharacteristic iCharacteristic, IInfoObjectMember iMember)
        {
            object attrValue = null;
            string attrName = null;
            string display = Presentations.Key;

            if (!mDisplay.StringValue.Contains("_"))
            {
                attrName = mDisplay.StringValue;
            }
            else
            {
                int indexPresentationType = -1;

                // "_Internal_Key" is tested before "_Key" because it also ends in "_Key".
                if (mDisplay.StringValue.EndsWith("_Internal_Key", StringComparison.InvariantCultureIgnoreCase))
                {
                    indexPresentationType = mDisplay.StringValue.IndexOf("_Internal_Key", StringComparison.InvariantCultureIgnoreCase);
                    display = Presentations.InternalKey;
                }
                else if (mDisplay.StringValue.EndsWith("_Key", StringComparison.InvariantCultureIgnoreCase))
                {
                    indexPresentationType = mDisplay.StringValue.IndexOf("_Key", StringComparison.InvariantCultureIgnoreCase);
                    display = Presentations.Key;
                }
                else if (mDisplay.StringValue.EndsWith("_Text", StringComparison.InvariantCultureIgnoreCase))
                {
                    indexPresentationType = mDisplay.StringValue.IndexOf("_Text", StringComparison.InvariantCultureIgnoreCase);
                    display = Presentations.Text;
                }

                // A suffix at index 0, such as "_Text" alone, leaves the whole string as the
                // attribute name.
                if (indexPresentationType > 0)
                {
                    attrName = EaFormulaHelper.UnEscapeFormulaDimension(mDisplay.StringValue.Substring(0, indexPresentationType));
                }
                else
                {
                    attrName = mDisplay.StringValue;
                }
            }

            IAttribute attr = null;
            attr = iCharacteristic.getAttribute(attrName);

            //if there is no attribute with this name
            if (attr == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                attrValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return attrValue;
            }

            IAttributeMember attrMem = iMember.getAttributeMember(attr);
            //attribute found, but not belonging to member
            if (attrMem == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                attrValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
            else if (string.Compare(display, Presentations.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                CrPresentation preferredTextPresentation = null;
                IUnmodifiableList datasourceTextPresList = attrMem.getInfoObject().getPresentationsForType(PresentationType.RESULT_SET);
                IUnmodifiableList allTextPresentations = ((IMdInfoObject)attrMem.getInfoObject()).getPresentations();

                preferredTextPresentation = CrPresentation.GetPreferredTextPresentation(datasourceTextPresList);

                if (preferredTextPresentation == null)
                {
                    preferredTextPresentation = CrPresentation.GetPreferredTextPresentation(allTextPresentations);
                }

                if (preferredTextPresentation == null)
                {
                    preferredTextPresentation = CrPresentation.Constants.TEXT;
                }

                attrValue = attrMem.getBaseValue(preferredTextPresentation.Presentation);
            }
            else if (string.Compare(display, Presentations.InternalKey, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                attrValue = attrMem.getName();
            }
            else
            {
                CrPresentation preferredKeyPresentation = null;
                IUnmodifiableList datasourceKeyPresList = attrMem.getInfoObject().getPresentationsForType(PresentationType.RESULT_SET);
                IUnmodifiableList allKeyPresentations = ((IMdInfoObject)attrMem.getInfoObject()).getPresentations();

                preferredKeyPresentation = CrPresentation.GetPreferredKeyPresentation(datasourceKeyPresList);

                if (preferredKeyPresentation == null)
                {
                    preferredKeyPresentation = CrPresentation.GetPreferredKeyPresentation(allKeyPresentations);
                }

                if (preferredKeyPresentation == null)
                {
                    preferredKeyPresentation = CrPresentation.Constants.DISPLAY_KEY;
                }

                attrValue = attrMem.getBaseValue(preferredKeyPresentation.Presentation);
            }

            return attrValue;
        }

        /// <summary>
        /// Invalidates the selection only for a ResultSetReset event from the provider whose key
        /// matches this formula's; other events and providers are ignored.
        /// </summary>
        private void Dpm_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            CrDataProviderEventArgs crDataProviderEventArgs = iEventArgs as CrDataProviderEventArgs;

            if (crDataProviderEventArgs != null && crDataProviderEventArgs.DataProvider.Key.StringValue.Equals(mDpKey.DpKey) && crDataProviderEventArgs.Type == CrDataProviderEventType.ResultSetReset)
            {
                mSelection?.Invalidate();
            }
        }

        /// <summary>
        /// Detaches the handler and clears the flag so a later CalculateValue can subscribe again.
        /// </summary>
        public override void Release()
        {
            if (mDPMEventRegistered)
            {
                GetModelWbApplication().DataProviderManager.ModelChangedEvent -= Dpm_ModelChangedEvent;
            }

            mDPMEventRegistered = false;
        }

        /// <summary>
        /// Display option names; CalculateValue and GetAttributeValue compare them
        /// case-insensitively, while GetMemberFromCache compares lowercased copies.
        /// </summary>
        public static class Presentations
        {
            internal const string Key = "Key";
            internal const string Text = "Text";
            internal const string InternalKey = "Internal_Key";
        }
    }
}
