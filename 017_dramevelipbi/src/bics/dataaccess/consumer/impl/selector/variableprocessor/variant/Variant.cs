/*
 * Stores and restores the state of variable processors as XML through a lifecycle manager.
 * initialization copies the catalog, the lifecycle manager and the user flag from the object
 * description. The save overloads serialise processor state with a DOM writer, decode the bytes as
 * UTF-8 and pass the text to the manager, caching it on success. apply fetches the XML again and
 * pushes each processor's part back by name. Once delete succeeds, most accessors throw.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.variant {
    public class Variant : java.lang.Object, dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport {
        /// <summary>
        /// Set by initialization; the single-processor save takes its variable processor from this
        /// description.
        /// </summary>
        private dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription description;
        private dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalog catalog;
        private dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantLifeCycleManager lifecycleManager;
        private bool userVariant;
        private string name;
        private string text;
        private bool defaultVariant;
        /// <summary>
        /// Holds the XML from the last successful save or the last fetch from the lifecycle
        /// manager.
        /// </summary>
        private string content;
        /// <summary>
        /// Becomes true only when delete gets true back from the lifecycle manager, and nothing in
        /// this class resets it.
        /// </summary>
        private bool deleted;
        /// <summary>
        /// Guards most members: after a successful delete they throw UnsupportedOperationException
        /// rather than act on a variant that is gone.
        /// </summary>
        private void checkIsDeleted() {
            if (isDeleted()) {
                throw new java.lang.UnsupportedOperationException("Variant already deleted!");
            }
        }
        /// <summary>
        /// Writes only the description's own processor, skipping ignoreVariables, under a VARIABLES
        /// root. The result is false if UTF-8 decoding fails; otherwise it is whatever save(string)
        /// returns.
        /// </summary>
        public virtual bool save(java.util.Collection ignoreVariables) {
            checkIsDeleted();
            dramevel.ip.bi.@base.service.xml.IDomWriter writer = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("VARIABLES");
            description.getVariableProcessor().writeStateIntoDom(writer, 2L, ignoreVariables);
            java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 2L);
            string variantXml;
            try {
                // If UTF-8 is unsupported, the save ends here with false and the lifecycle manager
                // is never called.
                variantXml = output.ToString("UTF-8");
            } catch (java.io.UnsupportedEncodingException) {
                return false;
            }
            return save(variantXml);
        }
        /// <summary>
        /// Throws before writing anything if the catalog's context type does not allow multiple
        /// processors. Map keys must be strings and values IVariableProcessor, or the casts throw.
        /// </summary>
        public virtual bool save(java.util.Map variableProcessors, java.util.Collection ignoreVariables) {
            checkIsDeleted();
            if (!catalog.getContextType().supportsMultipleProcessorVariants()) {
                throw new java.lang.UnsupportedOperationException(new java.lang.StringBuilder("Context type ").append(catalog.getContextType().getName()).append(" does not support storing a variant for multiple processors.").ToString());
            }
            dramevel.ip.bi.@base.service.xml.IDomWriter writer = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("VARIANT");
            java.util.Iterator iterator = variableProcessors.entrySet().iterator();
            java.util.MapEntry entry;
            while (iterator.hasNext()) {
                entry = (java.util.MapEntry)iterator.next();
                // Each processor gets its own VARIABLE_PROCESSOR node labelled with its map key;
                // apply later finds processors through a name attribute on the children of the
                // VARIANT root.
                writer.addNode("VARIABLE_PROCESSOR", (string)entry.getKey());
                ((dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor)entry.getValue()).writeStateIntoDom(writer, 2L, ignoreVariables);
                // Paired with addNode, so each processor's state is kept inside its own node.
                writer.nodeCompleted();
            }
            java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 2L);
            string variantXml;
            try {
                variantXml = output.ToString("UTF-8");
            } catch (java.io.UnsupportedEncodingException) {
                return false;
            }
            return save(variantXml);
        }
        /// <summary>
        /// This overload does no deleted check of its own. The cache changes only when the manager
        /// reports success, so a failed save keeps the earlier content.
        /// </summary>
        public virtual bool save(string variantXml) {
            bool saved = lifecycleManager.saveVariant(this, variantXml);
            if (saved) {
                content = variantXml;
            }
            return saved;
        }
        public virtual string getVariantXml() {
            checkIsDeleted();
            // Fetches from the manager on every call and overwrites the cache, so the text
            // returned is never the cached copy.
            content = lifecycleManager.getVariantContent(this);
            return content;
        }
        /// <summary>
        /// Rewrites the value of the XML declaration's encoding to utf-8 and encodes the text as
        /// UTF-8, so the declared encoding matches the bytes. When there is no declaration, the
        /// platform default charset is used.
        /// </summary>
        private dramevel.ip.bi.@base.service.xml.IDomReader getDomReader(string xml, string rootName) {
            int start = java.lang.String.instancehelper_indexOf(xml, "<?xml version=\"1.0\" encoding=\"");
            int end;
            java.io.ByteArrayInputStream input;
            if (start >= 0) {
                // 30 is the length of the searched prefix, so start lands on the first character
                // of the encoding value. For example, encoding="ISO-8859-1" becomes
                // encoding="utf-8".
                start += 30;
                end = java.lang.String.instancehelper_indexOf(xml, "\"", start);
                try {
                    xml = new java.lang.StringBuilder(java.lang.String.instancehelper_substring(xml, 0, start)).append("utf-8").append(java.lang.String.instancehelper_substring(xml, end)).ToString();
                    input = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml, "utf-8"));
                } catch (java.io.UnsupportedEncodingException) {
                    // If UTF-8 encoding throws, the default charset bytes are used, while the
                    // declaration still says utf-8.
                    input = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml));
                }
            } else {
                input = new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(xml));
            }
            return dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(input, true, true, rootName);
        }
        public virtual string getName() {
            checkIsDeleted();
            return name;
        }
        public virtual bool isDeleted() {
            return deleted;
        }
        public Variant() {
        }
        /// <summary>
        /// The cast throws for other description types. The result is true only when both the
        /// catalog and the lifecycle manager that initialization reads are present.
        /// </summary>
        public virtual bool isApplicable(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription objectDescription) {
            dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription variantDescription = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription)objectDescription;
            if (variantDescription.getVariantCatalog() != null && variantDescription.getVariantLifeCycleManager() != null) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Must run before save, getVariantXml or delete, because those methods dereference the
        /// catalog and the lifecycle manager set here.
        /// </summary>
        public virtual void initialization(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription objectDescription) {
            description = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription)objectDescription;
            catalog = description.getVariantCatalog();
            lifecycleManager = description.getVariantLifeCycleManager();
            userVariant = description.isUserVariant();
        }
        public virtual dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription getObjectDescription() {
            return description;
        }
        public virtual bool hasAlternativeName() {
            checkIsDeleted();
            return false;
        }
        public virtual string getAlternativeName() {
            checkIsDeleted();
            return null;
        }
        public virtual string getText() {
            checkIsDeleted();
            return text;
        }
        public virtual void setName(string name) {
            checkIsDeleted();
            this.name = name;
        }
        public virtual void setText(string text) {
            checkIsDeleted();
            this.text = text;
        }
        public virtual bool isUserVariant() {
            checkIsDeleted();
            return userVariant;
        }
        public virtual bool isDefaultVariant() {
            checkIsDeleted();
            return defaultVariant;
        }
        public virtual void setDefaultVariant(bool defaultVariant) {
            checkIsDeleted();
            this.defaultVariant = defaultVariant;
        }
        /// <summary>
        /// An empty ignore list means every variable of the description's processor is written.
        /// </summary>
        public virtual bool save() {
            java.util.List noIgnoredVariables = java.util.Collections.emptyList();
            return save((java.util.Collection)noIgnoredVariables);
        }
        public virtual bool save(java.util.Map variableProcessors) {
            java.util.List noIgnoredVariables = java.util.Collections.emptyList();
            return save(variableProcessors, (java.util.Collection)noIgnoredVariables);
        }
        /// <summary>
        /// Expects the multi-processor layout with a VARIANT root. The do-while handles the first
        /// child before calling next. Children without a name attribute, or whose name is not in
        /// the map, are skipped. When no exception occurs, the method returns true.
        /// </summary>
        public virtual bool apply(java.util.Map variableProcessors) {
            dramevel.ip.bi.@base.service.xml.IDomReader reader = getDomReader(getVariantXml(), "VARIANT");
            reader.firstChild();
            do {
                if (reader.hasAttribute("name")) {
                    string processorName = reader.getAttributeString("name");
                    dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor processor = (dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor)variableProcessors.get(processorName);
                    if (processor != null) {
                        ((dramevel.ip.bi.@base.service.xml.IStateSerializer)processor).setStateByXml(reader);
                    }
                }
            } while (reader.next());
            reader.childrenCompleted();
            return true;
        }
        /// <summary>
        /// A null or empty name skips the manager and returns false. For example, a name of ""
        /// leaves deleted false and the variant still usable.
        /// </summary>
        public virtual bool delete() {
            checkIsDeleted();
            string variantName = getName();
            if (variantName != null && java.lang.String.instancehelper_length(variantName) > 0) {
                deleted = lifecycleManager.deleteVariant(this);
            }
            return deleted;
        }
    }
}
