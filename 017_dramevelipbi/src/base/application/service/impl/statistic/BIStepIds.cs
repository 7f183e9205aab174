/*
 * Holds a session id and a navigation step id given at construction and returns them through the
 * IBIStepIds getters. Both fields are private and assigned only in the constructor, so each
 * instance keeps the same pair for its whole life.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.statistic;

namespace dramevel.ip.bi.@base.application.service.impl.statistic
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.statistic.IBIStepIds"
	})]
	public class BIStepIds : java.lang.Object, IBIStepIds
	{
		[LineNumberTable(new byte[]
		{
			159, 163, 104, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BIStepIds(string sessionId, string navStepId)
		{
			this.sessionId = sessionId;
			this.navStepId = navStepId;
		}

		public virtual string getSessionId()
		{
			string result = this.sessionId;
			return result;
		}

		// Returns the value that was passed to the constructor as navStepId.
		public virtual string getStepId()
		{
			string result = this.navStepId;
			return result;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string sessionId;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string navStepId;
	}
}
