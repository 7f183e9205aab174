/*
 * Presents a JSON array as an iterable of JSON objects. The base class is built from one array,
 * but get(index) is overridden to read element index from the array stored in ioq and return it as
 * a JSON object.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
namespace dramevel.ip.bi.bics.poly.ina.res.impl.utils
{
	[SourceFile("JsonUtils.java")]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.utils.JsonUtils", "asJsonObjectIterable", "(Ldramevel.ip.bi.bics.json.api.IJsonArray;)Ljava.lang.Iterable;")]
	[Modifiers(Modifiers.Super)]
	[Signature("Lcom/sap/ip/bi/bics/poly/ina/res/impl/utils/JsonUtils$IJsonArrayIterable<Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;")]
	[InnerClass(null, 0)]
	internal sealed partial class JsonObjectIterable : global::dramevel.ip.bi.bics.poly.ina.res.impl.utils.JsonUtils.IJsonArrayIterable
	{
		/// <summary>
		/// Array the elements are actually read from. The constructor sets it once, and it may
		/// differ from the array handed to the base class.
		/// </summary>
		private IJsonArray ioq;

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IJsonObject getJsonObject(int index)
		{
			return this.ioq.getJSONObject(index);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Protected)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override internal object @get(int index)
		{
			return getJsonObject(index);
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JsonObjectIterable(IJsonArray array, IJsonArray capturedArray)
			: base(array)
		{
			ioq = capturedArray;
		}
	}
}
