/*
 * Carries the identifiers for one business process action, passed to IBpfMonitor.NotifyBpfContext
 * together with the connection info. The constructors set the properties, and afterwards only
 * derived classes can change them.
 */
using System;

namespace DrameVel.Cof.Framework.BPF
{
	public enum BpfActionType
	{
		Launch,
		Activities,
		Activity
	}

	public class BpfActionContext
	{
		public BpfActionType ActionType { get; protected set; }
		public String Environment { get; protected set; }
		public String ProcessId { get; protected set; }
		public String ActivityId { get; protected set; }
		public String ActionId { get; protected set; }
		public String WorkspaceId { get; protected set; }
		public String Process { get; protected set; }
		public String Activity { get; protected set; }


		/// <summary>
		/// Always produces an Activity context; no argument is checked, so any of them may be null.
		/// </summary>
		public BpfActionContext(String environment, String processId, String activityId, String actionId, String workspaceId, String process, String activity)
		{
			this.ActionType = BpfActionType.Activity;
			this.Environment = environment;
			this.ProcessId = processId;
			this.ActivityId = activityId;
			this.ActionId = actionId;
			this.WorkspaceId = workspaceId;
			this.Process = process;
			this.Activity = activity;
		}


		/// <summary>
		/// Leaves every identifier null; only the action type and optional environment are stored.
		/// </summary>
		public BpfActionContext(BpfActionType actionType, String environment = null)
		{
			this.ActionType = actionType;
			this.Environment = environment;
		}


		/// <summary>
		/// ActionType is not included, and null values print as empty text.
		/// </summary>
		public override String ToString()
		{
			return $"Environment: {this.Environment}, ProcessId: {ProcessId}, ActivityId: {ActivityId}, ActionId: {ActionId}, WorkspaceId: {WorkspaceId}, Process: {Process}, Activity: {Activity}";
		}
	}
}
