/*
 * Maps a table-style id to a style object through reflection. Each class carries one
 * StyleIdAttribute per id it handles, and GetStyleObject searches the running assembly for a class
 * with a matching attribute, then builds it with the id as its only constructor argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    /// <summary>
    /// AllowMultiple lets one class claim several ids, as MediumStyle4 does with seven.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class StyleIdAttribute : System.Attribute
    {
        private string mStyleId;

        public string StyleId
        {
            get { return mStyleId; }
            set { mStyleId = value; }
        }

        public StyleIdAttribute(string iStyleId)
        {
            mStyleId = iStyleId;
        }
    }

    static class StyleLoader
    {
        public static DefaultStyle GetStyleObject(string iStyleId)
        {
            var types = Assembly.GetExecutingAssembly().GetTypes();

            foreach(var type in types)
            {
                var attributes = type.GetCustomAttributes(typeof(StyleIdAttribute), false);

                foreach (var attribute in attributes)
                {
                    if(((StyleIdAttribute)attribute).StyleId.CompareTo(iStyleId) == 0)
                    {
                        // The first matching class wins. It needs a public constructor that takes
                        // one string, and a class that is not a DefaultStyle gives null here.
                        return Activator.CreateInstance(type, iStyleId) as DefaultStyle;
                    }
                }
            }

            // This is also reached when iStyleId is null, because CompareTo(null) never returns 0
            // for a non-null string.
            return null;
        }

        static private List<string> GetClassesForNamespace(string iNamespace)
        {
            List<string> classesNames = new List<string>();
            
            var types = Assembly.GetExecutingAssembly().GetTypes();

            foreach(var type in types)
            {
                if(type.Namespace.CompareTo(iNamespace) == 0)
                {
                    classesNames.Add(type.Name);
                }
            }

            return classesNames;
        }
    }
}
