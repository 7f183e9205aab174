namespace java.lang
{
    /// <summary>
    /// Basic numeric operations with Java's rounding rules.
    /// </summary>
    public sealed class Math : Object
    {
        private Math() { }

        /// <summary>Rounds half up: 2.5 gives 3 and -2.5 gives -2; NaN gives 0.</summary>
        public static long round(double a) => double.IsNaN(a) ? 0 : (long)System.Math.Floor(a + 0.5d);
        public static int round(float a) => float.IsNaN(a) ? 0 : (int)System.Math.Floor(a + 0.5f);

        public static int min(int a, int b) => System.Math.Min(a, b);
        public static long min(long a, long b) => System.Math.Min(a, b);
        public static double min(double a, double b) => System.Math.Min(a, b);
        public static float min(float a, float b) => System.Math.Min(a, b);
        public static int max(int a, int b) => System.Math.Max(a, b);
        public static long max(long a, long b) => System.Math.Max(a, b);
        public static double max(double a, double b) => System.Math.Max(a, b);
        public static float max(float a, float b) => System.Math.Max(a, b);

        // Like Java, abs of the most negative value is that value itself.
        public static int abs(int a) => a < 0 ? -a : a;
        public static long abs(long a) => a < 0 ? -a : a;
        public static double abs(double a) => System.Math.Abs(a);
        public static float abs(float a) => System.Math.Abs(a);

        public static double pow(double a, double b) => System.Math.Pow(a, b);
        public static double floor(double a) => System.Math.Floor(a);
        public static double ceil(double a) => System.Math.Ceiling(a);
    }
}
