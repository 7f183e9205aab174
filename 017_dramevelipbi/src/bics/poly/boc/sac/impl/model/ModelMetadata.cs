/*
 * Holds the name, description, id, data source and supported features of a model. newInstance
 * reads them from a JSON object and passes them to the constructor, and getters expose them
 * afterwards. ModelDetail extends this class and calls newInstance to parse these shared fields
 * before adding its own.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.model {
    using System;
    using dramevel.ip.bi.bics.poly.boc.sac.api;
    using dramevel.ip.bi.bics.poly.boc.sac.impl.types;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata" })]
    public class ModelMetadata : java.lang.Object, ISacModelMetadata {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string description;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string id;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ISacModelDataSource dataSource;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;")]
        private java.util.Set supportedFeatures;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 187, 108, 103, 51, 173 })]
        [Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;")]
        private static java.util.Set newSupportedFeatures(dramevel.ip.bi.bics.json.api.IJsonArray jsonArr) {
            java.util.HashSet features = new java.util.HashSet(jsonArr.length());
            for (int i = 0; i < jsonArr.length(); i++) {
                features.add(ModelFeature.from(jsonArr.getString(i)));
            }
            return features;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/boc/sac/api/ISacModelDataSource;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;)V")]
        [LineNumberTable(new byte[] { 159, 167, 104, 103, 103, 103, 104, 104 })]
        public ModelMetadata(string name, string description, string id, ISacModelDataSource dataSource, java.util.Set supportedFeatures) : base() {
            {
                this.name = name;
                this.description = description;
                this.id = id;
                this.dataSource = dataSource;
                this.supportedFeatures = supportedFeatures;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 176, 108, 108, 140, 113, 146 })]
        public static ModelMetadata newInstance(dramevel.ip.bi.bics.json.api.IJsonObject metadataJson) {
            string name = metadataJson.getString("name");
            string description = metadataJson.getString("description");
            string id = metadataJson.getString("id");
            ModelDataSource dataSource = ModelDataSource.newInstance(metadataJson.getJSONObject("dataSource"));
            java.util.Set supportedFeatures = newSupportedFeatures(metadataJson.getJSONArray("supportedFeatures"));
            return new ModelMetadata(name, description, id, dataSource, supportedFeatures);
        }

        public virtual string getName() {
            return name;
        }

        public virtual string getDescription() {
            return description;
        }

        public virtual string getId() {
            return id;
        }

        public virtual ISacModelDataSource getDataSource() {
            return dataSource;
        }

        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;")]
        public virtual java.util.Set getSupportedFeatures() {
            return supportedFeatures;
        }
    }
}
