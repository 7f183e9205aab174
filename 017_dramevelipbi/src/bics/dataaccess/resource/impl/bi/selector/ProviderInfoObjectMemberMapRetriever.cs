/*
 * Acts as a probe that counts as equal to any IBIProviderObject whose getId matches the stored
 * sid. The sid is set through setSid, and the hash code is that same number.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Modifiers(Modifiers.Super)]
    public sealed class ProviderInfoObjectMemberMapRetriever : Object
    {

        /// <summary>
        /// Identifier compared against getId of provider objects; it stays 0 until setSid is
        /// called.
        /// </summary>
        private int sid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)9)]
        internal ProviderInfoObjectMemberMapRetriever()
        {
        }

        internal void setSid(int i)
        {
            sid = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 160, 107, 154 })]
        public override bool equals(object obj)
        {
            // Any object that is not an IBIProviderObject gives false, and so does null.
            if (obj is IBIProviderObject)
            {
                if (((IBIProviderObject)obj).getId() == sid)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The hash is the sid itself, so a sid of 42 hashes to 42.
        /// </summary>
        public override int hashCode()
        {
            return sid;
        }
    }
}
