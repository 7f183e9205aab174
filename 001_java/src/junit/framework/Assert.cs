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
        public static void assertEquals(bool iToCompare1, bool iToCompare2)
        {
            // The overloads without a message pass "", so failure text starts with " expected=".
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(byte iToCompare1, byte iToCompare2)
        {
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(char iToCompare1, char iToCompare2)
        {
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(double iToCompare1, double iToCompare2, double iDelta)
        {
            assertEquals("", iToCompare1, iToCompare2, iDelta);
        }

        public static void assertEquals(float iToCompare1, float iToCompare2, float iDelta)
        {
            assertEquals("", iToCompare1, iToCompare2, iDelta);
        }

        public static void assertEquals(int iExpected, int iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(long iToCompare1, long iToCompare2)
        {
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(object iToCompare1, object iToCompare2)
        {
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(short iExpected, short iActual)
        {
            assertEquals("", iExpected, iActual);
        }

        public static void assertEquals(string iMessage, bool iToCompare1, bool iToCompare2)
        {
            // The primitive overloads box their values and compare them with Equals through the
            // object overload.
            assertEquals(iMessage, (object)java.lang.Boolean.valueOf(iToCompare1), (object)java.lang.Boolean.valueOf(iToCompare2));
        }

        public static void assertEquals(string iMessage, byte iToCompare1, byte iToCompare2)
        {
            assertEquals(iMessage, (object)java.lang.Byte.valueOf(iToCompare1), (object)java.lang.Byte.valueOf(iToCompare2));
        }

        public static void assertEquals(string iMessage, char iToCompare1, char iToCompare2)
        {
            assertEquals(iMessage, (object)Character.valueOf(iToCompare1), (object)Character.valueOf(iToCompare2));
        }

        public static void assertEquals(string iMessage, double iToCompare1, double iToCompare2, double iDelta)
        {
            // Exact equality is checked first, so equal infinities pass even though their
            // difference is NaN.
            if (iToCompare1 == iToCompare2)
            {
                return;
            }
            // The check is inclusive: 1.0 against 1.1 with delta 0.1 passes only if the computed
            // difference is at most 0.1, and rounding can push it over. A NaN difference always
            // fails.
            if (java.lang.Math.abs(iToCompare1 - iToCompare2) <= iDelta)
            {
                return;
            }
            fail(iMessage + " expected=" + iToCompare1 + " actual=" + iToCompare2 + " iDelta=" + iDelta);
        }

        public static void assertEquals(string iMessage, float iToCompare1, float iToCompare2, float iDelta)
        {
            if (iToCompare1 == iToCompare2)
            {
                return;
            }
            if (java.lang.Math.abs(iToCompare1 - iToCompare2) <= iDelta)
            {
                return;
            }
            fail(iMessage + " expected=" + iToCompare1 + " actual=" + iToCompare2 + " iDelta=" + iDelta);
        }

        public static void assertEquals(string iMessage, int iExpected, int iActual)
        {
            if (iExpected != iActual)
            {
                fail(iMessage + " expected=" + iExpected + " actual=" + iActual);
            }
        }

        public static void assertEquals(string iMessage, long iToCompare1, long iToCompare2)
        {
            assertEquals(iMessage, (object)new Long(iToCompare1), (object)new Long(iToCompare2));
        }

        public static void assertEquals(string iMessage, object iToCompare1, object iToCompare2)
        {
            // Two nulls are equal; a null expected value against a non-null actual value fails.
            if (iToCompare1 == null && iToCompare2 == null)
            {
                return;
            }
            if (iToCompare1 != null && iToCompare1.Equals(iToCompare2))
            {
                return;
            }
            fail(iMessage + " expected=" + iToCompare1 + " actual=" + iToCompare2);
        }

        public static void assertEquals(string iMessage, short iToCompare1, short iToCompare2)
        {
            assertEquals(iMessage, (object)Short.valueOf(iToCompare1), (object)Short.valueOf(iToCompare2));
        }

        public static void assertEquals(string iToCompare1, string iToCompare2)
        {
            assertEquals("", iToCompare1, iToCompare2);
        }

        public static void assertEquals(string iMessage, string iExpected, string iActual)
        {
            assertEquals(iMessage, (object)iExpected, (object)iActual);
        }

        public static void assertFalse(bool iCondition)
        {
            // Passes a null message; if the assertion fails, the error carries a null message.
            assertFalse(null, iCondition);
        }

        public static void assertFalse(string message, bool iCondition)
        {
            assertTrue(message, !iCondition);
        }

        public static void assertNotNull(object iObject)
        {
            assertNotNull(null, iObject);
        }

        public static void assertNotNull(string iMessage, object iObject)
        {
            assertTrue(iMessage, iObject != null);
        }

        public static void assertNotSame(object iToCompare1, object iToCompare2)
        {
            assertNotSame(null, iToCompare1, iToCompare2);
        }

        public static void assertNotSame(string iMessage, object iToCompare1, object iToCompare2)
        {
            // Compares references, not Equals; boxed values are distinct references here.
            if (iToCompare1 == iToCompare2)
            {
                // A null message is replaced with "" so the failure text does not start with
                // "null".
                if (iMessage == null)
                {
                    iMessage = "";
                }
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

        public static void assertSame(object iToCompare1, object iToCompare2)
        {
            assertSame(null, iToCompare1, iToCompare2);
        }

        public static void assertSame(string iMessage, object iToCompare1, object iToCompare2)
        {
            if (iToCompare1 != iToCompare2)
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
            throw new AssertionFailedError(iMessage);
        }

        public static void failNotEquals(string iMessage, object iExpected, object iActual)
        {
            string text = "";
            if (iMessage != null)
            {
                text = iMessage + " ";
            }
            // Unlike the assertEquals failures, these helpers add a space only when a message is
            // given.
            fail(text + "expected :<" + iExpected + "> was not:<" + iActual + ">");
        }

        public static void failNotSame(string iMessage, object iExpected, object iActual)
        {
            string text = "";
            if (iMessage != null)
            {
                text = iMessage + " ";
            }
            fail(text + "expected same:<" + iExpected + "> was not:<" + iActual + ">");
        }

        public static void failSame(string iMessage)
        {
            string text = "";
            if (iMessage != null)
            {
                text = iMessage + " ";
            }
            fail(text + "expected not same");
        }
    }
}
