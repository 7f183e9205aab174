/*
 * Stores one session anchor for an object bound to a session. The constructor taking an anchor,
 * setup and the obsolete init all store it by calling the virtual setSessionAnchor, so a subclass
 * that overrides that setter sees every one of these assignments. getSessionAnchor returns
 * whatever was stored last, or null if the parameterless constructor was used and no setter has
 * run since.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.service.session.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.service.session.ISessionBoundObject"
	})]
	public class AbstractSessionBoundObject : global::java.lang.Object, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Null until one of the setters runs; nothing here checks the value, so a null anchor can
		// be stored and handed back.
		private dramevel.ip.bi.@base.service.session.ISessionAnchor session;

		public virtual void setSessionAnchor(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session)
		{
			this.session = session;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			155,
			104,
			103
		})]
		protected internal AbstractSessionBoundObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session)
		{
			// Goes through the virtual setter rather than the field, so an override also runs
			// during construction.
			this.setSessionAnchor(session);
		}

		// Leaves the anchor null; a caller must use setup or setSessionAnchor before
		// getSessionAnchor returns anything useful.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			160,
			102
		})]
		protected internal AbstractSessionBoundObject()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			168,
			103
		})]
		public virtual void setup(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session)
		{
			this.setSessionAnchor(session);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			178,
			103
		})]
		[Obsolete]
		public virtual void init(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session)
		{
			// Has the same effect as setup; both just delegate to setSessionAnchor.
			this.setSessionAnchor(session);
		}

		public virtual global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.session;
		}
	}
}
