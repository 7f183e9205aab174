/*
 * Abstract content handler: subclasses supply getContent(URLConnection), and the typed overload
 * filters that result against a list of accepted classes.
 */
namespace java.net
{
	using System;
    using java.lang;
    using java.text;

	public abstract class ContentHandler : java.lang.Object
	{
        public abstract java.lang.Object getContent(URLConnection uConn);

        /// <summary>
        /// Calls the abstract overload once and returns its result if any listed class accepts it
        /// through isInstance; an empty array or no match gives null.
        /// </summary>
        public java.lang.Object getContent(URLConnection uConn, Class[] types)
        {
            java.lang.Object rc = getContent(uConn);
				
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].isInstance(rc))
                {
                    return rc;
                }
            }
			
            return null;
        }
    }
}
