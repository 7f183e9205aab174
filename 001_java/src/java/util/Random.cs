/*
 * Wraps System.Random behind the java.util.Random method set and adds a cache for Gaussian values.
 * Each method draws from the wrapped generator. nextGaussian makes values in pairs and keeps the
 * second in nextNextGaussian for the next call. setSeed replaces the generator and drops that
 * cached value.
 */
using java.io;
using java.lang;

using System.Runtime.CompilerServices;

namespace java.util {
	public class Random : java.lang.Object, Serializable {
		private System.Random mRandom;
		private double nextNextGaussian;
		private bool haveNextNextGaussian;

		public Random() :	this(System.DateTime.Now.Ticks) {


		}

		public Random(long seed) {
			// The cast keeps only the low 32 bits of seed, so seeds that differ only above bit 31
			// give the same sequence.
			mRandom = new System.Random((int) seed);
		}

		public virtual bool nextBoolean() {
		    return mRandom.Next(2) != 0;
		}

		public virtual void nextBytes(byte[] bytes) {
		    mRandom.NextBytes(bytes);
		}

		public virtual double nextDouble() {
		    return mRandom.NextDouble();
		}

		public virtual float nextFloat() {
		    // Narrowing to float can round a double just below 1.0 up to 1.0f.
		    return (float) mRandom.NextDouble();
		}

		public virtual double nextGaussian() {
            // Taken from the documentation for Java's Random.nextGaussian()
            if (haveNextNextGaussian)
            {
                haveNextNextGaussian = false;
                return nextNextGaussian;
            }
            else
            {
                double v1, v2, s;
                // Points are drawn in the square until one lands strictly inside the unit circle
                // and off the origin. This keeps Log(s) finite and negative.
                do
                {
                    v1 = 2 * nextDouble() - 1;   // between -1 and 1
                    v2 = 2 * nextDouble() - 1;   // between -1 and 1
                    s = v1 * v1 + v2 * v2;
                } while (s >= 1 || s == 0);
                double multiplier = System.Math.Sqrt(-2 * System.Math.Log(s) / s);
                // One draw gives two independent normal values. The second is cached and returned
                // by the next call.
                nextNextGaussian = v2 * multiplier;
                haveNextNextGaussian = true;
                return v1 * multiplier;
            }
		}

		public virtual int nextInt() {
		    return mRandom.Next();
		}

		public virtual int nextInt(int n) {
		    int result = 0;
		    if (n <= 0)
		    {
		            throw new IllegalArgumentException("The specified argument must be positive.");
		    }
		    // Next(n) returns a value from 0 up to n - 1.
		    result = mRandom.Next(n);
		    return result;
		}

		public virtual long nextLong() {
		    // Eight random bytes cover the full signed 64-bit range.
		    byte[] bytes = new byte[8];
		    mRandom.NextBytes(bytes);
		    return System.BitConverter.ToInt64(bytes, 0);
		}

		public virtual void setSeed(long seed) {
		    mRandom = new System.Random((int) seed);
		    haveNextNextGaussian = false;
		}
	}
}
