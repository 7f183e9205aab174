/*
 * Parses scripts with EcmaScriptParser.parseFlat into a declare context that separates static
 * method declarations from top-level static code. It then creates an EcsInterpreter2 over that
 * context and calls runStaticCode before any method is run. Arguments are Java boxed values turned
 * into script objects by EcsObjectConversion, and results are converted back the same way. Further
 * tests check that the tokenizer reads names after operators and escaped backslashes, and that the
 * parser rejects a misplaced token.
 */
using dramevel.ip.bi.scriptengine.interpreter;
using dramevel.ip.bi.scriptengine.interpreter.impl;
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.scriptengine.parser.impl;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The script engine: a script parsed into static code and methods, then run by the
    /// interpreter.
    /// </summary>
    public class ScriptEngineTests
    {
        /// <summary>
        /// Two method declarations and one top-level declaration; the test expects the declaration
        /// to be the single piece of static code.
        /// </summary>
        private const string Script = @"
            // Sums the numbers from 1 to n.
            int sum(int n) {
                int s = 0;
                for (int i = 1; i <= n; i = i + 1) {
                    s = s + i;
                }
                return s;
            }
            int sign(int n) {
                if (n < 0) {
                    return 0 - 1;
                } else {
                    return 1;
                }
            }
            int start = 5;";

        [Fact]
        public void AParsedScriptRunsItsMethods()
        {
            IEcsExpDeclareContext context = EcmaScriptParser.parseFlat(Script);
            // The method names are expected in source order.
            Assert.Equal(new[] { "sum", "sign" }, System.Array.ConvertAll(context.getStaticMethodDeclarations(), m => m.getName()));
            Assert.Single(context.getStaticCode());

            IEcsInterpreter interpreter = EcsInterpreter2.create(new EcsFactory(), context);
            // The static code, the declaration of start, runs before any method is called.
            interpreter.runStaticCode();

            // sum(4) loops i from 1 to 4, giving 1+2+3+4 = 10. sign(-3) takes the n < 0 branch and
            // returns 0 - 1 = -1.
            Assert.Equal(10, EcsObjectConversion.convertScriptObjectToInteger(interpreter.runStaticScriptMethod("sum", new object[] { EcsObjectConversion.convertNativeToScript(java.lang.Integer.valueOf(4)) }), "sum"));
            Assert.Equal(-1, EcsObjectConversion.convertScriptObjectToInteger(interpreter.runStaticScriptMethod("sign", new object[] { EcsObjectConversion.convertNativeToScript(java.lang.Integer.valueOf(-3)) }), "sign"));
            // No method named product exists, so the lookup gives false and running it throws a
            // Java RuntimeException.
            Assert.False(interpreter.existsStaticMethod("product", new object[0]));
            Assert.Throws<java.lang.RuntimeException>(() => interpreter.runStaticScriptMethod("product", new object[0]));
        }

        [Fact]
        public void FloatAndDoubleValuesTakeLiteralsAndIntegers()
        {
            // half(3) = 3 * 0.5 = 1.5; plusOne(3) adds the integer literal 1 to a float, giving 4;
            // twice(3.25) = 3.25 * 2.0 = 6.5.
            IEcsExpDeclareContext context = EcmaScriptParser.parseFlat(@"
                float half(float x) {
                    return x * 0.5;
                }
                float plusOne(float x) {
                    return x + 1;
                }
                double twice(double x) {
                    return x * 2.0;
                }");
            IEcsInterpreter interpreter = EcsInterpreter2.create(new EcsFactory(), context);
            interpreter.runStaticCode();

            Assert.Equal(1.5f, EcsObjectConversion.convertScriptObjectToFloatObject(interpreter.runStaticScriptMethod("half", new object[] { EcsObjectConversion.convertNativeToScript(java.lang.Float.valueOf(3f)) }), "half").floatValue());
            Assert.Equal(4f, EcsObjectConversion.convertScriptObjectToFloatObject(interpreter.runStaticScriptMethod("plusOne", new object[] { EcsObjectConversion.convertNativeToScript(java.lang.Float.valueOf(3f)) }), "plusOne").floatValue());
            Assert.Equal(6.5, EcsObjectConversion.convertScriptObjectToDoubleObject(interpreter.runStaticScriptMethod("twice", new object[] { EcsObjectConversion.convertNativeToScript(java.lang.Double.valueOf(3.25)) }), "twice").doubleValue());
        }

        [Fact]
        public void NamesAfterOperatorsAndEscapedBackslashesAreRead()
        {
            // The script text is a=_b+"c\\"+d. The string token's name drops the quotes and keeps
            // a single backslash, and _b and d are read as names even though they directly follow
            // = and +.
            EcsToken[] tokens = EcsToken.parse("a=_b+\"c\\\\\"+d");
            Assert.Equal(new[] { "a", "=", "_b", "+", "c\\", "+", "d" }, System.Array.ConvertAll(tokens, t => t.getName()));
        }

        [Fact]
        public void AScriptWithAnUnexpectedTokenIsRejected()
        {
            // A closing parenthesis stands where the closing brace is expected, so parsing throws
            // EcsParserException.
            Assert.Throws<EcsParserException>(() => EcmaScriptParser.parseFlat("int sum(int n) { return n; ) }"));
        }
    }
}
