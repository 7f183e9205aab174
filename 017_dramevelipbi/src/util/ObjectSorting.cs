/*
 * Picks which of two named objects sorts first, comparing name, then alternative name, then text.
 * A null argument loses, so the other object is returned, and two nulls give null.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using dramevel.ip.bi.@base.application.@base;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.util
{
    public class ObjectSorting : Object
    {
        /// <summary>
        /// Comparisons use Java String.compareTo, which orders by character code and is
        /// case-sensitive: for names "B" and "a" the object named "B" is returned, since uppercase
        /// letters come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 166, 102, 98, 102, 162, 103, 103, 135, 103, 104, 232, 69, 105, 104, 98, 104, 194, 118, 106, 104, 98, 104, 162, 107, 98, 107, 194, 106, 104, 98, 104, 194 })]
        [Signature("<T::Lcom/sap/ip/bi/base/application/base/IObject;>(TT;TT;)TT;")]
        public static IObject getFirstLexicographicalMember(IObject objA, IObject objB)
        {
            if (objA == null)
            {
                return objB;
            }

            if (objB == null)
            {
                return objA;
            }

            string nameA = objA.getName();
            // Alternative names are read before hasAlternativeName is checked; the values are only
            // compared when both objects report one.
            string aNA = objA.getAlternativeName();
            string textA = objA.getText();
            string nameB = objB.getName();
            string aNB = objB.getAlternativeName();
            string textB = objB.getText();
            int val = String.instancehelper_compareTo(nameA, nameB);
            if (val < 0)
            {
                return objA;
            }

            if (val > 0)
            {
                return objB;
            }

            if (objA.hasAlternativeName() && objB.hasAlternativeName())
            {
                val = String.instancehelper_compareTo(aNA, aNB);
                if (val < 0)
                {
                    return objA;
                }

                if (val > 0)
                {
                    return objB;
                }
            }
            else
            {
                // When exactly one object has an alternative name, that object wins once the names
                // tie.
                if (objA.hasAlternativeName())
                {
                    return objA;
                }

                if (objB.hasAlternativeName())
                {
                    return objB;
                }
            }

            // Reached when the names tie and either both alternative names also tie or neither
            // object has one.
            val = String.instancehelper_compareTo(textA, textB);
            if (val < 0)
            {
                return objA;
            }

            if (val > 0)
            {
                return objB;
            }

            // A complete tie favours objA, so the order of the arguments decides between equal
            // objects.
            return objA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(10)]
        public ObjectSorting()
        {
        }
    }
}
