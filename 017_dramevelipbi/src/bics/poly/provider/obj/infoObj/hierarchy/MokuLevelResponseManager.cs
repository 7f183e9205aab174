/*
 * Holds one MokuLevelFetchResponseObject and hands out level object lists built on it. Instances
 * come only from newInstance, because the constructor is private.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using java.lang;
using java.util;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public class MokuLevelResponseManager : Object
	{
		/// <summary>
		/// Fixed at construction.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuLevelFetchResponseObject responseObject;

		/// <summary>
		/// Static accessor that lets other code in the assembly read the private responseObject of
		/// a given manager.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(11)]
		internal static MokuLevelFetchResponseObject accessResponseObject(MokuLevelResponseManager mokuLevelResponseManager)
		{
			return mokuLevelResponseManager.responseObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 155,
		                 104, 103
		                 })]
		private MokuLevelResponseManager([In] MokuLevelFetchResponseObject responseObject)
		{
			this.responseObject = responseObject;
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuLevelResponseManager newInstance([In] MokuLevelFetchResponseObject responseObject)
		{
			return new MokuLevelResponseManager(responseObject);
		}

		[LineNumberTable(22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		public virtual List newLevelObjects()
		{
			// Each call returns a new fa constructed with this manager, typed as a List of
			// IObject.
			return new fa(this);
		}
	}
}
