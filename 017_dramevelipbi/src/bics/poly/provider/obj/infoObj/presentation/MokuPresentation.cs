/*
 * A presentation identified by an id string that carries a MokuPresentationType, mapping between
 * that type and IPolyPresentation. One constructor converts any IPolyPresentation through
 * MokuPresentationType.of, and getPresentationType converts back through getPolyPresentation.
 * Equality, hashing and ToString depend on the id alone.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.type;
using java.lang;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation
{
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation"
	         })]
	public class MokuPresentation : Object, IMokuPresentation, IPolyPresentation
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string id;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuPresentationType type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 160,
		                 104, 108,
		                 113
		                 })]
		public MokuPresentation([In] IPolyPresentation other)
		{
			this.id = other.getId();
			// The id is taken over unchanged, and the incoming presentation type is mapped to a
			// Moku type.
			this.type = MokuPresentationType.of(other.getPresentationType());
		}

		public virtual MokuPresentationType getType()
		{
			return this.type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 155,
		                 104, 108,
		                 108
		                 })]
		public MokuPresentation([In] MokuPresentation other)
		{
			// Copy constructor that reads the other instance's private fields directly.
			this.id = other.id;
			this.type = other.type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 165,
		                 104, 103,
		                 103
		                 })]
		public MokuPresentation([In] string id, [In] MokuPresentationType type)
		{
			this.id = id;
			this.type = type;
		}

		public virtual string getId()
		{
			return this.id;
		}

		[LineNumberTable(40)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PolyPresentationType getPresentationType()
		{
			// Goes through getType(), so a subclass overriding getType changes the reported
			// presentation type.
			return this.getType().getPolyPresentation();
		}

		[LineNumberTable(new byte[]
		                 {
		                 159, 188,
		                 98, 127,
		                 3
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int result = 1;
			// Only id is hashed, as 31 * 1 + the id's hash, so a null id gives 31. This matches
			// equals, which also ignores the type.
			result = 31 * result + ((this.id == null) ? 0 : this.id.GetHashCode());
			return result;
		}

		[LineNumberTable(new byte[]
		                 {
		                 3, 103, 130, 102,
		                 130, 107, 130, 103,
		                 107, 107, 130, 118,
		                 130
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			bool result;
			if (this == obj)
			{
				result = true;
				return result;
			}
			if (obj == null)
			{
				result = false;
				return result;
			}
			// Any MokuPresentation can compare equal, including subclass instances such as
			// MokuPresentationGeneric.
			if (!(obj is MokuPresentation))
			{
				result = false;
				return result;
			}
			MokuPresentation mokuPresentation = (MokuPresentation)obj;
			// Ids are compared with null treated as a value, so two null ids are equal. The type
			// is not compared, so two presentations with the same id but different types are
			// equal.
			if (this.id == null)
			{
				if (mokuPresentation.id != null)
				{
					result = false;
					return result;
				}
			}
			else
			{
				if (!String.instancehelper_equals(this.id, mokuPresentation.id))
				{
					result = false;
					return result;
				}
			}
			return true;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Returns the id as is, which may be null.
			return this.id;
		}
	}
}
