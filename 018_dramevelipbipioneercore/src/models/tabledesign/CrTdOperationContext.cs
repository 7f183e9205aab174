/*
 * Base for table design operation contexts; it resolves keys passed by callers into query view
 * objects and records why a lookup failed. Each resolver returns null on failure and stores an
 * error number, the name of the offending parameter and, where there is one, its value. Callers
 * read these through the LastError properties after a null result. The member, result member and
 * hierarchy node resolvers all call GetDimension first and return early when it fails, so its
 * error is the one left behind. GetNewLineOperation and GetVirtualLineType resolve added virtual
 * lines and classify them by operation type.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using System;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.core.exceptions;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [Serializable]
    public abstract class CrTdOperationContext
    {
        private string mRuleId;

        /// <summary>
        /// No method in this class clears the error fields, so they describe a failure only right
        /// after a resolver returned null.
        /// </summary>
        private CrExceptionHelper.ApiErrorNumber mLastErrorNumber;

        private string mLastIncorrectParameterValue;

        private string mLastIncorrectParameterName;

        public string RuleId
        {
            get
            {
                return mRuleId;
            }
            protected set
            {
                mRuleId = value;
            }
        }

        public CrExceptionHelper.ApiErrorNumber LastErrorNumber
        {
            get
            {
                return mLastErrorNumber;
            }
            protected set
            {
                mLastErrorNumber = value;
            }
        }

        public string LastIncorrectParameterValue
        {
            get
            {
                return mLastIncorrectParameterValue;
            }
            protected set
            {
                mLastIncorrectParameterValue = value;
            }
        }

        public string LastIncorrectParameterName
        {
            get
            {
                return mLastIncorrectParameterName;
            }
            protected set
            {
                mLastIncorrectParameterName = value;
            }
        }

        /// <summary>
        /// Overwrites all three error fields together; the value defaults to null for
        /// missing-parameter errors, which have no value to show.
        /// </summary>
        protected void LogError(CrExceptionHelper.ApiErrorNumber iErrorNumber, string iParameterName, string iParameterValue = null)
        {
            LastErrorNumber = iErrorNumber;
            LastIncorrectParameterName = iParameterName;
            LastIncorrectParameterValue = iParameterValue;
        }
        /// <summary>
        /// Lets one context pass on the error of another context it delegated to, keeping all three
        /// fields together.
        /// </summary>
        protected void CopyLastError(CrTdOperationContext iFromContext)
        {
            LastErrorNumber = iFromContext.LastErrorNumber;
            LastIncorrectParameterName = iFromContext.LastIncorrectParameterName;
            LastIncorrectParameterValue = iFromContext.LastIncorrectParameterValue;
        }

        public IQvCharacteristic GetDimension(IQueryView iQueryView, string iDimKey)
        {
            // An empty key is reported as missing and the query view is not consulted; an unknown
            // key is reported as invalid, together with the key itself.
            if (string.IsNullOrEmpty(iDimKey))
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Dimension Key");
                return null;
            }
            IQvCharacteristic characteristic = iQueryView.getCharacteristic(iDimKey);
            if (characteristic == null)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Key", iDimKey);
            }
            return characteristic;
        }

        public IQvCharacteristicMember GetDimensionMember(IQueryView iQueryView, string iDimKey, string iMemberKey)
        {
            // A failed dimension lookup has already recorded its error, so this returns without
            // adding one.
            IQvCharacteristic dimension = this.GetDimension(iQueryView, iDimKey);
            if (dimension == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(iMemberKey))
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Dimension Member Key");
            }
            IQvCharacteristicMember iQvCharacteristicMember = dimension.getMember(iMemberKey) as IQvCharacteristicMember;
            if (iQvCharacteristicMember == null)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Member Key", iMemberKey);
            }
            return iQvCharacteristicMember;
        }

        public IQvCharacteristicMember GetDimensionResultMember(IQueryView iQueryView, string iDimKey)
        {
            IQvCharacteristic dimension = this.GetDimension(iQueryView, iDimKey);
            if (dimension == null)
            {
                return null;
            }
            // The message text goes into the parameter-name field, since LogError has no separate
            // message argument.
            IQvCharacteristicMember resultMember = dimension.getResultMember();
            if (resultMember == null)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrGeneral, "Could not retrieve dimension result member");
            }
            return resultMember;
        }

        public IQvNode GetHierarchyNode(IQueryView iQueryView, string iDimKey, string iMemberKey, string iNodeType)
        {
            IQvCharacteristic dimension = GetDimension(iQueryView, iDimKey);
            if (dimension == null)
            {
                return null;
            }
            IQvHierarchy hierarchy = dimension.getHierarchy();
            if (hierarchy == null)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrGeneral, "Dimension does not have a hierarchy assigned");
                return null;
            }
            // Without an explicit node type, a key starting with + carries the type in brackets.
            // Example: "+ABC(XYZ)" becomes key "ABC" and type "XYZ" (brackets at 3 and 7). A + key
            // without a well-formed bracket pair after at least one character only loses the +.
            if(string.IsNullOrEmpty(iNodeType) && !string.IsNullOrEmpty(iMemberKey) && iMemberKey.StartsWith("+"))
            {
                iMemberKey = iMemberKey.Substring(1);
                int startBracket = iMemberKey.IndexOf("(");
                int endBracket = iMemberKey.IndexOf(")");
                if (startBracket > 0 && endBracket > startBracket)
                {
                    iNodeType = iMemberKey.Substring(startBracket + 1, endBracket - startBracket - 1);
                    iMemberKey = iMemberKey.Substring(0, startBracket);
                }
            }
            IQvNode node = null;
            try
            {
                // Any exception from the hierarchy is logged and treated like a missing node, so
                // the caller gets null with a recorded error.
                node = hierarchy.getNode(iNodeType, iMemberKey) as IQvNode;
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error, null);
                node = null;
            }
            if (node == null)
            {
                // Diagnoses the failure after the fact: an empty key is reported first, then an
                // empty node type; when both are present, the node type is reported as invalid.
                if (string.IsNullOrEmpty(iMemberKey))
                {
                    LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Member Key");
                }
                else if (string.IsNullOrEmpty(iNodeType))
                {
                    LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Node Type");
                }
                else
                {
                    LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Node Type", iNodeType);
                }
            }
            return node;
        }

        public ITableDesignOperationAddLine GetNewLineOperation(IQueryView iQueryView, string iNewLineId, CrTdLine.LineType iExpectedType = CrTdLine.LineType.UNKNOWN)
        {
            if (string.IsNullOrEmpty(iNewLineId))
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Virtual Line ID");
                return null;
            }
            // Looks up the operation by name among the table design operations; a name that
            // matches another kind of operation also yields null through the as cast and is
            // reported as invalid.
            ITableDesignOperationAddLine tableDesignOperationAddLine = iQueryView.getModuleManager().getTableDesignManager().getOperations().getOperationByName(iNewLineId) as ITableDesignOperationAddLine;
            if (tableDesignOperationAddLine == null)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Virtual Line ID", iNewLineId);
                return null;
            }
            // UNKNOWN skips the type check; any other expected type must equal the line's
            // classification.
            if (iExpectedType != CrTdLine.LineType.UNKNOWN && !CrTdOperationContext.GetVirtualLineType(tableDesignOperationAddLine).Equals(iExpectedType))
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Invalid Virtual Line Type", iNewLineId);
                return null;
            }
            return tableDesignOperationAddLine;
        }

        /// <summary>
        /// Classifies by operation type: characteristic lines are VIRTUALDIMENSION, header lines
        /// are VIRTUALHEADER, and tuple, tuple combination and group lines are VIRTUALMEMBER. Any
        /// other add-line type keeps VIRTUAL.
        /// </summary>
        public static CrTdLine.LineType GetVirtualLineType(ITableDesignOperationAddLine iNewLine)
        {
            CrTdLine.LineType result = CrTdLine.LineType.VIRTUAL;
            TdOperationType operationType = iNewLine.getOperationType();
            if (operationType.Equals(TdOperationType.ADD_LINE_CHARACTERISTIC))
            {
                result = CrTdLine.LineType.VIRTUALDIMENSION;
            }
            else if (operationType.Equals(TdOperationType.ADD_LINE_HEADER))
            {
                result = CrTdLine.LineType.VIRTUALHEADER;
            }
            else if (operationType.Equals(TdOperationType.ADD_LINE_TUPLE))
            {
                result = CrTdLine.LineType.VIRTUALMEMBER;
            }
            else if (operationType.Equals(TdOperationType.ADD_LINE_TUPLE_COMBINATION))
            {
                result = CrTdLine.LineType.VIRTUALMEMBER;
            }
            else if (operationType.Equals(TdOperationType.ADD_LINE_GROUP))
            {
                result = CrTdLine.LineType.VIRTUALMEMBER;
            }
            return result;
        }
    }
}
