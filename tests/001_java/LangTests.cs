/*
 * Checks the rules of Java's root classes when C# types derive from them. A key that overrides
 * only equals and hashCode must work in a HashMap and also answer .NET Equals. Enum constants must
 * be found by name and ordered by ordinal, and each class must have one Class object. Plain .NET
 * exceptions must answer Throwable's cause and message helpers, and SQLWarning and WeakReference
 * must give back what they were handed. The nested classes are fixtures, and each test builds its
 * own objects.
 */
using java.lang;
using java.util;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules of the root classes that the converted engine code derives from.
    /// </summary>
    public class LangTests
    {
        // A key written the Java way: it overrides equals and hashCode, not Equals and GetHashCode.
        private sealed class JavaKey : Object
        {
            private readonly string id;

            public JavaKey(string id) { this.id = id; }

            public override bool equals(object obj) => obj is JavaKey k && k.id == id;

            /// <summary>
            /// Equal ids have equal lengths, so equal keys hash alike, as HashMap needs. Ids of the
            /// same length collide and are told apart only by equals.
            /// </summary>
            public override int hashCode() => id.Length;
        }

        public sealed class Level : Enum
        {
            public static readonly Level LOW = new Level("LOW", 0);
            public static readonly Level HIGH = new Level("HIGH", 1);

            /// <summary>
            /// The ordinal handed to the base is what compareTo orders by: LOW is 0 and HIGH is 1,
            /// so LOW sorts first.
            /// </summary>
            private Level(string name, int ordinal) : base(name, ordinal) { }

            public static Level[] values() => new[] { LOW, HIGH };
        }

        public sealed class Greeter : Object
        {
            /// <summary>
            /// The parameter is a CharSequence, yet the reflective call at the end of the next test
            /// passes a .NET string to it.
            /// </summary>
            public string greet(CharSequence name) => "Hello " + name.ToString();
        }

        [Fact]
        public void AStringReachesAMethodThatTakesACharSequence()
        {
            // Maps the C# type to its java.lang.Class, so reflection can look up greet by the
            // Class of its parameter.
            Class greeter = ikvm.runtime.Util.getClassFromTypeHandle(typeof(Greeter).TypeHandle);
            java.lang.reflect.Method greet = greeter.getMethod("greet", ikvm.runtime.Util.getClassFromTypeHandle(typeof(CharSequence).TypeHandle));
            Assert.Equal("Hello Ann", greet.invoke(new Greeter(), "Ann"));
        }

        [Fact]
        public void AJavaStyleKeyIsFoundInAMap()
        {
            HashMap map = new HashMap();
            map.put(new JavaKey("a"), "value");
            Assert.Equal("value", map.get(new JavaKey("a")));
            // Only the lowercase equals is overridden, so this asserts that .NET Equals reaches
            // it.
            Assert.True(new JavaKey("a").Equals(new JavaKey("a")));
            Assert.False(new JavaKey("a").equals(new JavaKey("b")));
        }

        [Fact]
        public void EnumValueOfFindsTheConstantByName()
        {
            Class levels = ikvm.runtime.Util.getClassFromTypeHandle(typeof(Level).TypeHandle);
            Assert.Same(Level.HIGH, Enum.valueOf(levels, "HIGH"));
            // A name with no constant must throw, not return null.
            Assert.Throws<IllegalArgumentException>(() => Enum.valueOf(levels, "MIDDLE"));
        }

        [Fact]
        public void EnumConstantsOrderByTheirPosition()
        {
            Assert.Equal(1, Level.HIGH.ordinal());
            Assert.True(Level.LOW.compareTo(Level.HIGH) < 0);
            // ToString gives the name handed to the constructor, not the field name.
            Assert.Equal("HIGH", Level.HIGH.ToString());
        }

        [Fact]
        public void AClassIsNamedAfterItsTypeAndIsOneObject()
        {
            Class map = new HashMap().getClass();
            Assert.Equal("java.util.HashMap", map.getName());
            Assert.Same(map, Class.forName("java.util.HashMap"));
            // An unknown name throws rather than returning null.
            Assert.Throws<ClassNotFoundException>(() => Class.forName("java.util.NoSuchMap"));
        }

        [Fact]
        public void APlainExceptionAnswersItsCauseAndMessage()
        {
            System.Exception inner = new System.ArgumentException("inner");
            System.Exception outer = new System.InvalidOperationException("outer", inner);
            // The instancehelper_ methods read a plain System.Exception as a Throwable: the cause
            // is the inner exception itself, and the message is the one it was built with.
            Assert.Same(inner, Throwable.instancehelper_getCause(outer));
            Assert.Equal("outer", Throwable.instancehelper_getLocalizedMessage(outer));
        }

        [Fact]
        public void AnSqlWarningAnswersTheStateAndVendorCodeItWasGiven()
        {
            java.sql.SQLWarning warning = new java.sql.SQLWarning("truncated", "01004", 7);
            Assert.Equal("01004", warning.getSQLState());
            Assert.Equal(7, warning.getErrorCode());
            // The two-argument constructor keeps the state as well.
            Assert.Equal("01004", new java.sql.SQLWarning("truncated", "01004").getSQLState());
        }

        [Fact]
        public void AWeakReferenceYieldsItsLiveReferent()
        {
            object referent = new object();
            Assert.Same(referent, new java.lang.@ref.WeakReference(referent).get());
            // Keeps the referent reachable until after get, so a collection cannot clear the
            // reference before the assertion.
            System.GC.KeepAlive(referent);
        }
    }
}
