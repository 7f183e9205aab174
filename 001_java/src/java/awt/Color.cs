using System;

namespace java.awt
{
    /// <summary>
    /// A color in the sRGB space, kept as one int: alpha, red, green and blue from the high byte
    /// down.
    /// </summary>
    [Serializable]
    public class Color : java.lang.Object, java.io.Serializable
    {
        public static readonly Color white = new Color(255, 255, 255);
        public static readonly Color black = new Color(0, 0, 0);

        private readonly int value;

        /// <summary>Opaque, from the red, green and blue bits 23-16, 15-8 and 7-0 of rgb.</summary>
        public Color(int rgb) { value = unchecked((int)0xff000000) | rgb; }

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public Color(int r, int g, int b, int a)
        {
            if ((r | g | b | a) < 0 || r > 255 || g > 255 || b > 255 || a > 255)
                throw new java.lang.IllegalArgumentException("Color parameter outside of expected range");
            value = a << 24 | r << 16 | g << 8 | b;
        }

        public int getRed() => value >> 16 & 0xff;

        public int getGreen() => value >> 8 & 0xff;

        public int getBlue() => value & 0xff;

        public int getAlpha() => value >> 24 & 0xff;

        public int getRGB() => value;

        public override bool Equals(object obj) => obj is Color c && c.value == value;

        public override int GetHashCode() => value;

        public override string ToString() => GetType().FullName + "[r=" + getRed() + ",g=" + getGreen() + ",b=" + getBlue() + "]";
    }
}
