using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// Assigns DPs or sets off and on refresh behaviour
	/// </summary>
	[Serializable]
	public class EaUdfSetRefreshBehaviour : EaUdfBase
	{
		private EaStringParameter mMode;
		private EaStringParameter mMessageDisplay;
		private EaStringParameter mClearMessages;

		/// <summary />
		public EaUdfSetRefreshBehaviour()
			: base(EaUdfBase.FormulaNames.SAPSetRefreshBehaviour)
		{
			mMode = new EaStringParameter();
			mMessageDisplay = new EaStringParameter();
			mClearMessages = new EaStringParameter();
		}
		/// <summary />
		public void InitParameters(string iMode, string iMessageDisplay, string iClearMessages)
		{
			mMode.StringValue = iMode;
			mMessageDisplay.StringValue = iMessageDisplay;
			mClearMessages.StringValue = iClearMessages;
		}
		/// <summary />
		public override bool Equals(object obj)
		{
			// Only mMode is compared, so two instances differing in message display or
			// clear-messages settings count as equal.
			var equals = true;
			if (obj is EaUdfSetRefreshBehaviour)
			{
				var setRefreshBehaviour = (EaUdfSetRefreshBehaviour)obj;

				if (mMode == null && setRefreshBehaviour.mMode != null)
				{
					equals = false;
				}
				else if (!mMode.Equals(setRefreshBehaviour.mMode))
				{
					equals = false;
				}
			}
			else
			{
				equals = false;
			}

			return equals;
		}
		/// <summary>
		/// Gets the value of the UDF.
		/// </summary>
		/// <returns>The calculated value of the parameter</returns>
		public override object GetValue()
		{
			CalculateValue();
			return CurrentValue;
		}
		/// <summary />
		public override int GetHashCode()
		{
			return FormulaName.GetHashCode();
		}

		/// <summary>
		/// Initializes / assigns DPs or sets off and on refresh behaviour
		/// </summary>
		public override void CalculateValue()
		{
			InitValue();
			ValueType = pioneer.core.utils.CreValueType.Bool;
			CurrentValue = false;
			// With no model the result stays false and a model-not-initialized error is recorded.
			if (GetModelWbApplication() != null)
			{
				if (String.Compare(ModeConstant.ON, mMode.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					if (GetModelWbApplication().IsRefreshPaused)
					{
						GetModelWbApplication().IsRefreshPaused = false;
					}
					// Message display follows the mode only when no explicit message setting was
					// passed; an explicit "on"/"off" is applied further down and overrides it.
					if (String.IsNullOrEmpty(mMessageDisplay.StringValue))
					{
						EaSession.Instance.DisplayMessengerDialog = true;
					}
					CurrentValue = true;
				}
				else if (String.Compare(ModeConstant.OFF, mMode.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					// JIRA UI5-30304: When clicking on "Turn Auto Refresh off and prepare for data entry" the user does not expect a prompt 
					// dialog to appear if running on web client. This would make the application do auto-refresh again when coming 
					// back from web-admin. We must use function "SetAmpersandFilterValues" when we did run formula code as callback 
					// since this function does not cause prompts to show.
					// Fix: If there is no callback running we want to support user action prompting = true and "Cancel" = true, 
					// otherwise use SetAmpersandFilterValues. 
					var supportUserActionPrompting = EaSession.Instance.CallBackCount > 0 ? false : true;
					CurrentValue = EaSession.Instance.ViewManagerSession.DoUserActionPreparation(supportUserActionPrompting, true, true, true, false, true, false);

					// The refresh pause and message change only happen if the preparation
					// succeeded; otherwise the result stays false.
					if ((bool)CurrentValue == true)
					{
						if (!GetModelWbApplication().IsRefreshPaused)
						{
							GetModelWbApplication().IsRefreshPaused = true;
						}
						if (String.IsNullOrEmpty(mMessageDisplay.StringValue))
						{
							EaSession.Instance.DisplayMessengerDialog = false;
						}
					}
				}
				if (String.Compare(ModeConstant.ON, mMessageDisplay.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					EaSession.Instance.DisplayMessengerDialog = true;
				}
				else if (String.Compare(ModeConstant.OFF, mMessageDisplay.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					EaSession.Instance.DisplayMessengerDialog = false;
				}
				// Redisplay is requested only after switching on, once the message setting is
				// final.
				if (String.Compare(ModeConstant.ON, mMode.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					EaSession.Instance.RaiseRedisplayNecessary();
				}
			}
			else
			{
				SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
			}
		}
		/// <summary>Mode constant</summary>
		public class ModeConstant
		{
			/// <summary />
			public const String ON = "on";
			/// <summary />
			public const String OFF = "off";
		}
	}
}
