/*
 * Manages the input variables of an application's queries in one of two modes, chosen by the
 * MergeVariables property. In merged mode a single BICS variable container service handles
 * listing, checking, submitting, synchronizing and cancelling for all queries; it is created
 * lazily through the VariableContainer property and released by Release. Otherwise each operation
 * walks the data providers and acts on the variable processor of each provider's query view or
 * selector, mostly only for providers with SyncRequested set and often stopping at the first
 * failure. The prompt helpers check whether any such processor has input variables before asking
 * the session's prompt service to show a dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

using dramevel.ip.bi.bics.dataaccess.preparation;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.core.models.variants;
using Configuration = dramevel.ip.bi.pioneer.common.Configuration;

#pragma warning disable 1591

// ReSharper disable once CheckNamespace

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrVariableContainer : CrModelBase, IReleasable
    {
        public const string PROPERTY_FORCE_PROMPT_ON_INITIAL_REFRESH = "ForcePromptOnInitialRefresh";
        public const string PROPERTY_STORE_PROMPT_IN_DOCUMENT = "StorePromptsInDocument";
        public const string PROPERTY_MERGE_VARIABLES = "MergeVariables";

        /// <summary>
        /// Decides between the merged container and per-provider processors; its initial value
        /// comes from the variable configuration.
        /// </summary>
        private readonly CoPropertyBool mMergeVariables;
        private bool mPreventRestart = false;
        private readonly CoPropertyBool mForcePromptOnInitialRefresh;
        private readonly CoPropertyBool mStorePromptsInDocument;

        private IVariableContainer mVariableContainer = null;
        /// <summary>
        /// Returns null when merging is off. Otherwise the container is created on first access and
        /// cached; if creation yields null because there is no BICS application, null is cached, so
        /// the next access tries again.
        /// </summary>
        public IVariableContainer VariableContainer => !MergedRuntime ? null : mVariableContainer ?? (mVariableContainer = CreateVariableContainer());

        public bool MergedRuntime => MergeVariables.BoolValue;
        public CoPropertyBool MergeVariables => mMergeVariables;

        public bool PreventRestart
        {
            get { return mPreventRestart; }
            set { mPreventRestart = value; }
        }

        public CoPropertyBool ForcePromptOnInitialRefresh => mForcePromptOnInitialRefresh;

        public CoPropertyBool StorePromptsInDocument => mStorePromptsInDocument;

        /// <summary>
        /// All three settings raise EhPropertyChangedEvent when changed; forcing the prompt starts
        /// off, and storing prompts starts on.
        /// </summary>
        public CrVariableContainer(ICrModel iApp)
            : base(iApp)
        {
            mForcePromptOnInitialRefresh = new CoPropertyBool();
            mForcePromptOnInitialRefresh.Name = PROPERTY_FORCE_PROMPT_ON_INITIAL_REFRESH;
            mForcePromptOnInitialRefresh.BoolValue = false;
            mForcePromptOnInitialRefresh.Text =
                CoLanguageOptions.GetLocalizedText("chk.wbSet.showPrompt", "Force Prompt on Initial Refresh");
            mForcePromptOnInitialRefresh.PropertyChangedEvent += EhPropertyChangedEvent;

            mStorePromptsInDocument = new CoPropertyBool();
            mStorePromptsInDocument.Name = PROPERTY_STORE_PROMPT_IN_DOCUMENT;
            mStorePromptsInDocument.BoolValue = true;
            mStorePromptsInDocument.Text =
                CoLanguageOptions.GetLocalizedText("chk.wbSet.storePromptWb", "Store Prompts with Workbook");
            mStorePromptsInDocument.PropertyChangedEvent += EhPropertyChangedEvent;

            mMergeVariables = new CoPropertyBool();
            mMergeVariables.Name = PROPERTY_MERGE_VARIABLES;
            mMergeVariables.BoolValue = common.Configuration.VariableConfiguration.Instance.MergeVariables.Value;
            mMergeVariables.Text = CoLanguageOptions.GetLocalizedText("chk.wbSet.mergeVars", "Merge Variables");
            mMergeVariables.PropertyChangedEvent += EhPropertyChangedEvent;
        }

        /// <summary>
        /// Returns true both when no prompt is needed and when the prompt service returns true;
        /// only a false result from the service, logged as a user cancel, gives false. In
        /// precalculation mode no dialog is raised and the result is true.
        /// </summary>
        public bool ShowVariablePromptIfPossible()
        {
            CoLogger.Write("Showing variable prompt if possible...", CoLogger.Severity.Verbose);
            var result = true;
            if (VariableScreenPossible())
            {
                result = CrSession.Instance.VariablePromptService.LaunchVariablePrompt(ModelApplication, null);
                if (!result)
                {
                    CoLogger.Write("User canceled Variable Prompt.", CoLogger.Severity.Verbose);
                }
            }
            return result;
        }

        /// <summary>
        /// Same as the parameterless overload but limited to one provider, which is also handed to
        /// the prompt service.
        /// </summary>
        public bool ShowVariablePromptIfPossible(ICrDataProvider iDataProvider)
        {
            CoLogger.Write("Showing variable prompt if possible...", CoLogger.Severity.Verbose);
            var result = true;
            if (VariableScreenPossible(iDataProvider))
            {
                result = CrSession.Instance.VariablePromptService.LaunchVariablePrompt(ModelApplication, iDataProvider);
                if (!result)
                {
                    CoLogger.Write("User canceled Variable Prompt.", CoLogger.Severity.Verbose);
                }
            }
            return result;
        }

        public bool VariableScreenPossible()
        {
            return VariableScreenPossible(ModelApplication.DataProviderManager);
        }

        public bool VariableScreenPossible(ICrDataProvider iDataProvider)
        {
            // Wraps the single provider in a list so the list overload applies the same
            // SyncRequested filter to it.
            var dpList = new List<ICrDataProvider>();
            dpList.Add(iDataProvider);
            return VariableScreenPossible(dpList);
        }

        /// <summary>
        ///   Returns true if at least one of our data providers represents a query with input variables that require a VariablePrompt
        /// </summary>
        public bool VariableScreenPossible(IEnumerable<ICrDataProvider> iDPList)
        {
            var qViewList = new List<CrQueryView>();
            var crSelectorlist = new List<CrSelector>();
            // Only providers with SyncRequested set are considered. A provider with a query view
            // contributes only that, so its selector is checked only when it has no query view.
            foreach (var item in iDPList)
            {
                if (item.SyncRequested)
                {
                    if (item.CrQueryView != null)
                    {
                        qViewList.Add(item.CrQueryView);
                    }
                    else if (item.CrSelector != null)
                    {
                        crSelectorlist.Add(item.CrSelector);
                    }
                }
            }
            return VariableScreenPossible(qViewList, crSelectorlist);
        }
        private bool VariableScreenPossible(List<CrQueryView> iQvList, List<CrSelector> iSelList)
        {
            // Dialogs are refused in precalculation mode; this is logged as an error and reported
            // as no screen possible.
            if (CrSession.Instance.PrecalculationMode)
            {
                CoLogger.Write("Request to raise variable prompt dialog in PreCalculation mode was not successful.", CoLogger.Severity.Error);
                return false;
            }
            var qViewHasInputVariables = false;
            if (iQvList != null)
            {
                foreach (var qView in iQvList)
                {
                    var bicsQView = qView.QueryView;
                    // Needs both variables on the query and input variables on its processor; the
                    // first match ends the search.
                    if (bicsQView.hasVariables() && bicsQView.getVariableProcessor().hasInputVariables())
                    {
                        qViewHasInputVariables = true;
                        break;
                    }
                }
                // Selectors are scanned only when no query view matched, and only when a query
                // view list was passed at all.
                if (!qViewHasInputVariables)
                {
                    foreach (var sel in iSelList)
                    {
                        var bicsSel = sel.BicsSelector;
                        if (bicsSel.hasVariables() && bicsSel.getVariableProcessor().hasInputVariables())
                        {
                            qViewHasInputVariables = true;
                            break;
                        }
                    }
                }
            }
            return qViewHasInputVariables;
        }
        /// <summary>
        /// In merged mode this reads the cached container field rather than the property, so the
        /// result is an empty list until the container has been created. Without merging, the
        /// per-provider lists are joined in provider order, skipping providers whose instantiation
        /// failed.
        /// </summary>
        public List<CrVariable> GetVariables(bool sortedByPriority = false)
        {
            var list = new List<CrVariable>();

            if (MergedRuntime)
            {
                if (mVariableContainer != null)
                {
                    IProcessorVariable bicsVariable;
                    var varList = mVariableContainer.getInputVariables();
                    int maxProcPriority = 0;
                    for (var i = 0; i < varList.size(); i++)
                    {
                        bicsVariable = (IProcessorVariable)varList.get(i);
                        // Each BICS variable is wrapped in a model adapter owned by this object;
                        // the per-provider overload makes the provider the owner instead.
                        var crVariable = CrSession.Instance.BicsFactory.createModelAdapter(bicsVariable, this) as CrVariable;
                        list.Add(crVariable);
                        var procPriority = bicsVariable.getProcessingPriority();
                        if (procPriority > maxProcPriority)
                        {
                            maxProcPriority = procPriority;
                        }
                    }
                    // Sorting happens only when asked and some priority is above zero; with
                    // priorities 0, 0, 0 the list keeps the processor's order even if
                    // sortedByPriority is true.
                    if (sortedByPriority && maxProcPriority > 0)
                    {
                        list.Sort(new CrVariable.CrVariableProcessingPriorityComparer());
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoLogger.Write("Sorted by processingPriority:", CoLogger.Severity.Verbose);
                            foreach (var crVar in list)
                            {
                                CoLogger.Write(crVar.Variable.getTechnicalName(), CoLogger.Severity.Verbose);
                            }
                        }

                    }
                }

            }
            else
            {
                foreach (ICrDataProvider dp in ModelApplication.DataProviderManager)
                {
                    if (!dp.InstantiationFailed)
                    {
                        // Each provider's part is sorted on its own, so with sorting requested the
                        // joined list is ordered within each provider but not across them.
                        list.AddRange(GetVariables(dp, sortedByPriority) /*add to the existing list*/);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// A null provider falls back to the all-providers overload. A provider without
        /// SyncRequested, or whose BICS selector has no input variables, gives an empty list.
        /// </summary>
        public List<CrVariable> GetVariables(ICrDataProvider dataProvider, bool sortedByPriority = false)
        {
            if (null == dataProvider)
            {
                return GetVariables(sortedByPriority);
            }
            var list = new List<CrVariable>();
            if (dataProvider.SyncRequested)
            {
                var bicsSelOrRequester = dataProvider.GetBicsSelector();
                if (bicsSelOrRequester.hasVariables() && bicsSelOrRequester.getVariableProcessor().hasInputVariables())
                {
                    var varList = bicsSelOrRequester.getVariableProcessor().getInputVariables();
                    int maxProcPriority = 0;
                    for (var i = 0; i < varList.size(); i++)
                    {
                        var bicsVariable = (IProcessorVariable)varList.get(i);

                        // Null entries from the processor are skipped rather than wrapped.
                        if (bicsVariable != null)
                        {
                            var crVariable = CrSession.Instance.BicsFactory.createModelAdapter(bicsVariable, dataProvider) as CrVariable;
                            list.Add(crVariable);
                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                CoLogger.Write(bicsVariable.getTechnicalName() + " " + bicsVariable.getProcessingPriority(), CoLogger.Severity.Verbose);
                            }
                            var procPriority = bicsVariable.getProcessingPriority();
                            if (procPriority > maxProcPriority)
                            {
                                maxProcPriority = procPriority;
                            }
                        }
                    }

                    if (sortedByPriority && maxProcPriority > 0)
                    {
                        list.Sort(new CrVariable.CrVariableProcessingPriorityComparer());
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoLogger.Write("Sorted by processingPriority:", CoLogger.Severity.Verbose);
                            foreach (var crVar in list)
                            {
                                CoLogger.Write(crVar.Variable.getTechnicalName(), CoLogger.Severity.Verbose);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// With merging on, the key is ignored and all variables come back unsorted; without it, an
        /// unknown key gives an empty list.
        /// </summary>
        public List<CrVariable> GetVariables(string iDataProviderKey)
        {
            List<CrVariable> list = new List<CrVariable>();
            if (MergedRuntime)
            {
                list = GetVariables(false);
            }
            else
            {
                var dp = ModelApplication.DataProviderManager.GetDataProvider(iDataProviderKey);
                if (dp != null)
                {
                    list = GetVariables(dp, false);
                }
            }
            return list;
        }
        /// <summary>
        /// In merged mode the shared container itself serves as the processor and is created if
        /// needed. Otherwise the result is null when the key is unknown or the provider has no BICS
        /// selector.
        /// </summary>
        public IVariableProcessor GetBicsVariableProcessor(string iDataProviderKey)
        {
            IVariableProcessor varProc = null;
            if (MergedRuntime)
            {
                varProc = VariableContainer;
            }
            else
            {
                var dp = ModelApplication.DataProviderManager.GetDataProvider(iDataProviderKey);
                if (dp?.GetBicsSelector() != null)
                {
                    varProc = dp.GetBicsSelector().getVariableProcessor();
                }
            }
            return varProc;
        }

        public bool CheckValues()
        {
            return CheckValues(false);
        }

        /// <summary>
        /// Without merging, providers are checked in order and the loop stops at the first false.
        /// The result starts false, so an application with no data providers reports false, while
        /// providers skipped by the per-provider check count as true.
        /// </summary>
        public bool CheckValues(bool iWithoutMessages)
        {
            var result = false;
            if (MergedRuntime)
            {
                result = VariableContainer.checkValues(iWithoutMessages);
            }
            else
            {
                foreach (ICrDataProvider dp in ModelApplication.DataProviderManager)
                {
                    result = CheckValues(dp, iWithoutMessages);
                    if (!result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A null provider checks everything. Providers without SyncRequested or without variables
        /// pass with true, and when both a query view and a selector exist only the query view's
        /// processor is checked.
        /// </summary>
        public bool CheckValues(ICrDataProvider iDataProvider, bool iWithoutMessages)
        {
            var result = true;
            if (null == iDataProvider)
            {
                result = CheckValues(iWithoutMessages);
            }
            else if (iDataProvider.SyncRequested && ((iDataProvider.CrQueryView != null && iDataProvider.CrQueryView.QueryView.hasVariables())
                                                     || (iDataProvider.CrSelector != null && iDataProvider.CrSelector.BicsSelector.hasVariables())))
            {
                if (iDataProvider.CrQueryView != null)
                {
                    result = iDataProvider.CrQueryView.QueryView.getVariableProcessor().checkValues(iWithoutMessages);
                }
                else
                {
                    result = iDataProvider.CrSelector.BicsSelector.getVariableProcessor().checkValues(iWithoutMessages);
                }
            }
            return result;
        }

        /// <summary>
        /// In merged mode nothing is submitted until the container exists, and the result is true
        /// in that case. A false result from any path is logged as a warning.
        /// </summary>
        public bool SubmitVariables()
        {
            var result = true;
            if (MergedRuntime)
            {
                if (this.mVariableContainer != null)
                {
                    var dsConfig = new common.Configuration.DataSourceConfiguration();
                    // Without RFC bundling the container submits itself directly. With bundling, a
                    // preparation service created from the BICS application prepares and submits
                    // the container, and the result is left at true on that path.
                    if (!dsConfig.RfcBundling.Value)
                    {
                        result = VariableContainer.submitVariables();
                    }
                    else
                    {
                        IPreparationServiceDescription serviceDescription =
                            (IPreparationServiceDescription)IPreparationService.SERVICE_TYPE.createServiceDescription(BicsApplication);
                        IPreparationService preparationService =
                            (IPreparationService)BicsApplication.createService(serviceDescription, this);
                        preparationService.prepareAndSubmitVariableProcessor(VariableContainer);
                    }
                }
            }
            else
            {
                foreach (ICrDataProvider dp in ModelApplication.DataProviderManager)
                {
                    // Stops at the first provider whose submission fails, leaving later providers
                    // unsubmitted.
                    result = SubmitVariables(dp);
                    if (!result)
                    {
                        break;
                    }
                }
            }
            if (!result)
            {
                CoLogger.Write("submit of variables returned false", CoLogger.Severity.Warning);
            }
            return result;
        }

        /// <summary>
        /// A null provider submits everything, and a provider without SyncRequested returns true
        /// untouched. Processors that already report isSubmitted are left alone.
        /// </summary>
        public bool SubmitVariables(ICrDataProvider iDp)
        {
            var result = true;
            if (null == iDp)
            {
                result = SubmitVariables();
            }
            else if (iDp.SyncRequested)
            {
                if (iDp.CrQueryView != null && iDp.CrQueryView.QueryView.hasVariables() && !iDp.CrQueryView.QueryView.getVariableProcessor().isSubmitted())
                {
                    result = iDp.CrQueryView.QueryView.getVariableProcessor().submitVariables();
                }
                if (iDp.CrSelector != null && iDp.CrSelector.BicsSelector.hasVariables() && !iDp.CrSelector.BicsSelector.getVariableProcessor().isSubmitted())
                {
                    result = iDp.CrSelector.BicsSelector.getVariableProcessor().submitVariables();
                }
            }
            return result;
        }

        /// <summary>
        /// Providers without SyncRequested or without variables report true.
        /// </summary>
        public bool IsSubmitted(ICrDataProvider iDp)
        {
            var result = true;
            if (iDp.SyncRequested)
            {
                if (iDp.CrQueryView != null && iDp.CrQueryView.QueryView.hasVariables())
                {
                    result = iDp.CrQueryView.QueryView.getVariableProcessor().isSubmitted();
                }
                if (iDp.CrSelector != null && iDp.CrSelector.BicsSelector.hasVariables())
                {
                    result = iDp.CrSelector.BicsSelector.getVariableProcessor().isSubmitted();
                }
            }
            return result;
        }

        /// <summary>
        /// Posts a warning with a fixed message number to the session messenger, with no further
        /// context.
        /// </summary>
        public void AddMessageNoVariables()
        {
            const int noVarsMessage = 103025;
            var myMessage = new CoMessengerConfig(CoeMessageType.Warning, noVarsMessage);
            CrSession.Instance.Messenger.Add(myMessage, null);
        }

        /// <summary>
        /// Does nothing when no container was created. The field is cleared before the service is
        /// released, so a later VariableContainer access in merged mode creates a fresh container
        /// instead of reusing the released one.
        /// </summary>
        public override void Release()
        {
            if (mVariableContainer == null)
            {
                return;
            }
            var varContainer = mVariableContainer;
            mVariableContainer = null;
            ModelApplication.BicsApplication.releaseService(varContainer, ModelApplication.BicsApplication);
        }

        /// <summary>
        /// A null provider synchronizes everything. For a sync-requested provider, both its query
        /// view and its selector processors are synchronized when they have variables.
        /// </summary>
        public void SynchronizeStateVariables(ICrDataProvider iDp)
        {
            if (iDp == null)
            {
                SynchronizeStateVariables();
                return;
            }
            if (iDp.SyncRequested)
            {
                var queryView = iDp.CrQueryView != null ? iDp.CrQueryView.QueryView : null;
                var selector = iDp.CrSelector != null ? iDp.CrSelector.BicsSelector : null;
                if (queryView != null && queryView.hasVariables())
                {
                    queryView.getVariableProcessor().synchronizeStateVariables();
                }
                if (selector != null && selector.hasVariables())
                {
                    selector.getVariableProcessor().synchronizeStateVariables();
                }
            }
        }

        /// <summary>
        /// In merged mode this goes through the property, so the container is created if needed.
        /// Without merging only query view processors are synchronized, whether or not
        /// SyncRequested is set; selectors are reached only through the per-provider overload.
        /// </summary>
        public void SynchronizeStateVariables()
        {
            if (MergedRuntime)
            {
                VariableContainer.synchronizeStateVariables();
            }
            else
            {
                foreach (ICrDataProvider dp in ModelApplication.DataProviderManager)
                {
                    if (dp.CrQueryView != null && dp.CrQueryView.QueryView.hasVariables())
                    {
                        dp.CrQueryView.QueryView.getVariableProcessor().synchronizeStateVariables();
                    }
                }
            }
        }

        /// <summary>
        /// Works like CheckValues: the result starts false, so no providers means false, and the
        /// loop stops at the first provider that is not submitted.
        /// </summary>
        public bool IsSubmitted()
        {
            var result = false;
            if (MergedRuntime)
            {
                result = VariableContainer.isSubmitted();
            }
            else
            {
                foreach (ICrDataProvider dp in ModelApplication.DataProviderManager)
                {
                    result = IsSubmitted(dp);
                    if (!result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The document configuration switch turns cancelling off entirely. In merged mode the
        /// answer comes from the cached container field. Otherwise every active provider's
        /// processor must support cancel; a provider with no processor does not block it, and an
        /// empty key list gives true.
        /// </summary>
        public bool SupportsCancel(List<string> iListofActiveDps)
        {

            var dsConfig = new common.Configuration.DocumentConfiguration();

            if (!dsConfig.SupportCancelVariable.Value)
                return false;

            if (mMergeVariables.BoolValue)
            {
                return mVariableContainer.supportsVariableCancel();
            }

            foreach (var dpKey in iListofActiveDps)
            {
                var crDp = ModelApplication.DataProviderManager.GetDataProvider(dpKey);
                var selector = crDp.GetBicsSelector();
                var varProc = selector.getVariableProcessor();
                if (varProc != null && !varProc.supportsVariableCancel())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same split as SupportsCancel; per-provider processors that are null are
        /// skipped.
        /// </summary>
        public void Cancel(List<string> iListofActiveDps)
        {
            if (mMergeVariables.BoolValue)
            {
                mVariableContainer.cancel();
            }
            else
            {
                foreach (var dpKey in iListofActiveDps)
                {
                    var crDp = ModelApplication.DataProviderManager.GetDataProvider(dpKey);
                    var selector = crDp.GetBicsSelector();
                    var varProc = selector.getVariableProcessor();
                    varProc?.cancel();
                }
            }
        }

        /// <summary>
        /// Returns null when merging is off or the model has no BICS application; the
        /// VariableContainer property then caches null until the next access.
        /// </summary>
        IVariableContainer CreateVariableContainer()
        {
            if (!MergedRuntime)
            {
                return null;
            }

            IVariableContainer ret = null;

            if (ModelApplication.BicsApplication != null)
            {
                var varconServiceDescription = (IVariableContainerServiceDescription)IVariableContainer.__Fields.SERVICE_TYPE.
                    createServiceDescription(ModelApplication.BicsApplication);

                // The variant context comes from the session's active application, not from
                // ModelApplication. It is set on the description before the service is created, so
                // the container is bound to it.
                var variantsManager = CrSession.Instance.ActiveApplication.VariantsManager;
                if (variantsManager != null)
                {
                    CrVariantContext variantContext = variantsManager.GetVariantContext();
                    varconServiceDescription.setVariantContextName(variantContext.Name);
                    varconServiceDescription.setVariantContextType(variantContext.Type);
                    CoLogger.Write($"Creating VariableContainer for VariantContext: {variantsManager.VariantContextName}/{variantsManager.VariantContextType}", CoLogger.Severity.Verbose);
                }

                // With the given context, we create a VariableContainer class
                ret = (IVariableContainer)ModelApplication.BicsApplication.createService(varconServiceDescription, this);

                // MergedRuntime was checked true on entry, so this tells the container to merge.
                ret.setMergeVariables(MergedRuntime);
            }
            return ret;
        }
    }
}
