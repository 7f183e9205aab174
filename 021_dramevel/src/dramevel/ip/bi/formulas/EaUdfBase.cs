/*
 * Provides the shared base for the add-in's worksheet functions. It keeps each function's cached
 * result, value type and result size, and GetValue decides whether to return that cache or call
 * the subclass's CalculateValue. A static table, built once, records which formula names return
 * multiple values; the lowered names and their common substrings feed a quick prefilter for
 * formula strings. The latest caller ties an instance to a workbook application, which governs
 * cleaning and referenced-cell updates and decides whether errors go to the add-in's last-error
 * store. Helpers switch a presentable's key/text mode around a delegate call and replace literal
 * members in selection components with real members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using BiExcelBase.models;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Instances are serializable, but the ResultSetChanged event is marked NonSerialized, so a
    /// deserialized instance starts with no subscribers.
    /// </summary>
    [Serializable]
    public abstract class EaUdfBase
    {
        /// <summary>
        /// Raised with the instance whose result changed; see FireResultSetChangedEvent.
        /// </summary>
        public delegate void ResultSetChangedEventHandler(EaUdfBase udfFunction);

        /// <summary>
        /// Invoked by GetDisplayStringForPresentation while the temporary key/text mode is in
        /// effect, so it should read the display string at that moment.
        /// </summary>
        public delegate string GetDisplayString();

        /// <summary>
        /// The static constructor lists every member here in FormulaNamesDictionary, and the
        /// constructor stores the chosen member's name as FormulaName.
        /// </summary>
        public enum FormulaNames
        {
            BExGetData,
            SAPDynGenCondFormats,
            SAPSetFormat,
            SAPListOfEffectiveFilters,
            SAPDynGenMessages,
            SAPListOfVariables,
            SAPGetVariable,
            SAPGetData,
            SAPSetData,
            SAPGetDimensionDynamicFilter,
            SAPGetDimensionEffectiveFilter,
            SAPGetDimensionInfo,
            SAPGetDimensionStaticFilter,
            SAPGetDisplayedMeasures,
            SAPGetInfoLabel,
            SAPGetMember,
            SAPGetSourceInfo,
            SAPGetMeasureFilter,
            SAPGetWorkbookInfo,
            SAPSetFilterComponent,
            SAPSetFilter,
            SAPSetVariable,
            SAPSetRefreshBehaviour,
            SAPIsValidMember,
            SAPListOfMessages,
            SAPListOf,
            SAPListOfDimensions,
            SAPListOfDesignRules,
            SAPListOfMembers,
            SAPGetComment,
            SAPListOfDynamicFilters,
            SAPListOfStaticFilters,
            SAPSetPlanParameter,
            SAPGetUniformScaling,
            SAPRetrieveUniformScaling,
            BExGetCellData,
            SAPListOfMeasureFilters,
            SAPGetMeasureInfo,
            SAPData,
            SAPSelectMember,
            SAPMemberId,
            SAPMemberIdFromReferenceCell
        }

        internal const string InputStringAsArray = "INPUT_STRING_AS_ARRAY";

        /// <summary>
        /// True for every SAPListOf... name and for SAPDynGenCondFormats, SAPSetFormat and
        /// SAPDynGenMessages, false for the rest; read by IsMultiValueFormula.
        /// </summary>
        private static readonly Dictionary<FormulaNames, bool> FormulaNamesDictionary;
        /// <summary>
        /// One lower-cased entry per dictionary key, used as the second-stage match in
        /// DoesFormulaStringContainAoFormula.
        /// </summary>
        private static readonly List<string> FormulaNamesLowered;
        /// <summary>
        /// Substrings shared by the lowered names, computed once; a string containing none of them
        /// is rejected without testing every name.
        /// </summary>
        private static readonly List<string> CommonFormulaPrefixes;
        /// <summary>
        /// Cached result returned by GetValue; it may be a scalar, an EaExcelErrValue or an array
        /// for a multi-cell result.
        /// </summary>
        protected internal object CurrentValue;
        /// <summary>
        /// Extent of the result; InitValue resets it to 1 by 1, and GetValuePrecalc passes it to
        /// the add-in with the value.
        /// </summary>
        protected internal Size? ResultSize;
       
        protected CreValueType ValueType;
        /// <summary>
        /// Set by SetLatestCaller; when null, GetModelWbApplication falls back to the session's
        /// active workbook application and SetLastError reports through the add-in.
        /// </summary>
        protected EaUdfCaller LatestCaller;

        protected static readonly PresentationType PresentationTypeForDisplayString = PresentationType.SELECTION;

        /// <summary>
        /// Stores the enum member's name, e.g. FormulaNames.SAPGetData gives "SAPGetData", which
        /// also drives GetHashCode and last-error reporting.
        /// </summary>
        protected EaUdfBase(FormulaNames formulaNames)
        {
            FormulaName = formulaNames.ToString();
        }

        /// <summary>
        /// GetDisplayStringForPresentation compares the presentation argument against the literals
        /// "Key" and "Text" case-insensitively, matching Key and Text here.
        /// </summary>
        public static class DimensionPresentations
        {
            internal const string Key = "Key";
            internal const string Text = "Text";
            internal const string Default = "Default";

            internal const string InputString = "INPUT_STRING";
        }

        /// <summary>
        /// Runs once before first use, so the prefilter lists exist before
        /// DoesFormulaStringContainAoFormula or IsMultiValueFormula reads them.
        /// </summary>
        static EaUdfBase()
        {
            FormulaNamesDictionary = new Dictionary<FormulaNames, bool>
            {
                {FormulaNames.BExGetData, false},
                {FormulaNames.BExGetCellData, false},
                {FormulaNames.SAPDynGenCondFormats, true},
                {FormulaNames.SAPSetFormat, true},
                {FormulaNames.SAPDynGenMessages, true},
                {FormulaNames.SAPGetComment, false},
                {FormulaNames.SAPGetData, false},
                {FormulaNames.SAPSetData, false},
                {FormulaNames.SAPGetDimensionDynamicFilter, false},
                {FormulaNames.SAPGetDimensionEffectiveFilter, false},
                {FormulaNames.SAPGetDimensionInfo, false},
                {FormulaNames.SAPGetDimensionStaticFilter, false},
                {FormulaNames.SAPGetDisplayedMeasures, false},
                {FormulaNames.SAPGetInfoLabel, false},
                {FormulaNames.SAPGetMeasureFilter, false},
                {FormulaNames.SAPGetMember, false},
                {FormulaNames.SAPListOfMessages, true},
                {FormulaNames.SAPGetSourceInfo, false},
                {FormulaNames.SAPGetVariable, false},
                {FormulaNames.SAPGetWorkbookInfo, false},
                {FormulaNames.SAPIsValidMember, false},
                {FormulaNames.SAPListOf, true},
                {FormulaNames.SAPListOfDimensions, true},
                {FormulaNames.SAPListOfDesignRules, true},
                {FormulaNames.SAPListOfEffectiveFilters, true},
                {FormulaNames.SAPListOfMembers, true},
                {FormulaNames.SAPListOfVariables, true},
                {FormulaNames.SAPSetFilter, false},
                {FormulaNames.SAPSetFilterComponent, false},
                {FormulaNames.SAPSetRefreshBehaviour, false},
                {FormulaNames.SAPSetVariable, false},
                {FormulaNames.SAPListOfDynamicFilters, true},
                {FormulaNames.SAPListOfStaticFilters, true},
                {FormulaNames.SAPSetPlanParameter, false},
                {FormulaNames.SAPGetUniformScaling, false},
                {FormulaNames.SAPRetrieveUniformScaling, false},
                {FormulaNames.SAPListOfMeasureFilters, true},
                {FormulaNames.SAPGetMeasureInfo, false},
                {FormulaNames.SAPData, false},
                {FormulaNames.SAPSelectMember, false},
                {FormulaNames.SAPMemberId, false},
                {FormulaNames.SAPMemberIdFromReferenceCell, false}
            };


            // Built from the dictionary keys, so a name entered in the table is also recognised by
            // the prefilter.
            FormulaNamesLowered = new List<string>();
            foreach (var formulaName in FormulaNamesDictionary.Keys)
            {
                FormulaNamesLowered.Add(formulaName.ToString().ToLowerInvariant());
            }

           
            // The substrings come from the lower-cased names; the search below ignores case, so
            // the formula text need not be lowered.
            CommonFormulaPrefixes = new List<string>(EaCommonSubstringFinder.FindSubstringsIn(FormulaNamesLowered.ToArray()));
        }

        public abstract void CalculateValue();

/// <summary>
/// Determine whether a given formula string contains an add-in formula. This can be used to determine whether the given string is likely to be an add-in formula, with the caveat that this cannot determine whether (a) that formula is valid or (b) reliably handle the nuances of the formula string passed in.
/// For instance, this returns true for formulas that are not correctly terminated, that have inconsistent opening and closing elements, that have erroneous terminators (functions should be terminated with a comma, not a semicolon), that are contained within a comment block and/or string (i.e., it doesn't parse the formula), and a number of other cases.  
/// The purpose of this method is to efficiently determine whether a given formula string is even worth checking. By definition, it is conservative. I.E., this function might return true when the string is not an add-in formula, but it will never return false for a string that is a valid add-in formula.
/// </summary>
/// <param name="formulaString"></param>
/// <returns></returns>
public static bool DoesFormulaStringContainAoFormula(string formulaString)
        {
            // Null or empty text cannot contain a formula name.
            if (string.IsNullOrEmpty(formulaString))
            {
                return false;
            }
       

            bool containsAOFormulaPrefix = false;

            // Two-stage scan: a hit on any shared substring gates the pass over all lowered names.
            // E.g. "=SAPGetData(...)" contains sapgetdata and returns true, while "=SUM(A1)"
            // contains no name and returns false. If a substring hits but no name is found, the
            // outer loop goes on and repeats the name pass for the next matching substring.
            foreach (var commonFormulaPrefix in CommonFormulaPrefixes)
            {
                if (formulaString.IndexOf(commonFormulaPrefix, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    foreach (var formulaNameLower in FormulaNamesLowered)
                    {
                        if (formulaString.IndexOf(formulaNameLower, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                         
                            containsAOFormulaPrefix = true;
                            break;
                        }
                    }
               

                    // Stops checking further substrings once a name has been found.
                    if (containsAOFormulaPrefix)
                    {
                        break;
                    }
                }
            }

            return containsAOFormulaPrefix;
        }

        /// <summary>
        /// A name missing from the table yields false, because TryGetValue leaves the out value at
        /// its default.
        /// </summary>
        public static bool IsMultiValueFormula(FormulaNames formulaNames)
        {
            FormulaNamesDictionary.TryGetValue(formulaNames, out var result);
            return result;
        }
        [field: NonSerialized]
        public event ResultSetChangedEventHandler ResultSetChanged;

        /// <summary>
        /// Marks the instance stale before notifying, so a handler that calls GetValue straight
        /// away gets a fresh CalculateValue.
        /// </summary>
        protected internal void FireResultSetChangedEvent()
        {
            IsFlaggedForRecalculation = true;

            ResultSetChanged?.Invoke(this);
        }

        public string FormulaName { get; set; }

        public bool IsFormulaArray { get; protected set; }

        protected List<EaUdfCaller> LatestCallerList = new List<EaUdfCaller>();

        /// <summary>
        /// Starts true so the first GetValue computes a value instead of returning the empty cache.
        /// </summary>
        public bool IsFlaggedForRecalculation { get; protected set; } = true;

        /// <summary>
        /// Triggers the FormulaManager to recalculate the function once it comes to be calculated the next time
        /// </summary>
        public void FlagForRecalculation()
        {
            IsFlaggedForRecalculation = true;
            // Also raises ResultSetChanged so listeners learn that the cached value is stale.
            FireResultSetChangedEvent();
        }

        public Size? GetResultSetSize()
        {
            return ResultSize;
        }

        /// <summary>
        /// While the workbook is being cleaned the value is forced to #N/A; while referenced cells
        /// are being updated the cache is returned as is; otherwise it recalculates when flagged or
        /// when the last result was an error, so error results are retried on every call.
        /// </summary>
        public virtual object GetValue()
        {
            var wbApplication = GetModelWbApplication();
            // Both Cleaned and IsCurrentlyCleaning must be true; either one alone falls through to
            // the normal path.
            if (wbApplication != null && wbApplication.Cleaned.BoolValue && wbApplication.IsCurrentlyCleaning.BoolValue)
            {
                var valueTemp = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                // An array result keeps its object: every element is cleared to its default and
                // only the element at index 0,0 receives the error's text.
                if ((CurrentValue != null) && (CurrentValue.GetType().IsArray))
                {
                    var array = (Array) CurrentValue;
                    Array.Clear(array, 0, array.Length);
                    array.SetValue(valueTemp.Value().ToString(), 0, 0);
                }
                else
                {
                    CurrentValue = valueTemp;
                }

                return CurrentValue;
            }

            // Returning the cache here keeps reference updates from starting new calculations.
            if (wbApplication != null && wbApplication.FormulaManager.IsCurrentlyUpdatingReferencedCells)
            {
                return CurrentValue;
            }

            // The flag is cleared after CalculateValue returns, so a flag set during the
            // calculation does not outlast it.
            if (IsFlaggedForRecalculation || CurrentValue is EaExcelErrValue)
            {
                CalculateValue();
                IsFlaggedForRecalculation = false;
            }

            return CurrentValue;
        }

        /// <summary>
        /// Object initializers run in order, so GetValue calculates first and the type and size
        /// read next reflect that calculation.
        /// </summary>
        public virtual object GetValuePrecalc()
        {
            var result = new EaExcelFunctions.EaUdfFormulaReturn
            {
                Result = GetValue(),
                ValueType = GetValueType(),
                Size = GetResultSetSize()
            };

            // Only string-typed results are converted; a null with any other value type is passed
            // through.
            if (result.Result == null && result.ValueType == CreValueType.String)
            { // Excel can't handle nulls
                result.Result = string.Empty;
            }

            return result;
        }

        public virtual CreValueType GetValueType()
        {
            return ValueType;
        }

        /// <summary>
        /// Collects, by reflection, each field of the runtime type whose value is an
        /// EaUdfParameter, including non-public ones; null fields are skipped, and private fields
        /// declared in base classes are not returned by Type.GetFields.
        /// </summary>
        public virtual List<EaUdfParameter> GetUdfParameters()
        {
            var result = new List<EaUdfParameter>();
            var myFields = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            foreach (var fi in myFields)
            {
                var parameter = fi.GetValue(this) as EaUdfParameter;
                if (parameter != null)
                {
                    result.Add(parameter);
                }
            }

            return result;
        }

        public EaUdfCaller GetLatestCaller()
        {
            return LatestCaller;
        }

        /// <summary>
        /// Returns the list object itself, so callers see later additions.
        /// </summary>
        public List<EaUdfCaller> GetLatestCallerList()
        {
            return LatestCallerList;
        }

        /// <summary>
        /// Prefers the caller's workbook application, so a formula in a workbook that is not active
        /// uses its own context.
        /// </summary>
        public EaModelWbApplication GetModelWbApplication()
        {
            if (LatestCaller == null)
            {
                return EaSession.Instance.ActiveWbApplication;
            }
            return LatestCaller.GetModelWbApplication();
        }

        /// <summary>
        /// The caller is always stored, but it is added to LatestCallerList only while its formula
        /// manager is refreshing formulas; a null caller, application or manager makes the
        /// condition false.
        /// </summary>
        public void SetLatestCaller(EaUdfCaller latestCaller)
        {
            LatestCaller = latestCaller;

            if (LatestCaller?.GetModelWbApplication()?.FormulaManager?.IsCurrentlyRefreshingFormulas == true)
            {
                LatestCallerList.Add(latestCaller);
            }
        }

        /// <summary>
        /// Resets to the empty state: null value, Unknown type and a 1 by 1 size.
        /// </summary>
        protected virtual void InitValue()
        {
            CurrentValue = null;
            ValueType = CreValueType.Unknown;
            ResultSize = new Size(1, 1);
        }

        /// <summary>
        /// Equality stays reference-based while the hash uses FormulaName, so two instances of one
        /// formula share a hash but are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Does nothing here; subclasses may override it.
        /// </summary>
        public virtual void Release()
        {
        }

     
        /// <summary>
        /// Switches the info object's selection key/text mode to the requested presentation, runs
        /// the delegate to build the string, then restores the earlier mode. "Key" or "Text" force
        /// that mode; any other value keeps the result-set mode, except that KEY_ONLY_EXTERNAL
        /// becomes Key and TEXT_ONLY_ORIGINAL becomes Text.
        /// </summary>
        public static string GetDisplayStringForPresentation(IInfoObject infoObject, string presentation,
            GetDisplayString displayStringDelegate)
        {
            CrPresentable presentable = new CrPresentable(infoObject);
            CrSelectorTextKeyDisplayMode selectionPresentationBefore = presentable.GetSelectionKeyTextMode();
            CrSelectorTextKeyDisplayMode selectionPresentationNeeded =
                presentable.GetResultSetKeyTextMode();

            if (presentation.Equals("Key", StringComparison.OrdinalIgnoreCase))
            {
                selectionPresentationNeeded = CrSelectorTextKeyDisplayMode.Key;
            }
            else if (presentation.Equals("Text", StringComparison.OrdinalIgnoreCase))
            {
                selectionPresentationNeeded = CrSelectorTextKeyDisplayMode.Text;
            }
            else if (selectionPresentationNeeded == CrSelectorTextKeyDisplayMode.KEY_ONLY_EXTERNAL)
            {
                selectionPresentationNeeded = CrSelectorTextKeyDisplayMode.Key;
            }
            else if (selectionPresentationNeeded == CrSelectorTextKeyDisplayMode.TEXT_ONLY_ORIGINAL)
            {
                selectionPresentationNeeded = CrSelectorTextKeyDisplayMode.Text;
            }

            // Records whether the selector was validated before the switch, so that state can be
            // restored if the switch invalidated it.
            bool wasValidatedBefore = false;
            if (presentable.BicsInfoObject?.getSelector() != null)
            {
                wasValidatedBefore = presentable.BicsInfoObject.getSelector().isValidated();
            }

            presentable.SetSelectionKeyTextMode(selectionPresentationNeeded, true);
            string dataString = displayStringDelegate();
            // Restores the mode read before the switch, so a call leaves the object's selection
            // mode as it found it.
            presentable.SetSelectionKeyTextMode(selectionPresentationBefore, true);

            // Revalidates only a selector that was valid before; one that was already invalid is
            // left alone.
            if (wasValidatedBefore && !presentable.BicsInfoObject.getSelector().isValidated())
            {
                presentable.BicsInfoObject.getSelector().validateState();
            }

            return dataString;
        }

        /// <summary>
        /// The shorter overloads fill missing parameters with empty strings and pass on to the
        /// four-argument form.
        /// </summary>
        protected bool SetLastError(CrExceptionHelper.ApiErrorNumber apiErrorNumber)
        {
            return SetLastError(apiErrorNumber, string.Empty, string.Empty, string.Empty);
        }

        protected bool SetLastError(CrExceptionHelper.ApiErrorNumber apiErrorNumber, string param)
        {
            return SetLastError(apiErrorNumber, param, string.Empty, string.Empty);
        }

        protected bool SetLastError(CrExceptionHelper.ApiErrorNumber apiErrorNumber, string param1, string param2)
        {
            return SetLastError(apiErrorNumber, param1, param2, string.Empty);
        }

        /// <summary>
        /// Reports to the add-in's last-error store only when there is no latest caller and the
        /// add-in's function object exists; the result says whether it reported.
        /// </summary>
        protected bool SetLastError(CrExceptionHelper.ApiErrorNumber apiErrorNumber, string param1, string param2,
            string param3)
        {
            if (LatestCaller != null)
            {
                return false;
            }

            EaExcelFunctions excelFunctions = EaSession.Instance.XllAddin?.GetExcelFunctions();
            if (excelFunctions == null)
            {
                return false;
            }

            excelFunctions.SetLastError(FormulaName, apiErrorNumber, param1, param2, param3);
            return true;
        }

        /// <summary>
        /// Clears the add-in's last error only when a caller is set; otherwise it returns false.
        /// </summary>
        protected bool ResetLastError()
        {
            if (LatestCaller == null)
            {
                return false;
            }
            EaExcelFunctions excelFunctions =
                EaSession.Instance.XllAddin.GetExcelFunctions();
            if (excelFunctions == null)
            {
                return false;
            }

            excelFunctions.ResetLastError();
            return true;
        }

        /// <summary>
        /// True only when configuration allows literal member selections in variables and the
        /// system's connection is a CrInaConnectionImplementation over a HanaInaConnection; a null
        /// description gives false.
        /// </summary>
        protected bool IsCheckForLiteralsNeeded(dramevel.ip.bi.@base.application.service.IServiceResourceDescription
            systemDescription)
        {
            if (!dramevel.ip.bi.pioneer.common.Configuration.VariableConfiguration.Instance
                .AllowLiteralMemberSelectionsInVariablesHana.Value)
            {
                return false;
            }

            var connecion = systemDescription?.getConnection() as
                dramevel.ip.bi.pioneer.core.Connections.Http.CrInaConnectionImplementation;
            if (connecion != null)
            {
                return (connecion.HttpConnection is
                    dramevel.ip.bi.pioneer.core.Connections.Http.HanaInaConnection);
            }

            return false;
        }

        /// <summary>
        /// Walks a component tree depth first: lists recurse into each child that is an IComponent,
        /// single members and both interval ends are replaced when a real member is found, and
        /// other components are left untouched.
        /// </summary>
        protected void CheckAndReplaceLiteralMembers(IComponent component)
        {
            if (component is IComponentList componentList)
            {
                var iterator = componentList.getComponents().iterator();
                while (iterator.hasNext())
                {
                    if (iterator.next() is IComponent compo)
                    {
                        CheckAndReplaceLiteralMembers(compo);
                    }
                }

                return;
            }

            if (component is ISingleMember sm)
            {
                // A null result means no replacement was found, so the literal stays in place.
                var singleMember = GetRealMember(sm.getSingleMember());
                if (singleMember != null)
                {
                    sm.set(singleMember);
                }
            }
            else if (component is IInterval i)
            {
                var lowMember = GetRealMember(i.getLow());
                if (lowMember != null)
                {
                    i.setLow(lowMember);
                }

                var highMember = GetRealMember(i.getHigh());
                if (highMember != null)
                {
                    i.setHigh(highMember);
                }
            }
        }

        /// <summary>
        /// Non-literal members are returned unchanged. A literal is looked up by name with
        /// DISPLAY_KEY presentation; if that still yields a literal, it retries once with
        /// forceGetMembers, which calls getMembers before the lookup, and a second literal result
        /// gives null.
        /// </summary>
        private IInfoObjectMember GetRealMember(IInfoObjectMember infoObjectMember, bool forceGetMembers = false)
        {
            if (infoObjectMember is ILiteralMember)
            {
                if (forceGetMembers && infoObjectMember != null)
                {
                    // The result is discarded; the call is made only on the retry pass, before the
                    // second lookup.
                    infoObjectMember.getInfoObject().getMembers();
                }

                var realMember = infoObjectMember?.getInfoObject().getMember(infoObjectMember.getName(),
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                if (realMember is ILiteralMember)
                {
                    if (forceGetMembers)
                    {
                        return null;
                    }

                    return GetRealMember(realMember, true);
                }

                return realMember;
            }
            return infoObjectMember;
        }
    }
}
