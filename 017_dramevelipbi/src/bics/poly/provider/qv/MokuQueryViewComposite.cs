/*
 * Wraps one query view as a poly query composite that has only a primary query. The constructor
 * stores the view's info provider as the primary query id. The secondary-query and
 * blend-relationship lists are always empty. Equality and the hash code depend only on the stored
 * id, so two composites whose ids are equal compare equal.
 */
using java.util;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.provider.qv.metaObject;
using ikvm.runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite"
	})]
	public class MokuQueryViewComposite : global::java.lang.Object, IPolyQueryComposite
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 158, 104, 108 })]
		public MokuQueryViewComposite(MokuQueryView qv)
		{
			// qv must not be null. The stored id may be null, and hashCode and equals both handle
			// that case.
			queryId = qv.getInfoProvider();
		}

		[LineNumberTable(22)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/IPolyQuerySecondary;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSecondaryQueries()
		{
			// Collections.emptyList is immutable, so callers cannot add secondary queries to it.
			return Collections.emptyList();
		}

		public virtual IPolyQueryId getPrimaryQuery()
		{
			return this.queryId;
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/IPolyBlendRelationship;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(32)]
		public virtual List getBlendRelationships()
		{
			return Collections.emptyList();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuMetaObject queryId;

		[LineNumberTable(new byte[] { 159, 180, 98, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 1;
			// A null id gives 31*1+0 = 31. Otherwise the result is 31 plus the id's hash, which
			// keeps hashCode consistent with equals.
			hash = 31 * hash + ((this.queryId != null) ? this.queryId.hashCode() : 0);
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 187, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// The is test also accepts subclasses.
			if (!(obj is MokuQueryViewComposite))
			{
				return false;
			}
			MokuQueryViewComposite mokuQueryViewComposite = (MokuQueryViewComposite)obj;
			// Two composites whose ids are both null count as equal.
			if (this.queryId == null)
			{
				if (mokuQueryViewComposite.queryId != null)
				{
					return false;
				}
			}
			else if (!this.queryId.equals(mokuQueryViewComposite.queryId))
			{
				return false;
			}
			return true;
		}
	}
}
