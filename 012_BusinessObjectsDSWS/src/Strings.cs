/*
 * Builds messages in a StringBuilder. Pieces are joined with a separator that goes only between
 * non-empty pieces. A message can take an extra text either at its first @@@1@@@ marker or, when
 * it has no marker, after a space.
 */
using System;
using System.Text;

namespace BusinessObjects.DSWS
{
	public class Strings
	{
		private const String c_strParameterPattern = "@@@1@@@";

		/// <summary>
		/// Example: with a builder holding "a", message "b" and separator ", " the result is "a,
		/// b"; a null or empty message leaves the builder untouched.
		/// </summary>
		public static void addToBuffer(StringBuilder objStringBuilder, String strMessage, String strSeparator)
		{
			// If no message has been specified we just ignore this parameter.
			if (strMessage != null && strMessage.Length != 0)
			{
				if (objStringBuilder.Length != 0)
					objStringBuilder.Append(strSeparator);

				objStringBuilder.Append(strMessage);
			}
		}

		/// <summary>
		/// Appends whichever of the two strings is non-empty; only when both are present is str2
		/// treated as the extra text for str1.
		/// </summary>
		public static void addToBuffer(StringBuilder objStringBuilder, String str1, String str2, String strSeparator)
		{
			bool bStr1 = false;
			bool bStr2 = false;

			if (str1 != null && str1.Length != 0)
				bStr1 = true;
			if (str2 != null && str2.Length != 0)
				bStr2 = true;
			if (bStr1 == false && bStr2 == false)
				return;

			if (objStringBuilder.Length != 0)
				objStringBuilder.Append(strSeparator);

			if (!bStr1)
				objStringBuilder.Append(str2);
			else if (!bStr2)
				objStringBuilder.Append(str1);
			else
				completeToBuffer(objStringBuilder, str1, str2);
		}
		
		public static string Complete(String strMessage, String strExtraMessage)
		{
			StringBuilder objStringBuilder = new StringBuilder();

			completeToBuffer(objStringBuilder, strMessage, strExtraMessage);

			return objStringBuilder.ToString();
		}

		private static void completeToBuffer(StringBuilder objStringBuilder, String strMessage, String strExtraMessage)
		{
			int iIndex = strMessage.IndexOf(c_strParameterPattern);

			if (iIndex == -1)
			{
				// If there is no insertion in the message we append it at the end.
				objStringBuilder.Append(strMessage);

				// If no extra message nor insertion have been specified we're done.
				if (strExtraMessage != null && strExtraMessage.Length != 0)
				{
					objStringBuilder.Append(" ");
					objStringBuilder.Append(strExtraMessage);
				}
			}
			else
			{
				objStringBuilder.Append(strMessage.Substring(0, iIndex));

				objStringBuilder.Append(strExtraMessage);

				objStringBuilder.Append(strMessage.Substring(iIndex + c_strParameterPattern.Length));
			}
		}
	}
}
