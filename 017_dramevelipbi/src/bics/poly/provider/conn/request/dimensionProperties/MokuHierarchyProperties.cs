/*
 * Stores a hierarchy with an initial drill level, and derives a node alignment from the hierarchy
 * once, at construction. One constructor takes the drill level from its caller; the other copies
 * it from the hierarchy. Equality and the hash use only the hierarchy and the drill level. The
 * poly-facing getHierarchy is implemented explicitly and returns the same object through
 * getPolyHierarchy.
 */
using System.ComponentModel;
using IKVM.Attributes;
using java.util;
using java.lang;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties
{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.base.IPolyHierarchyProperties"})]
	public class MokuHierarchyProperties : java.lang.Object, IPolyHierarchyProperties
	{
		// All three fields are set once in a constructor and never reassigned.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuHierarchy hierarchy;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int initialDrillLevel;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyNodeAlignment nodeAlignment;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 157, 104, 103, 103, 108})]
public MokuHierarchyProperties(IMokuHierarchy hierarchy, int initialDrillLevel)
		{
			this.hierarchy = hierarchy;
			this.initialDrillLevel = initialDrillLevel;
			// Runs after the hierarchy field is assigned because it reads it through
			// getHierarchy(); a null hierarchy throws here.
			this.nodeAlignment = getHierarchyNodeAlignment();
		}

public virtual IMokuHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		[LineNumberTable(new byte[]{159, 163, 104, 103, 108, 108})]
[MethodImpl(MethodImplOptions.NoInlining)]
public MokuHierarchyProperties(IMokuHierarchy hierarchy)
		{
			this.hierarchy = hierarchy;
			// The drill level is read once, so later changes to the hierarchy's initial drill
			// level do not reach this object.
			this.initialDrillLevel = hierarchy.getInitialDrillLevel();
			this.nodeAlignment = getHierarchyNodeAlignment();
		}

		[LineNumberTable(new byte[]{27, 108, 107, 166})]
[MethodImpl(MethodImplOptions.NoInlining)]
private PolyNodeAlignment getHierarchyNodeAlignment()
		{
			// Only BOTTOM maps to BOTTOM; any other alignment, including null, becomes TOP.
			Alignment alignment = getHierarchy().getNodeAlignment();
			if (alignment == Alignment.BOTTOM)
			{
				return PolyNodeAlignment.BOTTOM;
			}
			return PolyNodeAlignment.TOP;
		}

public virtual int getInitialDrillLevel()
		{
			return this.initialDrillLevel;
		}

		[LineNumberTable(new byte[]{159, 182, 98, 127, 3, 108})]
[MethodImpl(MethodImplOptions.NoInlining)]
public override int hashCode()
		{
			// With a null hierarchy and drill level 2, the result is 31 * 1 + 0 = 31, then 31 * 31
			// + 2 = 963.
			int result = 1;
			result = 31 * result + (this.hierarchy != null ? this.hierarchy.GetHashCode() : 0);
			result = 31 * result + this.initialDrillLevel;
			return result;
		}

		[LineNumberTable(new byte[]{159, 190, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130, 113, 130})]
[MethodImpl(MethodImplOptions.NoInlining)]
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
			// The is-check also accepts subclasses, so a subclass with equal fields compares
			// equal.
			if (!(obj is MokuHierarchyProperties))
			{
				return false;
			}
			MokuHierarchyProperties other = (MokuHierarchyProperties) obj;
			// Two null hierarchies count as equal; otherwise the comparison uses this hierarchy's
			// Equals.
			if (this.hierarchy == null)
			{
				if (other.hierarchy != null)
				{
					return false;
				}
			}
			else if (!this.hierarchy.Equals(other.hierarchy))
			{
				return false;
			}
			if (this.initialDrillLevel != other.initialDrillLevel)
			{
				return false;
			}
			return true;
		}

public virtual PolyNodeAlignment getNodeAlignment()
		{
			return this.nodeAlignment;
		}

		[HideFromJava]
		IPolyHierarchy IPolyHierarchyProperties.getHierarchy()
		{
			return getPolyHierarchy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable((ushort) 1)]
		public virtual IPolyHierarchy getPolyHierarchy()
		{
			return getHierarchy();
		}
	}
}
