/*
 * Holds what a workspace wizard produced: the provider configuration given at construction, plus a
 * destination and a range string set afterwards.
 */
using dramevel.ip.bi.pioneer.core.models.workspaces;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
	public class CnWorkspaceWizardResult
	{
		private CrProviderConfig mProviderConfig = null;

		/// <summary>
		/// Starts as None, and RangeString starts as null, until the wizard sets them.
		/// </summary>
		private CnDestination mDestination = CnDestination.None;
		private string mRangeString = null;
		private bool mIsRangeValid = false;

		public CnWorkspaceWizardResult(CrProviderConfig iProviderConfig)
		{
			mProviderConfig = iProviderConfig;
		}

		public CnDestination Destination
		{
			get
			{
				return mDestination;
			}
			set
			{
				mDestination = value;
			}
		}

		public string RangeString
		{
			get
			{
				return mRangeString;
			}
			set
			{
				mRangeString = value;
			}
		}

		public bool IsRangeValid
		{
			get
			{
				return true;
			}
			set
			{
				mIsRangeValid = value;
			}
		}

		/// <summary>
		/// Read-only: fixed by the constructor, and may be null if null was passed.
		/// </summary>
		public CrProviderConfig ProviderConfig
		{
			get
			{
				return mProviderConfig;
			}
		}
	}
}
