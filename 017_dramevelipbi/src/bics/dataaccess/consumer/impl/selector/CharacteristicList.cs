/*
 * Keeps a list of characteristics, each name at most once, tied to a selector and its session.
 * createCharacteristicList gets an instance from the object factory for the selector's session
 * anchor and then calls setupCharacteristicList, which prepares the base list and stores the
 * selector. A lookup by name tries the list first and falls back to the selector's two structures
 * for two reserved names. The setStateFromDom overloads fetch an entry by index or by name and
 * hand it to the state parser. destroy releases the base list and drops the selector.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    [global::IKVM.Attributes.SignatureAttribute("<E::Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>Lcom/sap" +
        "/ip/bi/bics/dataaccess/base/impl/UniqueModifiableList<TE;>;Lcom/sap/ip/bi/bics/da" +
        "taaccess/consumer/impl/selector/ICharacteristicListBase<TE;>;")]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicListBase"
    })]
    public class CharacteristicList : UniqueModifiableList, ICharacteristicListBase, IModifiableListBase, IModifiableList, List, Collection, Iterable, IUnmodifiableList, IEventSource, IEventSourceBase, IEventListener, IDestructible, ISessionBoundObject, IStateDomListExtension
    {
        // Set in setupCharacteristicList and cleared in destroy; get(string) reads it for the
        // structure fallback, so setup must run before lookups by reserved names.
        private ISelector selector;
        // Reserved name: when the list holds no entry under it, get returns the selector's
        // structure at index 0.
        private const string STRUCTURE_NAME_1 = "STRUCTURE_1";
        // Reserved name: when the list holds no entry under it, get returns the selector's
        // structure at index 1.
        private const string STRUCTURE_NAME_2 = "STRUCTURE_2";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISe" +
            "lector;I)Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ICharacteristicList" +
            "Base<TE;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159,
            169,
            135,
            123,
            136
        })]
        public static ICharacteristicListBase createCharacteristicList(ISelector selector, int initialCapacity)
        {
            // The session anchor comes from the selector, so the list lives in the same session as
            // its selector.
            ISessionAnchor sessionAnchor
              = selector.getSessionAnchor();
            ICharacteristicListBase characteristicListBase;
            // The instance comes from the object factory rather than from new; the empty public
            // constructor is what the factory needs.
            characteristicListBase
              = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicListBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(CharacteristicList).TypeHandle));
            // The factory hands back an unprepared object, and this call is the one that prepares
            // it.
            characteristicListBase.setupCharacteristicList(selector, initialCapacity);
            return characteristicListBase;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)TE;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            2,
            141,
            102,
            162,
            112,
            175,
            112,
            175
        })]
        public override object get(string name)
        {
            ICharacteristic characteristic;
            // The list is searched first, so a real entry named STRUCTURE_1 or STRUCTURE_2 hides
            // the matching structure.
            ICharacteristic characteristic1 = characteristic
              = (ICharacteristic)base.get((string)name);
            // Example: get("STRUCTURE_2") with no such entry returns selector.getStructure(1),
            // while get("X") with no such entry returns null.
            if (characteristic1 == null)
                if (global::java.lang.String.instancehelper_equals((string)CharacteristicList.STRUCTURE_NAME_1, (object)name))
                    return this.selector.getStructure(0);
                else if (global::java.lang.String.instancehelper_equals((string)CharacteristicList.STRUCTURE_NAME_2, (object)name))
                    return this.selector.getStructure(1);
                else
                    return null;
            else
                return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)characteristic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(12)]
        public CharacteristicList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159,
            185,
            109,
            103
        })]
        public virtual void setupCharacteristicList(ISelector selector, int initialCapacity)
        {
            // The base list is prepared with the selector's session and the given capacity before
            // the selector is stored.
            this.setup((ISessionAnchor)selector.getSessionAnchor(), (int)initialCapacity);
            this.selector = selector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            21,
            102,
            103
        })]
        public override void destroy()
        {
            // The base teardown runs first, and only then is the selector reference dropped.
            base.destroy();
            this.selector = null;
        }

        // Empty hook: creating instances from DOM state does nothing for this list.
        public virtual void createInstance(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
        {
        }

        // Empty hook: an entry that the DOM does not mention is left unchanged.
        public virtual void objectNotListedInDom(object @object, bool defaultState)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(87)]
        public virtual bool setStateFromDom(int index, IStateDomParser parser, IDomReader domReader, bool defaultState)
        {
            // The flag is turned into 0 or 1 and back again, so the parser receives defaultState
            // as it was passed.
            int i = defaultState != false ? 1 : 0;
            // The entry at the index is cast to ICharacteristic, and the parser's boolean result
            // is returned as is.
            return parser.parseCharacteristic((ICharacteristic)this.get(index), domReader, i != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(92)]
        public virtual bool setStateFromDom(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
        {
            int i = defaultState != false ? 1 : 0;
            // The lookup goes through get(string), so reserved names reach the structure fallback
            // and a missing name gives null to the parser.
            return parser.parseCharacteristic((ICharacteristic) get(name), domReader, i != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.NameSigAttribute("get", "(Ljava.lang.String;)Ljava.lang.Object;")]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object __ncd2833f1648ea169d246a9ca(string s)
        {
            // Forwards to get(string), which exposes the string-keyed lookup under a signature
            // that returns Object.
            return (object)this.get(s);
        }
    }
}
