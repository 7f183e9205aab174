/*
 * Represents a named drill path with a display text and an ordered list of MokuDrillPathLevel
 * entries. One object serves both the provider query-view drill-path interface and the poly
 * drill-path interface. The name also serves as the identifier, and no alternative name is ever
 * offered.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.drillPath
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPath", "dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath.IPolyDrillPath" })]
	public class MokuDrillPath : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPath, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath.IPolyDrillPath, global::dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string name;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string text;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPathLevel;>;")]
		private global::java.util.List levels;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/fea" + 
			"t/drillPath/MokuDrillPathLevel;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 162, 104, 103, 103, 103 })]
		public MokuDrillPath(string name, string text, global::java.util.List levels)
		{
			this.name = name;
			this.text = text;
			// The list reference is stored, not copied, so later changes the caller makes to that
			// list show up in getLevels.
			this.levels = levels;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPathLevel;>;")]
		public virtual global::java.util.List getLevels()
		{
			return levels;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getId()
		{
			// Id and name are the same string, so two paths with equal names report equal ids.
			return name;
		}

		public virtual bool hasAlternativeName()
		{
			// Always false, which matches getAlternativeName returning null; callers should check
			// this flag before asking for the alternative name.
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual string getText()
		{
			return text;
		}
	}
}
