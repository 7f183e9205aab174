/*
 * Wraps a key and a model so the exception editor can act as a selectable item; command checks are
 * passed to the model, and Clone copies both fields.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
	[System.Serializable]
	public class CnExceptionEditorView : ICoSelectable
	{
		/// <summary>
		/// Left out of serialization, so after deserializing it is null and CommandAllowed returns
		/// false.
		/// </summary>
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

		public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
		{
			// Starts at No, so the command is denied unless the model sets Yes.
			CoeCommandAllowed coeCommandAllowed = CoeCommandAllowed.No;
			if (mModelObject != null)
			{
				mModelObject.CommandAllowed(iCommand, iCommandContext, ref coeCommandAllowed);
			}
			return coeCommandAllowed == CoeCommandAllowed.Yes;
		}

		public ICoSelectable Clone()
		{
			return new CnExceptionEditorView
			{
				mKey = mKey,
				mModelObject = mModelObject
			};
		}
	}
}
