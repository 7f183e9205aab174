/*
 * Common naming for metadata: a name, a caption and a description, plus an IMdModel and an
 * IMetadataProvider.
 */
using IKVM.Attributes;

using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.metadata
{
	public interface IMdName
	{

		string getName();
		string getCaption();
		string getDescription();
		IMdModel getMdModel();
		IMetadataProvider getMdProvider();
	}
}
