/*
 * Presents one result-set attribute stored as a JSON object, reading its name from the "Name"
 * field and each member by index from the "Values" array. Nothing is cached, so every call reads
 * the JSON again. Calls made through the interface's object-returning member go through the bridge
 * method to the string lookup.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using java;
	using ikvm.runtime;
	using IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsAttribute" })]
	public class InaRsAttribute : global::java.lang.Object, IConnRsAttribute
	{

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJsonObject attributesJson;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 153, 104, 103 })]
		public InaRsAttribute(IJsonObject attributesJson)
		{
			this.attributesJson = attributesJson;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(22)]
		public virtual string getAttributeMember(int memberIndex)
		{
			// The index counts from zero into "Values", so index 2 returns the array's third
			// string.
			return attributesJson.getJSONArray("Values").getString(memberIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(17)]
		public virtual string getName()
		{
			return attributesJson.getString("Name");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getAttributeMember", "(I)Ljava.lang.Object;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual object getAttributeMemberAsObject(int i)
		{
			return getAttributeMember(i);
		}

		[HideFromJava]
		object IConnRsAttribute.getAttributeMember(int a)
		{
			// Callers using the interface land here and get the same string as
			// getAttributeMember(int), typed as object.
			return getAttributeMemberAsObject(a);
		}
	}
}
