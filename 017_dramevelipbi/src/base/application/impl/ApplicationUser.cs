/*
 * Abstract base with no members of its own: it joins the session user behaviour inherited from
 * DefaultSessionUser with the IApplicationUser type, so that subclasses such as
 * DefaultApplicationUser get both.
 */
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.session.impl;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.IApplicationUser" })]
	public abstract class ApplicationUser : DefaultSessionUser, IApplicationUser, ISessionUser
	{
		[LineNumberTable(new byte[] { 159, 154, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ApplicationUser()
		{
		}
	}
}
