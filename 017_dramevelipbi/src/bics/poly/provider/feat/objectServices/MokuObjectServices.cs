/*
 * Acts as the object-services provider gateway on top of a Moku system service. It counts as
 * applicable only while a connection resource can be found for its system description, and it
 * builds the system node from that same resource. isApplicable and createProviderSystemNode each
 * repeat the lookup through MokuSystemService.getConnection, so the result of an earlier
 * applicability check is not reused. Virtual nodes are not created, and the service reports itself
 * as not shareable.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{


	using OsNodeType = dramevel.ip.bi.bics.objectservices.generic.OsNodeType;
	using IOsProviderGateway = dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway;
	using IOsProviderNode = dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode;
	using IOsProviderNodeSystem = dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem;
	using IApplication = dramevel.ip.bi.@base.application.IApplication;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IPolyConnectionResource = dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource;
	using MokuConnectionBase = dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase;
	using MokuConnectionFactory = dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionFactory;
	using MokuSystemService = dramevel.ip.bi.bics.poly.provider.conn.MokuSystemService;

	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway" })]
	public class MokuObjectServices : MokuSystemService, IOsProviderGateway, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{

		// Holds the node built by the most recent createProviderSystemNode call. Each call
		// replaces it.
		private MokuSystemNode systemNode;

		[LineNumberTable(17), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			// Uses the same lookup that createProviderSystemNode depends on, so true here means
			// node creation has a resource to start from.
			if (MokuSystemService.getConnection(getSystemDescription()) != null)
			{
				return true;
			}
			return false;
		}

		// Nothing needs setting up, because all work happens in createProviderSystemNode.
		public override void initialization()
		{
		}

		public override bool isShareable()
		{
			return false;
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		[LineNumberTable(new byte[] { 159, 175, 108, 102, 130, 124}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsProviderNodeSystem createProviderSystemNode()
		{
			// Repeats the lookup instead of relying on an earlier isApplicable result.
			IPolyConnectionResource polyConnectionResource = MokuSystemService.getConnection(getSystemDescription());
			if (polyConnectionResource == null)
			{
				// With no resource, no node is built and the stored systemNode keeps its previous
				// value.
				return null;
			}
			// The shared factory instance wraps the resource in a connection base, which the node
			// then uses.
			MokuConnectionBase connection = MokuConnectionFactory.INSTANCE.newConnectionBase(polyConnectionResource);
			systemNode = new MokuSystemNode(getApplication(), connection);
			return systemNode;
		}


		/// <summary>
		/// {@inheritDoc} </summary>
		public virtual IOsProviderNode createProviderVirtualNode(OsNodeType nodeType, string name, string description)
		{
			// Returns null for every node type, name and description.
			return null;
		}

		// Explicit interface member that forwards to the inherited getApplication.
		[HideFromJava]
		IApplication IService.getApplication()
		{
			return getApplication();
		}
	}
}
