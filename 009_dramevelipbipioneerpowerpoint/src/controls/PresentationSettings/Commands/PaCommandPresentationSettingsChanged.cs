/*
 * A command that carries one presentation setting change through a command processor: the name of
 * the setting property and its new on/off value. The dialog view model fills both properties,
 * executes the command, and reads them back when processing finishes; that is where the value is
 * actually stored and applied. ExecuteCommand does no work and always succeeds. The command is
 * context independent, and UpdateVisibleState enables it whatever the context.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.Commands
{
    [Serializable]
    class PaCommandPresentationSettingsChanged : CoCommandBase
    {
        #region Member variables

        private String mPresentationSettingsPropertyName;
        private Boolean mIsPresentationSettingActive;

        #endregion

        #region Constants

        /// <summary>
        /// Serves both as the command name registered in Init and as the key the view model passes
        /// to GetCommand, so the two lookups depend on this one value.
        /// </summary>
        public const String COMMAND_PRESENTATIONSETTINGS_CHANGED_WPF = "dramevel.ip.bi.pioneer.controls.commands.presentationSettingsChanged";

        #endregion

        #region Init command

        protected override void Init()
        {
            String lText = CoLanguageOptions.GetLocalizedText("cmd.PaCommandPresentationSettingsChanged", "PresentationSettings");

            Init(COMMAND_PRESENTATIONSETTINGS_CHANGED_WPF , -1, lText);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
        }
        #endregion Init command

        #region Construction

        public PaCommandPresentationSettingsChanged(CoCommandProcessor iCommandProcessor)
          : base(iCommandProcessor)
        {
        }

        public PaCommandPresentationSettingsChanged(CoCommandBase iCommand)
          : base(iCommand)
        {
        }

        /// <summary>
        /// Expected to be the name of one of the five CnPresentationSettings properties, because
        /// the view model feeds it to GetProperty.
        /// </summary>
        public String PresentationSettingsPropertyName
        {
            get { return mPresentationSettingsPropertyName; }
            set { mPresentationSettingsPropertyName = value; }
        }

        public Boolean IsPresentationSettingActive
        {
            get { return mIsPresentationSettingActive; }
            set { mIsPresentationSettingActive = value; }
        }
        #endregion Construction
        	
        protected override Boolean ExecuteCommand()
        {
            return true;
        }

        /// <summary>
        /// Ignores the passed context entirely, so the command is never disabled by this method.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = true;
        }

    }
}
