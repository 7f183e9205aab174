/*
 * Offers one menu value per line operation found on the current grid cell and removes the chosen
 * one when executed. CreateValueListInternal labels each operation as a row or column deletion by
 * its axis and stores the operation itself in the value's Tag. ExecuteCommandInternal reads that
 * Tag back through Index and passes it to the grid cell's RemoveOperation. OnCommandChanged copies
 * the command's Enabled state onto every value so the entries follow the command.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign
{
    [Serializable]
    public class EaCommandTdLineDelete : EaCommandTdCommon
    {
        /// <summary>
        /// Labels are resolved once when the type initializes; the second argument is the text used
        /// when no localized entry exists.
        /// </summary>
        private static string deleteRowText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.DeleteRow", "Delete Row");
        private static string deleteColumnText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.DeleteColumn", "Delete Column");


        protected override void Init()
        {
            string lDelLineText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.DeleteNewLine", "Delete New Line");
            // Icon id -1 is passed as is; this call goes through the override below, so
            // IsSyncComments is set on this path too.
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteNewLines", -1, lDelLineText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsSyncComments = true;
        }

        public EaCommandTdLineDelete(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdLineDelete(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            // The value id is the operation's hash code as a string, and the Tag keeps the
            // operation for ExecuteCommandInternal.
            foreach (dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCell2.SLineOperation lLineOperation in GetGridCell(iCommandContext).GetLineOperations())
            {
                CoCommandValue lValue;

                // Any axis other than ROWS, COLUMNS included, gets the column label.
                if (lLineOperation.mAxis == bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)
                    lValue = new CoCommandValue(lLineOperation.mTableDesignOperation.GetHashCode().ToString(), deleteRowText, lLineOperation.mTableDesignOperation, true);
                else
                    lValue = new CoCommandValue(lLineOperation.mTableDesignOperation.GetHashCode().ToString(), deleteColumnText, lLineOperation.mTableDesignOperation, true);
                Values.Add(lValue);
            }
        }

        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool lModified = false;
                foreach (CoCommandValue lValue in Values)
                {
                    // A value is touched only when its state differs, so a Values notification is
                    // raised only if at least one entry really changed.
                    if (lValue.Enabled != Enabled)
                    {
                        lValue.Enabled = Enabled;
                        lModified = true;
                    }
                }

                // The nested call carries the Values flag, skips this branch and goes straight to
                // base, so it does not recurse further; it reaches base before the original
                // Enabled event.
                if (lModified == true) OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }


            base.OnCommandChanged(iE);
        }

        protected override bool ExecuteCommandInternal()
        {
            // Index is the position of the entry the user picked. The result is whatever
            // RemoveOperation reports, or false when that entry is null.
            CoCommandValue lCurrentValue = Values[Index];
            if (lCurrentValue != null)
            {
                bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation lOp = lCurrentValue.Tag as bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;
                return GetGridCell(CommandContext).RemoveOperation(lOp);
            }
            return false;
        }
    }
}
