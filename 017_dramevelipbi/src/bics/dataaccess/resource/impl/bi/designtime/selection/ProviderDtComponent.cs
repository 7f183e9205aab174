/*
 * Base for design-time selection components that tie an info object to an RFC structure holding
 * the component's state. The state is either a table row passed in or, when none is given, a new
 * structure created through the proxy; subclasses supply only the component type. The interface's
 * getInfoObject is routed through getProviderDtInfoObject back to the class's own getInfoObject,
 * so both views return the same stored info object.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.application.service.rfcproxy;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.provider.designtime;
    using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
    using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime;
    using java.lang;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent" })]
    public abstract class ProviderDtComponent : Object, IProviderDtComponent
    {
        [Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;")]
        internal ProviderDtInfoObject infoObject;
        internal IRfcStructure state;

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 0x9f, 0xaf, 0x68, 0x67, 0x67, 0x66, 0x91 }), Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcProxy;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTableRow;)V")]
        internal ProviderDtComponent(ProviderDtInfoObject a, IRfcProxy b, IRfcTableRow c)
        {
            this.infoObject = a;
            this.state = c;
            if (c == null)
            {
                // The structure name fixes the layout of the new state, and this branch is reached
                // only for a null row.
                this.state = b.createStructure("RSBOLAP_SO_S_CHAR_SELECTION");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcProxy;)V"), LineNumberTable(new byte[] { 0x9f, 0xa5, 0x69 })]
        internal ProviderDtComponent(ProviderDtInfoObject a, IRfcProxy b) : this(a, b, null)
        {
        }

        [HideFromReflection]
        public abstract Selection.ComponentType getType();
        public virtual IRfcStructure getState()
        {
            return this.state;
        }

        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;")]
        public virtual ProviderDtInfoObject getInfoObject()
        {
            return this.infoObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;"), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IProviderDtInfoObject getProviderDtInfoObject()
        {
            return this.getInfoObject();
        }

        [HideFromJava]
        IProviderDtInfoObject IProviderDtComponent.getInfoObject()
        {
            return this.getProviderDtInfoObject();
        }
    }
}
