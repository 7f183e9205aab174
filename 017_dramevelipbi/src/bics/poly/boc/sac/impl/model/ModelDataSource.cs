/*
 * Holds one model data source as four values that are set once and then only read: name, schema,
 * type and package name. newInstance builds it from a JSON object by reading the "schema", "type",
 * "object" and "package" entries, with the package being optional; the constructor only stores
 * what it is given.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.types;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.boc.sac.impl.model
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDataSource"
	})]
	public class ModelDataSource : Object, ISacModelDataSource
	{
		// All four fields are assigned only in the constructor.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string schema;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private SacType type;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string packageName;

		[LineNumberTable(new byte[]
		{
			159,
			168,
			108,
			113,
			108,
			159,
			3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ModelDataSource newInstance(IJsonObject dataSource)
		{
			string schema = dataSource.getString("schema");
			// The raw "type" string is turned into a SacType by ModelType.from.
			SacType type = ModelType.from(dataSource.getString("type"));
			// The JSON entry named "object" becomes the data source's name.
			string name = dataSource.getString("object");
			// "package" is read only when isNull reports false; otherwise packageName stays null.
			string packageName = (!dataSource.isNull("package")) ? dataSource.getString("package") : null;
			return new ModelDataSource(name, schema, type, packageName);
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			104,
			103,
			103,
			103,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModelDataSource(string name, string schema, SacType type, string packageName)
		{
			this.name = name;
			this.schema = schema;
			this.type = type;
			this.packageName = packageName;
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual string getSchema()
		{
			return this.schema;
		}

		public virtual SacType getType()
		{
			return this.type;
		}

		public virtual string getPackageName()
		{
			return this.packageName;
		}
	}
}
