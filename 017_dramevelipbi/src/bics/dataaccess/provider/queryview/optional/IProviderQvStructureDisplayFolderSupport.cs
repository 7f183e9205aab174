/*
 * Exposes display folders for structure members: supportsDisplayFolders tells whether the feature
 * exists, and getRootDisplayFolders returns the top-level folders as IProviderDisplayFolderObject
 * items parameterised by IProviderQvStructureMember.
 */
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvStructureDisplayFolderSupport
    {
        bool supportsDisplayFolders();

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;")]
        java.util.List getRootDisplayFolders();
    }
}
