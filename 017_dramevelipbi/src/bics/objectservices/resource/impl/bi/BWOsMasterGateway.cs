/*
 * Answers master-gateway lookups over RFC, using the proxy of the inherited RFC service.
 * getQueryViewsForKey sends the key and parent node type to
 * BWOsProviderRfcFunctions.getViewsForKey. It wraps each returned master structure in a
 * BWOsProviderStructureNode set to the FOLDERS master view and returns them in the order received.
 * The service reports itself as not shareable, and the explicit IService.getApplication forwards
 * to the inherited getApplication.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway"
	})]
	[Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/objectservices/master/IOsMasterGateway;>;Lcom/sap/ip/bi/bics/objectservices/master/IOsMasterGateway;")]
	public class BWOsMasterGateway : dramevel.ip.bi.@base.application.service.RfcService, dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)19)]
		public BWOsMasterGateway()
		{
		}

		public override bool isShareable()
		{
			return false;
		}

		// A null key or a null parent type gives an empty array instead of an RFC call. All nodes
		// share this one proxy and the service's application.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 170, 108, 135, 166, 137, 116, 110, 108, 137,
			233, 59, 236, 72, 146
		})]
		public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getQueryViewsForKey(string sid, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType parentType)
		{
			if (sid != null && parentType != null)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy = this.getRfcProxy();
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNodeStructure[] viewsForKey = dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.BWOsProviderRfcFunctions.getViewsForKey(rfcProxy, sid, parentType);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNodeStructure[] array = viewsForKey;
				int count = array.Length;
				int index = 0;
				// Wraps each structure in a fresh node in array order. A structure array of length
				// zero yields an empty result.
				for (;;)
				{
					bool done = index >= count;
					if (done)
					{
						break;
					}
					global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNodeStructure oMNS = array[index];
					dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderStructureNode bWOsProviderStructureNode = new dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderStructureNode(this.getApplication(), rfcProxy);
					bWOsProviderStructureNode.setMasterView(global::dramevel.ip.bi.bics.objectservices.generic.OsMasterView.FOLDERS);
					bWOsProviderStructureNode.setMasterStructure(oMNS);
					arrayList.@add(bWOsProviderStructureNode);
					index++;
				}
				// The zero-length array only supplies the element type for toArray.
				return (dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[])arrayList.toArray(new dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[0]);
			}
			return new dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[0];
		}

		[HideFromJava]
		global::dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return this.getApplication();
		}
	}
}
