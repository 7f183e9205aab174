/*
 * Column-axis variant of the zero-suppression filter command. It sets the inherited mAxis to
 * Columns and gives the base class CrCommandFilterSuppressZeros the query view's columns axis and
 * the result set's columns axis through the GetAxis and GetRsAxis overrides.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandFilterSuppressZerosColumns : CrCommandFilterSuppressZeros
    {
        protected override void Init()
        {
            string label = CoLanguageOptions.GetLocalizedText("cmd.FilterSuppressZerosColumns", "Suppress Zeros on Columns");
            Init("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosColumns", -1, label);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // mAxis is assigned after base.Init, so it overrides any value the base Init sets.
            mAxis = Axis.Columns;
        }

        public CrCommandFilterSuppressZerosColumns(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandFilterSuppressZerosColumns(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.FilterSuppressZerosColUndo", "Suppress Zeros on Columns");
            }
        }

        /// <summary>
        /// Returns null when either the wrapper or its inner BICS query view is missing.
        /// </summary>
        protected override IQvAxis GetAxis(CrQueryView iQueryView)
        {
            if (iQueryView is null)
            {
                return null;
            }

            if (iQueryView.QueryView is null)
            {
                return null;
            }

            return iQueryView.QueryView.getColumnsAxis();
        }

        /// <summary>
        /// Returns null unless the result set is available and in sync with the query view. The as
        /// cast also yields null if the columns axis does not implement IRsAxisBase.
        /// </summary>
        protected override IRsAxisBase GetRsAxis(CrQueryView iQueryView)
        {
            if (iQueryView is null)
            {
                return null;
            }

            if (iQueryView.IsResultSetAvailableAndInsync() == false)
            {
                return null;
            }

            return iQueryView.GetResultSet().getColumnsAxis() as IRsAxisBase;
        }
    }
}
