using System;
using DrameVel.Cof.Interfaces.Excel;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace BiExcelBase.commands
{
    /// <summary>
    /// Command to change the worksheet type of this excel sheet.
    /// </summary>
    [Serializable]
    public class EaCommandChangeWorksheetType : CoCommandBase
    {
        /// <summary>
        /// Set only by ExecuteCommand; Undo and the display text depend on it having run
        /// successfully first.
        /// </summary>
        private ICofWorksheetType mPreviousWorksheetType;

        protected override void Init()
        {
            Init(CoSharedConstants.ChangeWorksheetType, -1, CoLanguageOptions.GetLocalizedText("cmd.changeWorksheetType", "Change Worksheet type"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            IsForcingExecution = false;
            IsUndoable = true;
            IsChanging = true;
        }

        public EaCommandChangeWorksheetType(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandChangeWorksheetType(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Getter and Setter for TargetWorksheet
        /// </summary>
        public EaWorksheet TargetWorksheet { get; set; }

        /// <summary>
        /// Getter and Setter for TargetWorksheetType
        /// </summary>
        public ICofWorksheetType TargetWorksheetType { get; set; }

        /// <summary>
        /// Method to execute the command
        /// </summary>
        /// <returns> Succes </returns>
        protected override bool ExecuteCommand()
        {
            try
            {
                // If the TargetWorksheet is not set, do nothing
                if (TargetWorksheet == null)
                {
                    return false;
                }

                // If the TargetWorksheetType is not set, do nothing
                if (TargetWorksheetType == null)
                {
                    return false;
                }

                // Get the COF worksheet of this worksheet
                if ((TargetWorksheet.CofWorksheet == null)
                    || (TargetWorksheet.CofWorksheet.WorksheetType == null))
                {
                    return false;
                }

                // Get the current worksheet type
                mPreviousWorksheetType = TargetWorksheet.CofWorksheet.WorksheetType;

                // If the current and the target worksheet type are the same, nothing has to be done, return.
                if (mPreviousWorksheetType == TargetWorksheetType)
                {
                    return false;
                }

                // If the target worksheet type cannot be reached from the current type, do nothing, return.
                if (!mPreviousWorksheetType.CanTransitionTo(TargetWorksheetType))
                {
                    return false;
                }

                // Set the target worksheet type as the worksheet type of the underlying COF worksheet.
                TargetWorksheet.CofWorksheet.WorksheetType = TargetWorksheetType;

                // Everything went well. Return success.
                return true;
            }
            catch (Exception exception)
            {
                // Log exception and return failure
                ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
            }

            return false;
        }

        /// <summary>
        /// Method to create the undo/redo text to be displayed in the undo/redo stack.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                // This reads the target sheet, the previous type and the target type without null
                // checks, so it is valid only after a successful execution.
                string sheetName = TargetWorksheet.Worksheet.Name;
                string previousType = mPreviousWorksheetType.DisplayName;
                string targetType = TargetWorksheetType.DisplayName;

                return CoLanguageOptions.GetLocalizedText("cmd.changeWorksheetType.Undo", "Changed Worksheet type of Sheet \"{0}\" from {1} to {2}", sheetName, previousType, targetType);
            }
        }

        /// <summary>
        /// Undo the change of the worksheet type.
        /// </summary>
        /// <returns> True if the previous worksheet type is restored. Otherwise, false.</returns>
        public override bool Undo()
        {
            try
            {
                // Restore the WorksheetType.
                TargetWorksheet.CofWorksheet.WorksheetType = mPreviousWorksheetType;

                // The undo was sucessful. Return true.
                return true;
            }
            catch (Exception exception)
            {
                // Log exception and return failure
                ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
            }

            return false;
        }

        /// <summary>
        /// Re-Do the change of the worksheet type.
        /// </summary>
        /// <returns> True if the target worksheet type is set again. Otherwise, false.</returns>
        public override bool Redo()
        {
            try
            {
                // Redo the change.
                TargetWorksheet.CofWorksheet.WorksheetType = TargetWorksheetType;

                // The redo was sucessful. Return true.
                return true;
            }
            catch (Exception exception)
            {
                // Log exception and return failure
                ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
            }

            return false;
        }

        protected override void CommandAllowed(CoCommandContext iContext)
        {
        }
    }
}
