/*
 * Selectable item passed around the open dialogs that carries any parameter and the kind of
 * control that sent it. Its key is the parameter's text, and it holds no model.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using System;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.command
{
	[Serializable]
	public class CnOpenView : ICoSelectable
	{
		public enum SenderControlEnum
		{
			NULL = 0,
			ConnectionList = 1,
			ConnectionTree = 2,
			DsSearchList = 3,
			PlanSearchList = 4,
			DsFolderTree = 5,
			SaveTextBox = 6,
			WorkspaceList = 7,
        }

		public object Parameter { get; set; }
		private SenderControlEnum mSenderControl;
		public SenderControlEnum SenderControl
		{
			get
			{
				return mSenderControl;
			}

			set
			{
				mSenderControl = value;
			}
		}
		private string mKey = "";


		public string Key
		{
			get
			{
				// Key is null when no parameter is set, and the setter discards any value.
				String key = null;
				if (Parameter != null)
				{
					key = Parameter.ToString();
				}
				return key;
			}

			set
			{
			}
		}


		public ICoModel ModelObject
		{
			get
			{
				// Always null; the setter ignores the value.
				return null;
			}

			set
			{
			}
		}

		public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
		{
			return true;
		}

		public ICoSelectable Clone()
		{
			// The clone shares the same Parameter object rather than copying it.
			return new CnOpenView { mKey = mKey, mSenderControl = mSenderControl, Parameter = Parameter };
		}
	}
}
