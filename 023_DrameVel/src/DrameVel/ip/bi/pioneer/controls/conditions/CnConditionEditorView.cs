using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
	/// <summary>
	/// Selection of the condition edited in the condition editor. Only the key survives
	/// serialization; a deserialized view has no model and allows no command until one is set.
	/// </summary>
	[System.Serializable]
	public class CnConditionEditorView : ICoSelectable
	{
		[System.NonSerialized]
		private ICoModel mModelObject;

		private string mKey;

		public string Key
		{
			get
			{
				return mKey;
			}
			set
			{
				mKey = value;
			}
		}

		public ICoModel ModelObject
		{
			get
			{
				return mModelObject;
			}
			set
			{
				mModelObject = value;
			}
		}

		/// <summary>
		/// Only an explicit Yes from the model allows a command.
		/// </summary>
		public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
		{
			CoeCommandAllowed coeCommandAllowed = CoeCommandAllowed.No;
			if (mModelObject != null)
			{
				mModelObject.CommandAllowed(iCommand, iCommandContext, ref coeCommandAllowed);
			}
			return coeCommandAllowed == CoeCommandAllowed.Yes;
		}

		public ICoSelectable Clone()
		{
			return new CnConditionEditorView
			{
				mKey = mKey,
				mModelObject = mModelObject
			};
		}
	}
}
