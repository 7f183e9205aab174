namespace pritatix.net
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	public abstract class ContentHandler : pritatix.lang.Object
	{
        public abstract pritatix.lang.Object getContent(URLConnection uConn);

        /// <summary>
        /// Fetches the content once, then returns it if any entry of types accepts it; null when
        /// none do or types is empty.
        /// </summary>
        public pritatix.lang.Object getContent(URLConnection uConn, Class[] types)
        {
            pritatix.lang.Object rc = getContent(uConn);
				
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
