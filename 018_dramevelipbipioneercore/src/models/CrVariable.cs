/*
 * Wraps one BiCS variable, given either directly or as a processor variable, for a model
 * application and optionally a data provider. On construction, Init unwraps the variable through
 * BicsVariable. For characteristic member variables, Init copies the characteristic's selection
 * capabilities into read-only flags; object-type variables are marked as hierarchy objects
 * instead. Input strings pass through Variable, the processor view, with a marker string standing
 * for an empty value, and a nullable check result is kept between calls. Nested comparers order
 * variables by processing priority with nulls first, and GetUiKey builds a name that is distinct
 * per data provider.
 */
#region << Using >>

using System;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.Logging;

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.Configuration;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;

#endregion

namespace dramevel.ip.bi.pioneer.core.models
{
	public class CrVariable : CrBicsBase
	{
        #region << Constants >>

        /// <summary>
        /// Separator that GetUiKey places between the variable name and the data provider key.
        /// </summary>
        public const string cDataProviderSeparator = "@@";
        /// <summary>
        /// Stands for an empty input in GetInputStringTrace output; SetInputString maps it back to
        /// an empty string.
        /// </summary>
        private const string cEmptyValue = "<|empty value|>";
        /// <summary>
        /// Prefixed by GetDisplayName to the display name of mandatory variables.
        /// </summary>
        public const string MANDATORY_VAR_PREFIX = "* ";

        #endregion
        /// <summary>
        /// Holds the null handling shared by both priority comparers; subclasses supply only the
        /// priority lookup. This class does not implement IComparer; the derived classes do.
        /// </summary>
        public abstract class BaseProcessingPriorityComparer
		{
			protected BaseProcessingPriorityComparer()
			{
			}

			protected abstract int GetProcessingPriority(object x);

			/// <summary>
			/// Two nulls are equal, and null sorts before non-null. Otherwise integer priorities
			/// are compared, so lower values sort first: priorities 1 and 5 give -1.
			/// </summary>
			public int Compare(object x, object y)
			{
				var a1 = x == null;
				var a2 = y == null;
				if (a1 && a2)
				{
					//they're equal, so return 0
					return 0;
				}
				if (a1)
				{
					//"null" is smaller than "not null"
					return -1;
				}
				if (a2)
				{
					//"not null" is more than "null"
					return 1;
				}

				//compare priorities
				return GetProcessingPriority(x).CompareTo(GetProcessingPriority(y));
			}
		}

		/// <summary>
		/// Requires every non-null item to have a BicsVariable, since its priority is read from it.
		/// </summary>
		public class CrVariableProcessingPriorityComparer : BaseProcessingPriorityComparer, IComparer<CrVariable>
		{
			#region interface implementations

			public int Compare(CrVariable x, CrVariable y)
			{
				return base.Compare(x, y);
			}

			protected override int GetProcessingPriority(object x)
			{
				// Throws if x is not a CrVariable. The priority is read from BicsVariable, the
				// unwrapped variable, which is set for both processor and plain variables.
				var lcrVariable = (CrVariable)x;
				var lMvar = lcrVariable.BicsVariable;
				return (int)lMvar.getProcessingPriority();
			}

			#endregion
		}

		/// <summary>
		/// Represents a comparer for IVariale instances
		/// </summary>
		public class IVariableProcessingPriorityComparer : BaseProcessingPriorityComparer, IComparer<IVariable>
		{
			#region interface implementations

			/// <summary>
			/// Same ordering as the CrVariable comparer, applied directly to IVariable instances.
			/// </summary>
			public int Compare(IVariable x, IVariable y)
			{
				return base.Compare(x, y);
			}

			protected override int GetProcessingPriority(object x)
			{
				// Null never reaches this cast, because the base Compare handles nulls first; any
				// non-IVariable object makes the cast throw.
				var lVariable = (IVariable)x;
				return (int)lVariable.getProcessingPriority();
			}
            #endregion
        }
        #region << Options >>

        /// <summary>
        /// Sealed, so derived classes cannot override it; it only forwards to the base
        /// implementation.
        /// </summary>
        public sealed override void BicsToProperties()
        {
            base.BicsToProperties();
        }

        // ----------------------------------------------------------------------

        public sealed override object BicsObject
        {
            set
            {
                base.BicsObject = value;
            }
            get
            {
                return base.BicsObject;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// BiCS <see cref="IVariable"/>
        /// </summary>
        public IVariable BicsVariable
        {
            // Resolved lazily: a processor variable is unwrapped with getVariable(), and anything
            // else is cast to IVariable. A non-null result is reused afterwards, while a null
            // result is retried on every read.
            get
            {
                if (mBicsVariable == null)
                {
                    var lProcessorVariable = this.BicsObject as IProcessorVariable;
                    if (lProcessorVariable != null)
                    {
                        mBicsVariable = lProcessorVariable.getVariable();
                    }
                    else
                    {
                        mBicsVariable = this.BicsObject as IVariable;
                    }
                }

                return mBicsVariable;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// CurrentKeyTextDisplay
        /// </summary>
        public static CoeKeyTextDisplay CurrentKeyTextDisplay
        {
            // A global setting read from VariableConfiguration. Any exception while reading it
            // falls back to CoeKeyTextDisplay.Default.
            get
            {
                var lKeyTextDisplay = CoeKeyTextDisplay.Default;

                try
                {
                    lKeyTextDisplay = VariableConfiguration.Instance.TextKeyDisplayForPrompts.Value;
                }
                catch (Exception)
                {
                }

                return lKeyTextDisplay;
            }
            // Writes the shared static configuration, so every later read of this property sees
            // the new value.
            set
            {
                VariableConfiguration.Instance.TextKeyDisplayForPrompts.Value = value;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// get display name with key/test according to current variable's member
        /// </summary>
        /// <param name="iKeyTextDisplay">input enum value, if different with the variable's text key display value, then call the Update operation, otherwise return directly</param>
        /// <returns></returns>
        public string GetDisplayName(CoeKeyTextDisplay iKeyTextDisplay)
        {
            // With no BiCS variable, the display name is empty. Mandatory variables get
            // MANDATORY_VAR_PREFIX, so "Calendar Year" becomes "* Calendar Year".
            var lVar = this.BicsVariable;
            if (lVar == null)
            {
                return string.Empty;
            }

            string lDisplayString = CrBicsTextHelper.GetText(iKeyTextDisplay, lVar, true);
            if (false == lVar.isMandatory())
                return lDisplayString;
            else
                return MANDATORY_VAR_PREFIX + lDisplayString;
        }

        /// <summary>
        /// Reads through BicsVariable, so it works for plain IVariable wrappers too, and returns an
        /// empty string when no variable is set.
        /// </summary>
        public string GetInputString()
        {
            string returnVal = "";
            var lVar = this.BicsVariable;
            if (lVar != null)
            {
                returnVal = lVar.getInputString();
            }
            return returnVal;
        }

        // ----------------------------------------------------------------------

        #region << events >>

        public delegate void ValueChangedEventHandler(CrVariable iVariable);
        /// <summary>
        /// Raised only through OnValueChanged; nothing in this class calls that method itself.
        /// </summary>
        public event ValueChangedEventHandler ValueChangedEvent;

        #endregion

        // ----------------------------------------------------------------------
        #endregion

        // ======================================================================

        #region << Members >>

        private IVariable mBicsVariable;

        // ======================================================================

        #region << selection properties >>

        private bool mIsSingle;
        /// <summary>
        /// All selection flags stay false unless Init finds a characteristic member variable with
        /// non-null selection capabilities.
        /// </summary>
        private bool mIsMultiComponent;
        private bool mIsInterval;
        private bool mIsRange;
        private bool mIsHierNode;
        private bool mSupportsContainsPattern;
        /// <summary>
        /// Set only for OBJECT-type variables that are not characteristic members.
        /// </summary>
        private bool mIsHierarchyObject;

        #endregion

        #endregion

        #region << Properties >>

        /// <summary>
        /// Variable Property
        /// </summary>
        public IProcessorVariable Variable
        {
            // Null when the wrapped object is a plain IVariable; GetInputStringTrace and
            // SetInputString depend on it.
            get
            {
                return this.BicsObject as IProcessorVariable;
            }
        }

        // ======================================================================

        /// <summary>
        /// IsCharacteristicMemberVariable
        /// </summary>
        public bool IsCharacteristicMemberVariable
        {
            // True only for variables of type INFO_OBJECT_MEMBER, and false when no BiCS variable
            // is present.
            get
            {
                if (this.BicsVariable != null)
                {
                    return this.BicsVariable.getVariableType().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER);
                }
                else
                {
                    return false;
                }
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// CharacteristicMemberVariable
        /// </summary>
        public ICharacteristicMemberVariable CharacteristicMemberVariable
        {
            get
            {
                if (this.IsCharacteristicMemberVariable)
                {
                    // Direct cast: a variable reporting INFO_OBJECT_MEMBER must implement
                    // ICharacteristicMemberVariable, or this throws.
                    return (ICharacteristicMemberVariable)this.BicsVariable;
                }
                else
                {
                    return null;
                }
            }
        }

        // ----------------------------------------------------------------------

        public bool IsHierarchyNodeVariable
        {
            // Checks the variable's own optional sub type for HIERARCHY_NODE, and a missing sub
            // type gives false. IsHierNode differs: it reports whether the characteristic supports
            // node selection.
            get
            {
                if (this.IsCharacteristicMemberVariable)
                {
                    if (this.BicsVariable.hasVariableSubType())
                    {
                        if (this.BicsVariable.getVariableSubType() == VariableSubType.HIERARCHY_NODE)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        // ======================================================================

        #region << selection properties >>

        /// <summary>
        /// IsSingle
        /// </summary>
        public bool IsSingle
        {
            get
            {
                return this.mIsSingle;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// SupportsContainsPattern
        /// </summary>
        public bool SupportsContainsPattern
        {
            get
            {
                return this.mSupportsContainsPattern;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// IsMultiComponent
        /// </summary>
        public bool IsMultiComponent
        {
            get
            {
                return this.mIsMultiComponent;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// IsInterval
        /// </summary>
        public bool IsInterval
        {
            get
            {
                return this.mIsInterval;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// IsRange
        /// </summary>
        public bool IsRange
        {
            get
            {
                return this.mIsRange;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// IsHierNode
        /// </summary>
        public bool IsHierNode
        {
            get
            {
                return this.mIsHierNode;
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// IsHierarchyObject
        /// </summary>
        public bool IsHierarchyObject
        {
            get
            {
                return this.mIsHierarchyObject;
            }
        }
        #endregion

        // ----------------------------------------------------------------------

        #endregion

        // =================================================================================

        #region << Constructors >>

        /// <summary>
        /// Initializes a new instance of the <see cref="CrVariable"/> class.
        /// IMPORTANT: creating a CrVariable without an IModelPart (like a CrModelApplication) references is meaningless!
        /// </summary>
        /// <param name="iVariable"></param>
        /// <param name="iModelApplication"></param>
        public CrVariable(IVariable iVariable, CrModelApplication iModelApplication)
        {
            // ModelApplication and BicsObject must be set before Init, because Init reads
            // BicsVariable, which is derived from BicsObject.
            ModelApplication = iModelApplication;
            this.BicsObject = iVariable;
            Init();
        }

        // ----------------------------------------------------------------------

        public CrVariable(IProcessorVariable iVariable, ICrDataProvider iDataProvider)
            : this(iVariable, iDataProvider.ModelApplication)
        {
            // This constructor chains to the IProcessorVariable overload, so Init has already run,
            // and DataProvider was still null while it ran.
            DataProvider = iDataProvider;
        }

        // ----------------------------------------------------------------------

        public CrVariable(IProcessorVariable iVariable, CrModelApplication iModelApplication)
        {
            ModelApplication = iModelApplication;
            this.BicsObject = iVariable;
            Init();
        }

        // ======================================================================

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            // A missing variable is logged as a warning and leaves every flag false.
            if (this.BicsVariable == null)
            {
                CoLogger.Write("CrVariable.Init(): BicsVariable is NULL", CoLogger.Severity.Warning, null);
                return;
            }

            var lCharacteristicMemberVariable = this.CharacteristicMemberVariable;
            if (lCharacteristicMemberVariable != null)
            {
                // Capabilities come from the characteristic, not from the variable;
                // ExtractSelectionProperties ignores a null result.
                var lCharacteristic = lCharacteristicMemberVariable.getCharacteristic();
                //the variable don't support all selection displays ! so we need to extract exactly what we need
                ExtractSelectionProperties(lCharacteristic.getSelectionStateCapabilities());
            }
            else
            {
                if (this.BicsVariable.getVariableType().Equals(VariableType.OBJECT))
                {
                    this.mIsHierarchyObject = true;
                }
            }
        }

        /// <summary>
        /// Notifies subscribers with this instance and does nothing when there are none.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChangedEvent != null)
            {
                ValueChangedEvent.Invoke(this);
            }
        }

        private void ExtractSelectionProperties(ISelectionCapabilities iSelectionCapabilities)
        {
            if (iSelectionCapabilities != null)
            {
                this.mIsSingle = iSelectionCapabilities.supportsSingleMember();
                this.mIsMultiComponent = iSelectionCapabilities.supportsMultipleComponents();
                this.mIsInterval = iSelectionCapabilities.supportsInterval();
                this.mIsRange = iSelectionCapabilities.supportsRange();
                this.mIsHierNode = iSelectionCapabilities.supportsNodeSelection();
                this.mSupportsContainsPattern = iSelectionCapabilities.supportsPattern();
            }
        }

        /// <summary>
        /// Starts as true, so a variable counts as valid until a check or an explicit assignment
        /// says otherwise.
        /// </summary>
        private bool? mCheckValue = true;
        /// <summary>
        ///  CacheCheckValue
        /// </summary>
        public void CacheCheckValue()
        {
            // Requires a BicsVariable, and stores its checkValue() result for later reads of
            // CheckValue.
            mCheckValue = BicsVariable.checkValue();
        }

        /// <summary>
        /// Requires BicsObject to be an IProcessorVariable. Empty input becomes the marker, and
        /// "&amp;&amp;" is appended: "" gives "&lt;|empty value|&gt;&amp;&amp;", and "2020" gives
        /// "2020&amp;&amp;".
        /// </summary>
        public string GetInputStringTrace()
        {
            string res = Variable.getInputString();
            if (res == "")
            {
                res = cEmptyValue;
            }

            return res + "&&";
        }

        /// <summary>
        /// This method passes input string and value to variable and checks the result of processing upon variable.
        /// When iValue contains empty string this method will clear the variable.
        /// </summary>
        /// <param name="lValue"></param>
        /// <returns> returns true if input string is processed not false otherwise </returns>
        public bool SetInputString(String lValue)
        {
            // Reverses the marker written by GetInputStringTrace, so a traced empty value clears
            // the variable. Like GetInputStringTrace, this requires an IProcessorVariable.
            if (lValue == cEmptyValue)
            {
                lValue = String.Empty;
            }

            return Variable.setInputString(lValue, true);
        }
        /// <summary>
        /// SetInputValueWithBool
        /// </summary>
        /// <param name="lValue"></param>
        public void SetInputValueWithBool(String lValue)
        {
            // When the input is accepted, the variable's own check result is cached. When it is
            // rejected, CheckValue is set to false without asking BiCS.
            if (SetInputString(lValue))
            {
                CacheCheckValue();
            }
            else
            {
                CheckValue = false;
            }


        }

        /// <summary>
        /// This property allows us to set check value from the outside. 
        /// This value will be present till bic's recalculate. This will boost performance in prompt
        /// dialog
        /// </summary>
        public bool? CheckValue
        {
            get
            {
                return mCheckValue;
            }
            set
            {
                mCheckValue = value;
            }
        }

        /// <summary>
        /// Set only by the data-provider constructor and null otherwise, in which case GetUiKey
        /// returns the bare name.
        /// </summary>
        public ICrDataProvider DataProvider { get; }

        public CrModelApplication ModelApplication { get; }

        public string GetUiKey()
        {
            var lVarName = Name;
            if (this.DataProvider != null)
            {
                lVarName = lVarName + cDataProviderSeparator + DataProvider.Key.StringValue;
            }
            return lVarName;
        }
        #endregion
    }
}
