/*
 * Builds MokuDataSetNode objects for the generic metadata-factory interface and gives each one the
 * IApplicationBase received at construction. A call through the interface's newMetaData goes to
 * newQueryMetaData, which forwards to the public, strongly typed newMetaData. There a static
 * MokuDataSetNode.gnu call runs before each node is constructed. All three entry points end in the
 * same node construction.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{
	using global::System.Runtime.CompilerServices;
	using IPolyMetaDataFactory = global::dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory;
	using IPolyQueryMetaData = global::dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData;
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<" + 
		"Lcom/sap/ip/bi/bics/poly/provider/feat/objectServices/MokuDataSetNode;>;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory" })]
	public class MokuDataSetNodeFactory : global::java.lang.Object, IPolyMetaDataFactory
	{
		// The same reference is handed to every node this factory creates.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.@base.application.IApplicationBase applicationBase;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 154, 104, 103 })]
		public MokuDataSetNodeFactory(global::dramevel.ip.bi.@base.application.IApplicationBase applicationBase)
		{
			this.applicationBase = applicationBase;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(18)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuDataSetNode newMetaData(string id, string fullyQualifiedId, string publicId, string publicUserFriendlyId, string connectionId, string text, string createdBy, global::java.util.Date createdOn, global::java.util.Date updatedOn)
		{
			// Runs on every call, once for each node built here, and always before the constructor
			// below.
			global::dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuDataSetNode.gnu();
			// The node constructor receives text before connectionId, the reverse of this method's
			// parameter order.
			return new global::dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuDataSetNode(applicationBase, id, fullyQualifiedId, publicId, publicUserFriendlyId, text, connectionId);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.NameSig("newMetaData", "(Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ljava.lang.S" + 
			"tring;Ljava.lang.String;Ljava.lang.String;Ljava.util.Date;Ljava.util.Date;)Lcom" + 
			".sap.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData newQueryMetaData(string s1, string s2, string s3, string s4, string s5, string s6, string s7, global::java.util.Date d1, global::java.util.Date d2)
		{
			// Returns the node under the interface's IPolyQueryMetaData type. Arguments keep their
			// position, so s5 arrives as connectionId and s6 as text.
			return newMetaData(s1, s2, s3, s4, s5, s6, s7, d1, d2);
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData global::dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory.newMetaData(string str, string str2, string str3, string str4, string str5, string str6, string str7, global::java.util.Date date, global::java.util.Date date2)
		{
			// The explicit interface implementation goes through newQueryMetaData rather than
			// straight to newMetaData. Overload resolution then picks the public newMetaData, so
			// the call does not loop back here.
			return newQueryMetaData(str, str2, str3, str4, str5, str6, str7, date, date2);
		}
	}
}
