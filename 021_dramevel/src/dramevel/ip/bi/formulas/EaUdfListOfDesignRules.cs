/*
 * Implements a formula that lists the table-design operations ("design rules") of a data
 * provider's query view as a three-column Excel array. The constructor stores the data-provider
 * key and turns the rule-type text into a RuleType filter. Empty text becomes All and unparsable
 * text becomes Undefined. CalculateValue verifies the data provider and walks its table-design
 * operations, keeping those that match the filter. It uses GetOperationType to classify each
 * operation. FillData then writes each kept operation's name, classified type and context into
 * CurrentValue.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Udf to use within a calc function that will return all design rules defined inside a data provider as a list
    /// </summary>
    [Serializable]
    [SuppressMessage("SonarQube", "S2437:\"null\" should not be assigned to value-type variables", Justification = "var on cast")]
    public class EaUdfListOfDesignRules : EaUdfBase
    {
        private EaDataProviderParameter mDpKey;
        /// <summary>
        /// Holds the parsed filter's name, so empty input is stored as "All" and unparsable input
        /// as "Undefined", not the text the user passed.
        /// </summary>
        private EaStringParameter mRuleTypeParameter;
        /// <summary>
        /// Filter applied in CalculateValue; Undefined makes the whole result #VALUE!.
        /// </summary>
        private CrTdOperationManager.RuleType mRuleType;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="iDpKey">Dp key as string parameter</param>
        /// <param name="iRuleType">Rule type to filter design rules</param>
        public EaUdfListOfDesignRules(string iDpKey, string iRuleType)
            : base(FormulaNames.SAPListOfDesignRules)
        {
            IsFormulaArray = true;
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mRuleTypeParameter = new EaStringParameter();
            InitParameters(iDpKey, iRuleType);
        }

        #region PrivateMethods

        private void InitParameters(string iDpKey, string iRuleType)
        {
            // check whether iDpKey is null or empty
            if (string.IsNullOrEmpty(iDpKey))
            {
                // A null key is normalised to an empty string so the parameter never holds null.
                mDpKey.DpKey = string.Empty;
            }
            else
            {
                mDpKey.DpKey = iDpKey;
            }

            // check whether iRuleType is null or empty. All design rules are chosen when string null or empty
            if (string.IsNullOrEmpty(iRuleType))
            {
                mRuleType = CrTdOperationManager.RuleType.All;
            }
            else
            {
                // Parsing ignores case, so "line" and "LINE" both select RuleType.Line. A name
                // that doesn't match any member sets the filter to Undefined, and CalculateValue
                // then returns #VALUE! instead of a list.
                if (!Enum.TryParse(iRuleType, true, out mRuleType))
                {
                    mRuleType = CrTdOperationManager.RuleType.Undefined;
                }
            }

            // The stored string is derived from the enum, keeping this parameter consistent with
            // mRuleType.
            mRuleTypeParameter.StringValue = mRuleType.ToString();
        }

        #endregion

        /// <summary>
        /// Indicates whether the UDF objects are equal
        /// Two UDF objects are equal is they have the same name and parameter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>(Equal == true)</returns>
        public override bool Equals(object obj)
        {
            if (obj is EaUdfListOfDesignRules other)
            {
                // Two instances are unequal when exactly one has a null key; after that, only the
                // key parameter and the parsed rule type are compared.
                if (mDpKey == null && other.mDpKey != null || other.mDpKey == null && mDpKey != null)
                {
                    return false;
                }

                if (!mDpKey.Equals(other.mDpKey))
                {
                    return false;
                }

                if (!mRuleType.Equals(other.mRuleType))
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a hash value for this object
        /// </summary>
        /// <returns>Hash value for this object</returns>
        public override int GetHashCode()
        {
            // The hash uses only FormulaName, so every instance of this formula shares one hash
            // and Equals decides equality.
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Calculates the current value
        /// </summary>
        public override void CalculateValue()
        {
            InitValue();
            ICrDataProvider dataprovider;
            // VerifyDp's return value is placed in CurrentValue but is always replaced below,
            // either by FillData's array or by #VALUE!.
            CurrentValue = mDpKey.VerifyDp(out dataprovider);
            // Any missing data provider, query view or an Undefined filter yields #VALUE! instead
            // of an empty list.
            if (dataprovider?.CrQueryView != null && dataprovider.CrQueryView.QueryView != null && mRuleType != CrTdOperationManager.RuleType.Undefined)
            {
                ITdNamedOperationCollection namedOperations = dataprovider.CrQueryView.QueryView.getModuleManager().getTableDesignManager().getOperations();
                Collection<ITableDesignOperation> tdOperations = new Collection<ITableDesignOperation>();
                var iterator = namedOperations.iterator();
                while (iterator.hasNext())
                {
                    // Items that are not table-design operations are skipped silently.
                    var op = iterator.next() as ITableDesignOperation;
                    if (op != null)
                    {
                        var opType = GetOperationType(op);

                        switch (mRuleType)
                        {
                            // NewLine is matched on the general operation type, so any add-line
                            // operation qualifies whatever its specific kind. The continue skips
                            // the classified comparison below.
                            case CrTdOperationManager.RuleType.NewLine:
                                if (op.getOperationType().getGeneralType().Equals(TdOperationType.TdOperationGeneralType.ADD_LINE))
                                {
                                    tdOperations.Add(op);
                                }

                                continue;

                            case CrTdOperationManager.RuleType.All:
                                tdOperations.Add(op);
                                continue;
                        }

                        // Other filters compare against the classified type. For example, an
                        // ADD_LINE_GROUP operation classifies as NewMemberLine and is kept when
                        // the filter is NewMemberLine.
                        if (opType == mRuleType)
                        {
                            tdOperations.Add(op);
                        }
                    }
                }

                // With no matching operations FillData still runs, producing a 3×0 array and
                // Size(3, 0).
                FillData(tdOperations);
            }
            else
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
        }

        private void FillData(Collection<ITableDesignOperation> iTdOperations)
        {
            // First index is the column (name, rule type, context), second is the operation,
            // matching ResultSize's width of 3 and height of the operation count.
            string[,] currentValue = new string[3, iTdOperations.Count];

            for (int i = 0; i < iTdOperations.Count; i++)
            {
                ITableDesignOperation operation = iTdOperations[i];
                // Unnamed operations are shown as "<NONAME>" so the cell is never null.
                currentValue[0, i] = operation.getName() != null ? operation.getName() : "<NONAME>";
                currentValue[1, i] = GetOperationType(operation).ToString();
                // Hidden operations of the formula group get a fixed note instead of their API
                // context.
                if (!operation.isVisible() && operation.getSubType().getGroup().Equals(TdOperationGroupType.FORMULA))
                {
                    currentValue[2, i] = "Formula is not applicable";
                }
                else
                {
                    currentValue[2, i] = CrTdOperationManager.GetApiOperationContext(operation);
                }
            }

            CurrentValue = currentValue;
            ValueType = CreValueType.Array;
            ResultSize = new Size(3, iTdOperations.Count);
        }

        private CrTdOperationManager.RuleType GetOperationType(ITableDesignOperation iOperation)
        {
            var opType = iOperation.getOperationType();
            // Checks run in order and the first match wins: add-line operation types are tested
            // before subtypes. Tuple, group and tuple-combination lines all classify as
            // NewMemberLine.
            if (opType.Equals(TdOperationType.ADD_LINE_CHARACTERISTIC))
            {
                return CrTdOperationManager.RuleType.NewDimensionLine;
            }
            if (opType.Equals(TdOperationType.ADD_LINE_HEADER))
            {
                return CrTdOperationManager.RuleType.NewHeaderLine;
            }
            if (opType.Equals(TdOperationType.ADD_LINE_TUPLE))
            {
                return CrTdOperationManager.RuleType.NewMemberLine;
            }
            if (opType.Equals(TdOperationType.ADD_LINE_GROUP))
            {
                return CrTdOperationManager.RuleType.NewMemberLine;
            }
            if (opType.Equals(TdOperationType.ADD_LINE_TUPLE_COMBINATION))
            {
                return CrTdOperationManager.RuleType.NewMemberLine;
            }
            if (iOperation.getSubType().Equals(TdOperationSubType.LINE_EXTENT))
            {
                return CrTdOperationManager.RuleType.LineSize;
            }
            if (iOperation.getSubType().Equals(TdOperationSubType.CELL_TEXT) || iOperation.getSubType().Equals(TdOperationSubType.CELL_TEXT_RANGE))
            {
                return CrTdOperationManager.RuleType.Text;
            }
            if (iOperation.getSubType().Equals(TdOperationSubType.CELL_STYLE) || iOperation.getSubType().Equals(TdOperationSubType.CELL_STYLE_RANGE))
            {
                return CrTdOperationManager.RuleType.Format;
            }
            if (iOperation.getSubType().Equals(TdOperationSubType.CELL_FORMULA))
            {
                return CrTdOperationManager.RuleType.Formula;
            }
            // Operations matching none of the checks classify as Undefined, which no filter that
            // reaches the loop can select.
            return CrTdOperationManager.RuleType.Undefined;
        }
    }
}
