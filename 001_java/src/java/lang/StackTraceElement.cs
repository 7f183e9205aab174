/*
 * Immutable record of one stack frame that formats itself in Java's trace style and compares by
 * all four of its values.
 */
using System;

namespace java.lang
{
    /// <summary>
    /// One frame of a stack trace: class, method, source file and line (-1 when unknown, -2 for a
    /// native method).
    /// </summary>
    [Serializable]
    public sealed class StackTraceElement : Object, java.io.Serializable
    {
        private readonly string declaringClass;
        private readonly string methodName;
        private readonly string fileName;
        private readonly int lineNumber;

        public StackTraceElement(string declaringClass, string methodName, string fileName, int lineNumber)
        {
            // The class and method names are mandatory; the file name may be null and the line may
            // be any int.
            this.declaringClass = declaringClass ?? throw new NullPointerException("Declaring class is null");
            this.methodName = methodName ?? throw new NullPointerException("Method name is null");
            this.fileName = fileName;
            this.lineNumber = lineNumber;
        }

        public string getClassName() => declaringClass;

        public string getMethodName() => methodName;

        public string getFileName() => fileName;

        public int getLineNumber() => lineNumber;

        /// <summary>
        /// ToString treats any other negative line as unknown.
        /// </summary>
        public bool isNativeMethod() => lineNumber == -2;

        /// <summary>The form "pkg.Class.method(File.java:12)".</summary>
        public override string ToString() => declaringClass + "." + methodName
            + (isNativeMethod() ? "(Native Method)"
                : fileName != null && lineNumber >= 0 ? "(" + fileName + ":" + lineNumber + ")"
                : fileName != null ? "(" + fileName + ")" : "(Unknown Source)");

        /// <summary>
        /// == on strings compares content and treats two null file names as equal.
        /// </summary>
        public override bool Equals(object obj) => obj is StackTraceElement e && e.declaringClass == declaringClass
            && e.lineNumber == lineNumber && e.methodName == methodName && e.fileName == fileName;

        /// <summary>
        /// The file name is left out of the hash; equal elements still hash alike because every
        /// hashed value is also compared in Equals.
        /// </summary>
        public override int GetHashCode() => 31 * declaringClass.GetHashCode() + methodName.GetHashCode() + lineNumber;
    }
}
