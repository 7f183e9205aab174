/*
 * Exposes a query's id, connection id and fully qualified id by forwarding each getter to the
 * identifier a subclass returns from getQueryId, and bases equality and hashing on those three
 * strings. The getters call getQueryId again on each access, so hashCode and equals read through
 * the delegate every time. Two instances compare equal when all three values match, with null
 * equal only to null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace dramevel.ip.bi.bics.poly.provider.qv.metaObject
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.query.IPolyQueryId" })]
	public abstract class AbstractPolyQueryId : java.lang.Object, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		// Every getter below calls this on each access, so subclasses must return a non-null
		// identifier here.
		protected internal abstract dramevel.ip.bi.bics.poly.api.query.IPolyQueryId getQueryId();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		public virtual string getId()
		{
			return getQueryId().getId();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(21)]
		public virtual string getConnectionId()
		{
			return getQueryId().getConnectionId();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public virtual string getFullyQualifiedId()
		{
			return getQueryId().getFullyQualifiedId();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(5)]
		public AbstractPolyQueryId()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 169, 98, 127, 3, 127, 3, 127, 3 })]
		public override int hashCode()
		{
			// Combines connection id, fully qualified id and id with the usual 31 multiplier, and
			// a null value adds 0. For example, if all three are null, the result is 1*31 = 31,
			// then 961, then 29791.
			int i = 1;
			i = 31 * i + (getConnectionId() != null?((object) getConnectionId()).GetHashCode():0);
			i = 31 * i + (getFullyQualifiedId() != null?((object) getFullyQualifiedId()).GetHashCode():0);
			i = 31 * i + (getId() != null?((object) getId()).GetHashCode():0);
			return i;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 178, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130, 107, 107, 130, 118, 130, 107, 107, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			if ((object) this == obj)
				return true;
			if (obj == null)
				return false;
			// The type test accepts any subclass, so instances of different subclasses holding the
			// same three values are equal. That agrees with hashCode, which reads the same fields.
			if (!(obj is dramevel.ip.bi.bics.poly.provider.qv.metaObject.AbstractPolyQueryId))
				return false;
			dramevel.ip.bi.bics.poly.provider.qv.metaObject.AbstractPolyQueryId queryId = (dramevel.ip.bi.bics.poly.provider.qv.metaObject.AbstractPolyQueryId) obj;
			// Each pair counts as equal only when both values are null or both are equal strings.
			// The fields are checked in the same order hashCode combines them.
			if (getConnectionId() == null)
			{
				if (queryId.getConnectionId() != null)
					return false;
			}
			else if (!java.lang.String.instancehelper_equals(getConnectionId(), queryId.getConnectionId()))
				return false;
			if (getFullyQualifiedId() == null)
			{
				if (queryId.getFullyQualifiedId() != null)
					return false;
			}
			else if (!java.lang.String.instancehelper_equals(getFullyQualifiedId(), queryId.getFullyQualifiedId()))
				return false;
			if (getId() == null)
			{
				if (queryId.getId() != null)
					return false;
			}
			else if (!java.lang.String.instancehelper_equals(getId(), queryId.getId()))
				return false;
			return true;
		}
	}
}
