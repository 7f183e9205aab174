/*
 * Builds MokuMetaObject instances and gives each one the same properties file that was passed to
 * the constructor. The explicit IPolyMetaDataFactory member forwards to the public overload, so
 * callers that use the interface get the same object, typed as IPolyQueryMetaData.
 */
using System;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.provider.qv.metaObject;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects {

    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory" })]
    [SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<Lcom/sap/ip/bi/bics/poly/provider/qv/metaObject/MokuMetaObject;>;")]
    public class MokuMetaDataFactory : java.lang.Object, IPolyMetaDataFactory {

        // Shared by every metadata object this factory creates; it is handed over as is, not
        // copied.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyPropertiesFile propertiesFile;

        // Passes the nine arguments through in the same order and adds the stored properties file
        // as the last constructor argument.
        public virtual MokuMetaObject newMetaData(string id, string fullyQualifiedId, string publicId, string publicUserFriendlyId, string connectionId, string text, string createdBy, Date createdOn, Date updatedOn) {
            return new MokuMetaObject(id, fullyQualifiedId, publicId, publicUserFriendlyId, connectionId, text, createdBy, createdOn, updatedOn, propertiesFile);
        }

        public MokuMetaDataFactory(IPolyPropertiesFile propertiesFile) {
            this.propertiesFile = propertiesFile;
        }

        // Any change to argument order here must match the public overload, because both take
        // several strings positionally.
        [HideFromJava]
        IPolyQueryMetaData IPolyMetaDataFactory.newMetaData(String id, String fullyQualifiedId, String publicId, String publicUserFriendlyId, String connectionId, String text, String createdBy, Date createdOn, Date updatedOn) {
            return newMetaData(id, fullyQualifiedId, publicId, publicUserFriendlyId, connectionId, text, createdBy, createdOn, updatedOn);
        }
    }
}
