/*
 * Holds the descriptive data of one info provider: its name, a default text that a custom text can
 * override, an optional base info provider, and the selector object it belongs to. Documents are
 * not stored; each request goes through the selector's documents selection service, and any
 * failure there is reported to the selector's message manager instead of being thrown. The
 * creation and update getters return null and no alternative name is offered. setCustomText and
 * getText work as a pair, with the custom text taking precedence whenever one is set.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.km.@base;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata
{
    /// <summary>A data container class holding all needed information about an info provider.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoProvider" })]
    public class MdInfoProvider : Object, IMdInfoProvider, IMetaObject, IObject, ILifeCycleInformation, IDocumentsEnabled, ICustomTextModifiable
    {
        
        internal string name;
        
        // Default text, returned by getText only while no custom text is set.
        internal string text;
        
        // Selector that supplies both the documents selection service and the message manager used
        // for error reporting.
        internal ISelectorBase selectionObject;
        
        // Stays null when the three-argument constructor is used.
        internal MdInfoProvider baseInfoProvider;
        
        internal string customText;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 180, 104, 103, 103, 103, 104})]
        public MdInfoProvider(ISelectorBase selectionObject, string name, string text, MdInfoProvider baseInfoProvider)
        {
            this.name = name;
            this.text = text;
            this.selectionObject = selectionObject;
            this.baseInfoProvider = baseInfoProvider;
        }
        
        // The service is asked again on every call; nothing is cached. The result is null when the
        // selector has no documents service, and also when the service throws BIKmBaseException.
        // In that case the error is logged at ERROR level under the key "DocumentServiceError".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {30, 108, 102, 159, 36, 98, 97, 127, 6})]
        public virtual IBIResourceList getDocuments()
        {
            try
            {
                IDocumentsSelectionService service1 = selectionObject.getDocumentsSelectionService();
                if (service1 != null)
                    return service1.getDocuments(this, (IDocumentType)null);
                return (IBIResourceList)null;
            }
            catch (BIKmBaseException e)
            {
                ((IMessageProducer)selectionObject.getMessageManagerBase()).addExceptionMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", (Exception)e);
                return (IBIResourceList)null;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)174)]
        public virtual bool hasCustomText()
        {
            // Any non-null custom text counts, so clearing it with setCustomText(null) makes
            // getText fall back to the default text.
            if (getCustomText() != null)
                return true;
            return false;
        }

        private string getCustomText()
        {
            return customText;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {3, 106})]
        public MdInfoProvider(ISelectorBase selectionObject, string name, string text)
          : this(selectionObject, name, text, (MdInfoProvider)null)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)61)]
        public virtual MetaObjectType getType()
        {
            return MetaObjectType.INFOPROVIDER;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {19, 103})]
        public virtual bool hasDocuments()
        {
            // Fetches the full document list, so each call costs a service request. A null result
            // (no service or a logged error) and an empty list both give false.
            IBIResourceList documents = getDocuments();
            if (documents != null && documents.size() > 0)
                return true;
            return false;
        }

        public virtual string getName()
        {
            return name;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)104)]
        public virtual string getText()
        {
            return !hasCustomText() ? text : getCustomText();
        }

        // Creation and update information is not tracked here, so all four lifecycle getters
        // return null.
        public virtual Date getCreatedOn()
        {
            return (Date)null;
        }

        public virtual string getUpdatedBy()
        {
            return (string)null;
        }

        public virtual string getCreatedBy()
        {
            return (string)null;
        }

        public virtual Date getUpdatedOn()
        {
            return (Date)null;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return (string)null;
        }

        public virtual IMdInfoProvider getBaseInfoProvider()
        {
            return (IMdInfoProvider)baseInfoProvider;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {115, 127, 14, 103, 130})]
        public virtual bool setCustomText(string newCustomText)
        {
            // Returns true only when the value actually changes. For example, null to "A" gives
            // true, "A" to "A" gives false, "A" to null gives true and null to null gives false.
            // Callers can use the result to decide whether to report a change.
            if (customText != null && !String.instancehelper_equals(customText, (object)newCustomText) || customText == null && newCustomText != null)
            {
                customText = newCustomText;
                return true;
            }
            return false;
        }
    }
}
