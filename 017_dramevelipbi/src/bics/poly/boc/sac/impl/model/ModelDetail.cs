/*
 * Builds a model detail from a JSON object. newInstance first hands the object to
 * ModelMetadata.newInstance to parse the shared fields, then reads type, created and modified
 * times, owner, categories and technical query variables itself, and passes all of them to the
 * constructor. The static helpers hold no state and only convert JSON values. Every field is set
 * once in the constructor and is afterwards only read through the getters.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.model {
    using System;
    using dramevel.ip.bi.bics.poly.boc.sac.api;
    using dramevel.ip.bi.bics.poly.boc.sac.impl.types;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail" })]
    public class ModelDetail : dramevel.ip.bi.bics.poly.boc.sac.impl.model.ModelMetadata, ISacModelDetail, ISacModelMetadata {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacCategory;>;")]
        private java.util.Set categories;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private java.util.List technicalQueryVariables;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private SacType type;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.Date created;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.Date modified;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string owner;

        // The quoted T and Z are matched as literal characters, and the .SSS part expects a
        // fraction of a second after the seconds field.
        private const string DATE_FORMAT_STRING = "yyyy-MM-dd'T'HH:mm:ss.SSS'Z'";


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 11, 107, 127, 25, 97 })]
        private static java.util.Date formatDate(string str) {
            java.text.SimpleDateFormat format;
            try {
                format = new java.text.SimpleDateFormat(DATE_FORMAT_STRING);
                return format.parse(str);
            } catch (java.text.ParseException e) {
                throw new java.lang.IllegalArgumentException(e.getMessage());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 19, 108, 103, 51, 173 })]
        [Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacCategory;>;")]
        private static java.util.Set newCategories(dramevel.ip.bi.bics.json.api.IJsonArray jsonArr) {
            java.util.HashSet result = new java.util.HashSet(jsonArr.length());
            for (int i = 0; i < jsonArr.length(); i++) {
                result.add(ModelCategory.from(jsonArr.getString(i)));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 27, 108, 103, 46, 173 })]
        [Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/util/List<Ljava/lang/String;>;")]
        private static java.util.List getStringArray(dramevel.ip.bi.bics.json.api.IJsonArray jsonArr) {
            java.util.ArrayList result = new java.util.ArrayList(jsonArr.length());
            for (int i = 0; i < jsonArr.length(); i++) {
                result.add(jsonArr.getString(i));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 180, 111, 104, 104, 104, 104, 104, 104 })]
        [Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacType;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/boc/sac/api/ISacModelDataSource;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacCategory;>;Ljava/util/List<Ljava/lang/String;>;)V")]
        public ModelDetail(string name, string description, string id, SacType type, java.util.Date created, java.util.Date modified, string owner, ISacModelDataSource dataSource, java.util.Set supportedFeatures, java.util.Set categories, java.util.List technicalQueryVariables) : base(name, description, id, dataSource, supportedFeatures) {
            {
                this.categories = categories;
                this.technicalQueryVariables = technicalQueryVariables;
                this.type = type;
                this.created = created;
                this.modified = modified;
                this.owner = owner;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 190, 103, 113, 113, 113, 109, 127, 13, 146 })]
        public static ModelDetail newInstance(dramevel.ip.bi.bics.json.api.IJsonObject metadataJson) {
            ModelMetadata metadata = ModelMetadata.newInstance(metadataJson);
            SacType type = ModelType.from(metadataJson.getString("type"));
            java.util.Date created = formatDate(metadataJson.getString("createdTime"));
            java.util.Date modified = formatDate(metadataJson.getString("modifiedTime"));
            string owner = metadataJson.getString("owner");
            java.util.Set categories;
            // Categories are optional: when isNull reports the key, Collections.emptySet is used
            // instead, and that set rejects any attempt to modify it.
            if (!metadataJson.isNull("categories")) {
                categories = newCategories(metadataJson.getJSONArray("categories"));
            } else {
                categories = java.util.Collections.emptySet();
            }
            // Technical query variables are read without the isNull guard used for categories.
            java.util.List technicalQueryVariables = getStringArray(metadataJson.getJSONArray("technicalQueryVariables"));
            return new ModelDetail(metadata.getName(), metadata.getDescription(), metadata.getId(), type, created, modified, owner, metadata.getDataSource(), metadata.getSupportedFeatures(), categories, technicalQueryVariables);
        }

        public virtual SacType getType() {
            return type;
        }

        public virtual java.util.Date getCreatedTime() {
            return created;
        }

        public virtual java.util.Date getModifiedTime() {
            return modified;
        }

        public virtual string getOwner() {
            return owner;
        }

        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacCategory;>;")]
        public virtual java.util.Set getCategories() {
            return categories;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual java.util.List getTechnicalQueryVariables() {
            return technicalQueryVariables;
        }
    }
}
