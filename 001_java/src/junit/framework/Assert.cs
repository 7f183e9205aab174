/*
 * Static assertion helpers in JUnit style. Each overload without a message forwards to one that
 * takes a message. The bool, byte, char, short and long overloads box their values and meet in the
 * object overload. That overload treats two nulls as equal and otherwise relies on the expected
 * value's Equals. The int overload compares values directly, and the float and double overloads
 * pass on exact equality or a difference within the delta. assertTrue is the base for assertFalse,
 * assertNull and assertNotNull, while assertSame and assertNotSame compare references.
 */
namespace junit.framework
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;

    /// <summary>
    /// JUnit-style assertions; every failure reaches fail() and throws AssertionFailedError.
    /// </summary>
    public class Assert
    {
        public static void assertEquals(bool iExpected, bool iActual)
        {
            // The overloads without a message pass "", so failure text starts with " expected=".
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(byte iExpected, byte iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(char iExpected, char iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(double iExpected, double iActual, double iDelta)
        {
            assertEquals("", iExpected, iActual, iDelta);
        }

        public static void assertEquals(float iExpected, float iActual, float iDelta)
        {
            assertEquals("", iExpected, iActual, iDelta);
        }

        public static void assertEquals(int iExpected, int iActual)
        {
            // Goes to the int overload, so the comparison is direct and nothing is boxed.
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(long iExpected, long iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(object iExpected, object iActual)
        {
            // Passing "" as the first argument selects the three-argument object overload.
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(short iExpected, short iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(string iMessage, bool iExpected, bool iActual)
        {
            // The primitive overloads box their values and compare them with Equals through the
            // object overload.
            assertEquals(iMessage, (object)java.lang.Boolean.valueOf(iExpected), (object)java.lang.Boolean.valueOf(iActual));
        }

        public static void assertEquals(string iMessage, byte iExpected, byte iActual)
        {
            // Both sides are boxed the same way, so Equals compares the byte values and 5 against
            // 5 passes.
            assertEquals(iMessage, (object)java.lang.Byte.valueOf(iExpected), (object)java.lang.Byte.valueOf(iActual));
        }

        public static void assertEquals(string iMessage, char iExpected, char iActual)
        {
            assertEquals(iMessage, (object)Character.valueOf(iExpected), (object)Character.valueOf(iActual));
        }

        public static void assertEquals(string iMessage, double iExpected, double iActual, double iDelta)
        {
            // Exact equality is checked first, so equal infinities pass even though their
            // difference is NaN.
            if (iExpected == iActual)
            {
                return;
            }
            // The check is inclusive: 1.0 against 1.1 with delta 0.1 passes only if the computed
            // difference is at most 0.1, and rounding can push it over. A NaN difference always
            // fails.
            if (java.lang.Math.abs(iExpected - iActual) <= iDelta)
            {
                return;
            }
            // With message "m", 1.0 against 1.5 and delta 0.1, the text is "m expected=1
            // actual=1.5 iDelta=0.1".
            fail(iMessage + " expected=" + iExpected + " actual=" + iActual + " iDelta=" + iDelta);
        }

        /// <summary>
        /// Same steps as the double overload, but the difference is computed in float.
        /// </summary>
        public static void assertEquals(string iMessage, float iExpected, float iActual, float iDelta)
        {
            if (iExpected == iActual)
            {
                return;
            }
            // A negative delta can pass only through the exact-equality check above, because an
            // absolute value is never below zero.
            if (java.lang.Math.abs(iExpected - iActual) <= iDelta)
            {
                return;
            }
            fail(iMessage + " expected=" + iExpected + " actual=" + iActual + " iDelta=" + iDelta);
        }

        public static void assertEquals(string iMessage, int iExpected, int iActual)
        {
            // With message "m", 3 against 4 fails with "m expected=3 actual=4".
            if (iExpected != iActual)
            {
                fail(iMessage + " expected=" + iExpected + " actual=" + iActual);
            }
        }

        public static void assertEquals(string iMessage, long iExpected, long iActual)
        {
            // Uses new Long instead of valueOf. This makes no difference here because only Equals
            // is used.
            assertEquals(iMessage, (object)new Long(iExpected), (object)new Long(iActual));
        }

        public static void assertEquals(string iMessage, object iExpected, object iActual)
        {
            // Two nulls are equal; a null expected value against a non-null actual value fails.
            if (iExpected == null && iActual == null)
            {
                return;
            }
            // Equals is called only on the expected side, so that type's Equals decides the
            // result, even against a null actual.
            if (iExpected != null && iExpected.Equals(iActual))
            {
                return;
            }
            // C# string concatenation turns a null side into empty text. With message "m", null
            // against "x" gives "m expected= actual=x".
            fail(iMessage + " expected=" + iExpected + " actual=" + iActual);
        }

        public static void assertEquals(string iMessage, short iExpected, short iActual)
        {
            assertEquals(iMessage, (object)Short.valueOf(iExpected), (object)Short.valueOf(iActual));
        }

        public static void assertEquals(string iExpected, string iActual)
        {
            // Two plain strings resolve to this overload, and the "" becomes the message.
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(string iMessage, string iExpected, string iActual)
        {
            // Without the casts, this call would resolve back to this same method and recurse. The
            // casts route it to the object overload.
            assertEquals(iMessage, (object)iExpected, (object)iActual);
        }

        public static void assertFalse(bool iCondition)
        {
            // Passes a null message; if the assertion fails, the error carries a null message.
            assertFalse(null, iCondition);
        }

        public static void assertFalse(string message, bool iCondition)
        {
            // Inverts the condition and reuses assertTrue, so the failure carries the given
            // message unchanged.
            assertTrue(message, !iCondition);
        }

        public static void assertNotNull(object iObject)
        {
            assertNotNull(null, iObject);
        }

        public static void assertNotNull(string iMessage, object iObject)
        {
            // The failure carries only the caller's message, with no description of the object.
            assertTrue(iMessage, iObject != null);
        }

        public static void assertNotSame(object iExpected, object iActual)
        {
            assertNotSame(null, iExpected, iActual);
        }

        public static void assertNotSame(string iMessage, object iExpected, object iActual)
        {
            // Compares references, not Equals; boxed values are distinct references here.
            if (iExpected == iActual)
            {
                // A null message is replaced with "" so the failure text does not start with
                // "null".
                if (iMessage == null)
                {
                    iMessage = "";
                }
                // With no message, the text still starts with a space: " expected and actual
                // match".
                fail(iMessage + " expected and actual match");
            }
        }

        public static void assertNull(object iObject)
        {
            assertNull(null, iObject);
        }

        public static void assertNull(string iMessage, object iObject)
        {
            assertTrue(iMessage, iObject == null);
        }

        public static void assertSame(object iExpected, object iActual)
        {
            assertSame(null, iExpected, iActual);
        }

        public static void assertSame(string iMessage, object iExpected, object iActual)
        {
            // Compares references, so two equal but distinct objects fail here.
            if (iExpected != iActual)
            {
                if (iMessage == null)
                {
                    iMessage = "";
                }
                fail(iMessage + " expected and actual do not match");
            }
        }

        public static void assertTrue(bool iCondition)
        {
            assertTrue(null, iCondition);
        }

        public static void assertTrue(string iMessage, bool iCondition)
        {
            // assertFalse, assertNull and assertNotNull all end here, so this is where their
            // failures are raised.
            if (!iCondition)
            {
                fail(iMessage);
            }
        }

        public static void fail()
        {
            fail(null);
        }

        public static void fail(string iMessage)
        {
            // Always throws, so code after a fail call never runs.
            throw new AssertionFailedError(iMessage);
        }

        public static void failNotEquals(string iMessage, object iExpected, object iActual)
        {
            string prefix = "";
            if (iMessage != null)
            {
                prefix = iMessage + " ";
            }
            // Unlike the assertEquals failures, these helpers add a space only when a message is
            // given.
            fail(prefix + "expected :<" + iExpected + "> was not:<" + iActual + ">");
        }

        public static void failNotSame(string iMessage, object iExpected, object iActual)
        {
            string prefix = "";
            if (iMessage != null)
            {
                prefix = iMessage + " ";
            }
            // With no message and values 1 and 2, the text is "expected same:<1> was not:<2>".
            fail(prefix + "expected same:<" + iExpected + "> was not:<" + iActual + ">");
        }

        public static void failSame(string iMessage)
        {
            string prefix = "";
            if (iMessage != null)
            {
                prefix = iMessage + " ";
            }
            // With message "m" the text is "m expected not same"; with null it is just "expected
            // not same".
            fail(prefix + "expected not same");
        }
    }
}
