/*
 * A named metadata item that carries parameter references, default, initial and custom parameter
 * lists, custom resources and streams, data by type, icon paths and image bytes. It also has the
 * delivery, version cleanup, visibility and per-model lookups that IMdGroup declares as well.
 */
using java.io;
using IKVM.Attributes;

using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata
{

	[Implements(new[] { "dramevel.ip.bi.metadata.IMdName" })]
	public interface IMdItem : IMdName
	{

		bool isDelivered(int i);
		void cleanUpVersions(int i);
		MdItemClass getItemClass();
		IMdGroup getMdGroup();
    	bool hasParameters();
		IMdParameterReference[] getParameterReferences();
		string[] getParameterReferenceNames();
		IMdParameterReference getParameterReference(string s);
		IParameterList getDefaults();
		IParameterList getInitials();
		IParameterList getCustomList(string s);
		string getCustomResource(string s);
		InputStream getCustomStream(string s);
		BiStringBuilder getCustomParameterAsBuilder(string s1, string s2);
		string[] getDataTypes();
		string getData(string s);
		string getMimeRepositoryPathForIcon();
		string getMimeRepositoryPathForPreviewIcon();
		bool isVisible();
		IMdItem getForModel(IMdModel imm);
		byte[] getImageSmall();
		byte[] getImageLarge();
	}
}
