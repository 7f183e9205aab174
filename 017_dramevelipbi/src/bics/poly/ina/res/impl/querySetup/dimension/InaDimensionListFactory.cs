namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension
{

			using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
			public class InaDimensionListFactory : AbstractInaDimensionListFactory {

				public InaDimensionListFactory(IJsonObject querySetupResponse) : base(querySetupResponse) {
				}
				/// <summary>
				/// Returns true only for group dimensions that are not ACCOUNT type and not a
				/// repository, which are left out of the list. Every other dimension returns false.
				/// </summary>
				protected internal override bool exitCondition(InaDimensionFactory factory) {
					if (factory.isGroup() && factory.getDimensionType() != dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.ACCOUNT && !factory.isRepository()) {
						return true;
					}
					return false;
				}

			}
}
