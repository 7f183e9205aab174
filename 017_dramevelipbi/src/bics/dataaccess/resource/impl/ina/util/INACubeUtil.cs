/*
 * Splits and joins cube identifiers of the form package/cube, using a single slash as the
 * separator.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util
{
	public abstract class INACubeUtil : Object
	{
		private static string SEPARATOR;

		static INACubeUtil()
		{
			INACubeUtil.SEPARATOR = "/";
		}

		[LineNumberTable(3), MethodImpl(MethodImplOptions.NoInlining)]
		public INACubeUtil()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 180, 127, 1, 
			142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string extractPackageName(string cubeIdentifier)
		{
			string str = cubeIdentifier;
			object separator = INACubeUtil.SEPARATOR;
			CharSequence charSequence;
			charSequence.__ref = separator;
			// For "pkg/cube" this returns "pkg"; with no slash it returns null; with several
			// slashes, such as "a/b/c", only the first segment "a" is taken.
			return String.instancehelper_contains(str, charSequence) ? String.instancehelper_split(cubeIdentifier, INACubeUtil.SEPARATOR)[0] : null;
		}

		[LineNumberTable(new byte[]
		{
			159, 167, 127, 1, 
			142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string extractCubeName(string cubeIdentifier)
		{
			string str = cubeIdentifier;
			object separator = INACubeUtil.SEPARATOR;
			CharSequence charSequence;
			charSequence.__ref = separator;
			// Takes the second split segment, so "pkg/cube" gives "cube" and "a/b/c" gives "b"; an
			// identifier without a slash gives null.
			return String.instancehelper_contains(str, charSequence) ? String.instancehelper_split(cubeIdentifier, INACubeUtil.SEPARATOR)[1] : null;
		}

		[LineNumberTable(15), MethodImpl(MethodImplOptions.NoInlining)]
		public static string buildCubeIdentifier(string packageName, string cubeName)
		{
			// Joins with the separator, so ("pkg", "cube") gives "pkg/cube", which the two
			// extractors split back apart when neither part contains a slash.
			return new StringBuilder(String.valueOf((object)packageName)).append(INACubeUtil.SEPARATOR).append(cubeName).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		protected internal static void staticInit()
		{
		}
	}
}
