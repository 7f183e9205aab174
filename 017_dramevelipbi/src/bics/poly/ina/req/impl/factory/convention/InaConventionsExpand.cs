/*
 * Holds one shared conventions object named "Expand". The static constructor creates it and
 * getInstance returns it; the private constructor stops other code from making more. GRID and
 * ITEMS are public name constants.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    public class InaConventionsExpand : AbstractInaConventions
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsExpand INSTANCE;

        public const string GRID = "Grid";

        public const string ITEMS = "Items";

        /// <summary>
        /// `new` hides the base getInstance, so the object returned depends on the static type used
        /// in the call.
        /// </summary>
        public new static InaConventionsExpand getInstance()
        {
            return InaConventionsExpand.INSTANCE;
        }

        [LineNumberTable(new byte[] { 159, 152, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaConventionsExpand(string name)
            : base(name)
        {
        }

        [LineNumberTable(13)]
        static InaConventionsExpand()
        {
            InaConventionsExpand.INSTANCE = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsExpand("Expand");
        }
    }
}
