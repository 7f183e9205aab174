namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
    using dramevel.ip.bi.bics.poly.ina.req.impl.factory;

    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;

#if Smart_Client
    public
#else
    internal
#endif
    class InaConventionsElements : AbstractInaConventions
    {
        [LineNumberTable((ushort)25)]
        static InaConventionsElements()
        {
            INSTANCE = new InaConventionsElements("Elements");
        }

        public const string LOW = "Low";

        public const string HIGH = "High";

        public const string LOW_IS = "LowIs";

        public const string HIGH_IS = "HighIs";

        public const string COMPARISON = "Comparison";

        public const string IS_EXCLUDING = "IsExcluding";

        public const string LEVEL_OFFSET = "LevelOffset";

        public const string DEPTH = "Depth";

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsElements INSTANCE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void fdk()
        {
        }

        [LineNumberTable(new byte[] { (byte)159, (byte)164, (byte)103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaConventionsElements(string name)
:
            base(name)
        {
        }

        public static InaConventionsElements getInstance()
        {
            return InaConventionsElements.INSTANCE;
        }
    }
}
