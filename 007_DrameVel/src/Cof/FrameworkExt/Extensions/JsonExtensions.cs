/*
 * Produces a string from a JSON token with sensitive string values masked. Mask walks every object
 * in the tree, including objects inside arrays, and looks up the listed property names in each
 * one. String values under FullMaskTokens go through MaskPassword, and those under
 * PartialMaskTokens go through Mask(-1, -1, maskChar). The values are replaced inside the given
 * token, so the caller's token is changed too, and the token is then serialized.
 */
using Newtonsoft.Json.Linq;
using System;
// ReSharper disable StringLiteralTypo
// ReSharper disable InconsistentNaming

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class JsonExtensions
    {
        #region FIELDS

        private static readonly string[] FullMaskTokens =
        {
            "Password"
        };

        /// <summary>
        /// Names are matched by the JObject indexer exactly as written, so a property spelled with
        /// different letter case is not masked.
        /// </summary>
        private static readonly string[] PartialMaskTokens =
        {
            "Ticket",
            "Ticket2",
            "ReentranceToken",
            "DigestValue",
            "SignatureValue",
            "Modulus",
            "X509Certificate"
        };

        #endregion

        #region METHODS

        public static string Mask(this JToken token, char maskChar = '*', bool disableFormatting = false)
        {
            if (token == null)
            {
                return string.Empty;
            }

            try
            {
                token.WalkJson(o =>
                {
                    foreach (var t in PartialMaskTokens)
                    {
                        // A missing property gives null from the indexer, and MaskToken then
                        // returns without doing anything.
                        MaskToken(o[t], false, maskChar);
                    }

                    foreach (var t in FullMaskTokens)
                    {
                        MaskToken(o[t], true, maskChar);
                    }
                });
                return token.ToString(disableFormatting == true ? Newtonsoft.Json.Formatting.None : Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception)
            {
                // Any failure while walking, masking or serializing returns a fixed placeholder
                // instead of partial output, e.g. '*' gives "*****MASKED*****".
                return new string(maskChar, 5) + "MASKED" + new string(maskChar, 5);
            }
        }

        private static void MaskToken(JToken token, bool fullMask, char maskChar)
        {
            if (token == null || token.Type != JTokenType.String)
            {
                return;
            }

            // Only string JValues are rewritten; numbers, nested objects and arrays found under a
            // listed name stay as they are.
            if (!(token is JValue jValue))
            {
                return;
            }

            var tokenValue = jValue.Value<string>();
            jValue.Value = fullMask
                ? tokenValue.MaskPassword(maskChar)
                : tokenValue.Mask(-1, -1, maskChar);
        }

        private static void WalkJson(this JToken token, Action<JObject> action)
        {
            // Runs the action on an object before descending into its property values, and
            // recurses through array elements; scalar tokens end the recursion, so a masked string
            // is never visited again.
            if (token.Type == JTokenType.Object)
            {
                action((JObject)token);

                foreach (var child in token.Children<JProperty>())
                {
                    WalkJson(child.Value, action);
                }
            }
            else if (token.Type == JTokenType.Array)
            {
                foreach (var child in token.Children())
                {
                    WalkJson(child, action);
                }
            }
        }

        #endregion
    }
}
