/*
 * Extends the public design-time info object with what the implementation needs to move between
 * consumer objects and the provider layer. It exposes the owning DtCube and application and the
 * provider object behind it. getMember and createSelectionComponent turn provider members and
 * provider selection components into their consumer forms. It also turns a member into an input
 * string and applies the info object's key casing to a member key.
 */
using IDtInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;
using IDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;
using IDtInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor;
using IDtComponent = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent;
using IProviderDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;
using DtCube = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube;
using IProviderDtInfoObject = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;
using IProviderDtComponent = dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	public interface IDtInfoObjectInternal : IDtInfoObject,
			IDtInfoObjectMemberAccessor {

		DtCube getCube();

		IDtComponent createSelectionComponent(IProviderDtComponent providerDtComponent);

		dramevel.ip.bi.@base.application.IApplicationBase getApplication();

		IDtInfoObjectMember getMember(IProviderDtInfoObjectMember providerInfoObjectMember);

		string getInputStringForMember(IDtInfoObjectMember member);

		IProviderDtInfoObject getProviderObject();

		string applyMemberKeyCasing(string memberKey);

	}
}
