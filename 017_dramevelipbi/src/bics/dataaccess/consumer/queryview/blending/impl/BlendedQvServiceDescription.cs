namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
    using System;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;

    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    
#if !JAVA_AJ
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription" })]
    [Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/SelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQueryView;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQvServiceDescription;")]
    #endif
    public class BlendedQvServiceDescription : SelectorServiceDescriptionGeneric, IBlendedQvServiceDescription
    {

        private QvBlendSpecification blendSpecification = null;
        private byte[] sourceDefinition;

        /// <summary>
        /// Store the actual source definition
        /// </summary>
        [LineNumberTable(new byte[] { (byte)12, (byte)107, (byte)129, (byte)98, (byte)123, (byte)107, (byte)103, (byte)113, (byte)102, (byte)107, (byte)134, (byte)117, (byte)107, (byte)134, (byte)117, (byte)103, (byte)133, (byte)136, (byte)133, (byte)200, (byte)101, (byte)143, (byte)102, (byte)130, (byte)127, (byte)21, (byte)103, (byte)146, (byte)104, (byte)136 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void storeSourceDefinition()
        {
            if (this.sourceDefinition != null)
            {
                return;
            }
            string xmlDef = null;
            if (this.blendSpecification == null || this.blendSpecification.getPrimaryBlendingSource() == null)
            {
                //The PPR can possibly not provide the XML as string, so we go through the XML via DOM
                if (getViewXmlDomReader() != null)
                {
                    dramevel.ip.bi.@base.service.xml.IDomReader domReader = getViewXmlDomReader();
                    if (domReader != null && domReader.supportsRestart())
                    {
                        domReader.restart();
                        if (domReader.hasChildren())
                        {
                            domReader.firstChild();
                            do
                            {
                                if (java.lang.String.instancehelper_equals("SERVICE_DESCRIPTION", domReader.getName()))
                                {
                                    if (domReader.hasChildren())
                                    {
                                        domReader.firstChild();
                                        do
                                        {
                                            if (java.lang.String.instancehelper_equals("BLEND_SPECIFICATION", domReader.getName()))
                                            {
                                                xmlDef = domReader.getString();
                                                break;
                                            }
                                        } while (domReader.next());
                                    }
                                    break;
                                }
                            } while (domReader.next());
                        }
                    }
                }
            }
            else
            {
                //Use the XML of the actual model
                xmlDef = this.blendSpecification.getStateXml(96L);
            }
            if (xmlDef != null)
            {
                byte[] xmlDefAsBytes;
                try
                {
                    xmlDefAsBytes = java.lang.String.instancehelper_getBytes(xmlDef, "UTF-8");
                }
                catch (java.io.UnsupportedEncodingException e)
                {
                    throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(e);
                }
                byte[] compressed = dramevel.ip.bi.util.StringUtils.compress(xmlDefAsBytes);
                sourceDefinition = compressed;
            }
        }

        /// <summary>
        /// Set all (primary and secondaryies) blending sources to null and releases them
        /// </summary>
        [LineNumberTable(new byte[] { (byte)69, (byte)107, (byte)113, (byte)127, (byte)3, (byte)44, (byte)168, (byte)112, (byte)135 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cleanUpSources()
        {
            if (this.blendSpecification != null)
            {
                this.cleanUpQueryView(this.blendSpecification.getPrimaryBlendingSource());
                java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.blendSpecification.getMappings()).iterator();
                while (iterator.hasNext())
                {
                    IQvMapping mapping = (IQvMapping)iterator.next();
                    this.cleanUpQueryView(mapping.getSecondaryQueryView());
                }
                ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.blendSpecification.getMappings()).clear();
                this.blendSpecification = null;
            }
        }

        [LineNumberTable(new byte[] { (byte)80, (byte)102, (byte)104, (byte)124, (byte)167 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cleanUpQueryView(IQueryView qv)
        {
            if (qv != null)
            {
                object owner = qv.getOwner(0);
                if (owner is IBlendedQueryView && (object)((IBlendedQueryView)owner).getServiceDescription() == (object)this)
                {
                    qv.releaseService(owner);
                }
            }
        }

        [LineNumberTable(new byte[] { (byte)159, (byte)176, (byte)107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlendedQvServiceDescription()
:
            base(IBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW)
        {
        }

        /// <summary>
        /// Return the blend specification
        /// </summary>
        /// <returns>The blend specification</returns>
        [LineNumberTable(new byte[] { (byte)159, (byte)181, (byte)107, (byte)140 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvBlendSpecification getBlendSpecification()
        {
            if (this.blendSpecification == null)
            {
                this.blendSpecification = new QvBlendSpecification(this);
            }
            return this.blendSpecification;
        }

        [LineNumberTable(new byte[] { (byte)159, (byte)189, (byte)102, (byte)103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void resetForViewXmlAnalysis()
        {
            base.resetForViewXmlAnalysis();
            this.blendSpecification = null;
        }

        [LineNumberTable(new byte[] { (byte)3, (byte)102, (byte)102, (byte)102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void afterSetup()
        {
            this.storeSourceDefinition();
            base.afterSetup();
            this.cleanUpSources();
        }

        [LineNumberTable(new byte[] { (byte)57, (byte)107, (byte)140, (byte)127, (byte)29, (byte)97, (byte)177 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getBlendSpecificationXml()
        {
            if (this.sourceDefinition != null)
            {
                byte[] decompressed = dramevel.ip.bi.util.StringUtils.decompress(this.sourceDefinition);
                try
                {
                    return java.lang.String.newhelper(decompressed, "UTF-8");
                }
                catch (java.io.UnsupportedEncodingException e)
                {
                    throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(e);
                }
            }
            return null;
        }
    }
}
