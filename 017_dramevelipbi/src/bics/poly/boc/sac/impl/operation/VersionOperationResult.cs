/*
 * Immutable outcome of an operation on an IVersion: the resulting version, a success flag and an
 * error message, fixed at construction and returned unchanged by the getters.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.boc.sac.api;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult"})]
	public class VersionOperationResult : java.lang.Object, IVersionOperationResult
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IVersion version;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool successful;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string errorMessage;
		
		[LineNumberTable(new byte[]{159, 139, 131, 104, 103, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VersionOperationResult(IVersion version, bool wasSuccessful, string errorMessage)
		{
			// Values are stored as given; nothing checks that a failed result carries a message or
			// that a successful one has a version.
			bool succeeded = wasSuccessful;
			this.version = version;
			this.successful = succeeded;
			this.errorMessage = errorMessage;
		}
		
		public virtual IVersion getResult()
		{
			return this.version;
		}
		
		public virtual bool wasSuccessful()
		{
			return this.successful;
		}
		
		public virtual string getErrorMessage()
		{
			return this.errorMessage;
		}
	}
}
