namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	/// <summary>
	/// Factory handed to the static-variable deserializer so it can build the expanding variant
	/// from an address and a location comment.
	/// </summary>
	sealed class TdExpandingStaticVariableCreator : global::java.lang.Object, AbstractTdStaticVariable.Factory
	{
		internal TdExpandingStaticVariableCreator()
		{
		}

		public TdExpandingStaticVariable build(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress staticPointAddress, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment locationComment)
		{
			return new TdExpandingStaticVariable(staticPointAddress, locationComment);
		}

		AbstractTdStaticVariable AbstractTdStaticVariable.Factory.build(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress staticPointAddress, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment locationComment)
		{
			return build(staticPointAddress, locationComment);
		}
	}
}
