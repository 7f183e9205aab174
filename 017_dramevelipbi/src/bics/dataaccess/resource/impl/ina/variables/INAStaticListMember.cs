/*
 * Adapts one JSON entry of a static value list to the provider characteristic member contract,
 * paired with the info object it belongs to. Its name and text come from the entry's "Name" and
 * "Description" fields. Every typed value getter returns a fixed default instead of reading the
 * entry, and the member type is fixed to MEMBER.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
    [Modifiers(Modifiers.Super), Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember"
    })]
    internal sealed class INAStaticListMember : Object, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase
    {
        // The wrapped JSON entry, read on each getName and getText call; no value from it is
        // cached in this class.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IJsonObject jsonObject;

        // Owning info object as passed in by the creator, handed back unchanged by getInfoObject.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IProviderInfoObject infoObject;

        // Stores both references as given without checking them, so a null jsonObject only shows
        // up as a null reference when getName or getText is called.
        [LineNumberTable(new byte[] {
            159, 159, 104, 103, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal INAStaticListMember(IJsonObject jsonObject, IProviderInfoObject infoObject)
        {
            this.jsonObject = jsonObject;
            this.infoObject = infoObject;
        }

        // This and the other typed getters ignore the JSON entry and return constants: false here,
        // null for getDate and zero for the numeric ones.
        public bool getBoolean()
        {
            return false;
        }

        public Date getDate()
        {
            return null;
        }

        public double getDouble()
        {
            return (double)0;
        }

        public int getInt()
        {
            return 0;
        }

        public IProviderInfoObject getInfoObject()
        {
            return this.infoObject;
        }

        public IJsonObject getJsonObject()
        {
            return this.jsonObject;
        }

        public long getLong()
        {
            return (long)0;
        }

        [LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining)]
        public string getName()
        {
            // Returns whatever the entry's getString gives for the key "Name"; getText reads the
            // "Description" key the same way.
            return this.jsonObject.getString("Name");
        }

        public bool hasAlternativeName()
        {
            // No alternative name is offered; getAlternativeName returns null to match.
            return false;
        }

        public string getAlternativeName()
        {
            return null;
        }

        [LineNumberTable(39), MethodImpl(MethodImplOptions.NoInlining)]
        public string getText()
        {
            return this.jsonObject.getString("Description");
        }

        public long getTimeSpan()
        {
            return (long)0;
        }

        [LineNumberTable(48), MethodImpl(MethodImplOptions.NoInlining)]
        public MemberType getType()
        {
            // Every instance reports MEMBER, whatever the JSON entry contains.
            return MemberType.MEMBER;
        }
    }
}
