/*
 * Canonicalizes a slash-separated path with plain string searches: "." segments are removed first,
 * then each ".." is collapsed together with the segment before it.
 */
using System;
using java.lang;

namespace org.apache.harmony.luni.util
{
    public class URLUtil
    {
        public static string canonicalizePath(string path)
        {
            int i;
            while ((i = path.IndexOf("/./")) >= 0)
            {
                path = path.Substring(0, i + 1) + path.Substring(i + 3);
            }

            if (path.EndsWith("/."))
            {
                path = path.Substring(0, path.Length - 1);
            }

            while ((i = path.IndexOf("/../")) >= 0)
            {
                if (i != 0)
                {
                    // For "/a/../b", i is 2 and the last '/' before index 1 sits at 0, so "" +
                    // "/b" gives "/b"; a path starting "/../x" just loses "/.." to give "/x".
                    path = path.Substring(0, path.LastIndexOf('/', i - 1)) + path.Substring(i + 3);
                }
                else
                {
                    path = path.Substring(i + 3);
                }
            }

            if (path.EndsWith("/..") && path.Length > 3)
            {
                path = path.Substring(0, path.LastIndexOf('/', path.Length - 4) + 1);
            }
            
            return path;
        }
    }
}
