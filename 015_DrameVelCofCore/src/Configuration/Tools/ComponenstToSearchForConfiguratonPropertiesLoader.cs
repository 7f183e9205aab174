/*
 * Loads an XML document that is embedded in the executing assembly as a manifest resource and
 * returns the text of the entries in two named lists. One shared instance is handed out through
 * double-checked locking. Both list methods look at the children of the root element, keep those
 * named WhiteList or RelativeAssemblyPathsToLookFor, and return the values of their child elements
 * in document order. After the first load the parsed document is kept and reused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DrameVel.Cof.Core.Configuration.Tools
{
    public class ComponenstToSearchForConfiguratonPropertiesLoader
    {
        private static readonly object _locker = new object();
        private const string RELATIVE_PATH_TO_CONFIGURATION_FILE = "ComponentsToSearchForConfigurationProperties.xml";

        /// <summary>
        /// volatile makes the instance visible to other threads once assigned, which the null check
        /// outside the lock depends on.
        /// </summary>
        private static volatile ComponenstToSearchForConfiguratonPropertiesLoader _instance;
        private XDocument _document;

        public static ComponenstToSearchForConfiguratonPropertiesLoader GetInstance()
        {
            if (_instance == null)
            {
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new ComponenstToSearchForConfiguratonPropertiesLoader();
                    }
                }
            }

            return _instance;
        }

        private ComponenstToSearchForConfiguratonPropertiesLoader()
        {
        }

        public List<string> LoadComponentsWhiteList()
        {
            // The anonymous pair carries the parent, but only the child is used. For a root
            // <R><WhiteList><I>A</I><I>B</I></WhiteList></R> the result is ["A", "B"]. Several
            // WhiteList elements are concatenated, and none gives an empty list. The string
            // compares against an XName with no namespace.
            return GetXDocument().Elements().
                                     SelectMany(elem => elem.Elements(),
                                         (elem, listElement) => new
                                         {
                                             elem,
                                             listElement
                                         }).
                                    Where(a => a.listElement.Name == "WhiteList").
                                    Select(a => a.listElement).
                                    Elements().
                                    Select(whiteListElement => whiteListElement.Value).
                                    ToList();
        }

        public List<string> RelativeAssemblyPathsToLookFor()
        {
            // Same query as LoadComponentsWhiteList with another element name.
            return GetXDocument().Elements().
                                     SelectMany(elem => elem.Elements(),
                                         (elem, listElement) => new
                                         {
                                             elem,
                                             listElement
                                         }).
                                    Where(a => a.listElement.Name == "RelativeAssemblyPathsToLookFor").
                                    Select(a => a.listElement).
                                    Elements().
                                    Select(whiteListElement => whiteListElement.Value).
                                    ToList();
        }

        private XDocument GetXDocument()
        {
            if (_document != null)
            {
                return _document;
            }

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = FindResourceName(assembly);

            XDocument document;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                _document = document = XDocument.Load(stream);
            }
            return document;
        }

        /// <summary>
        /// Manifest resource names carry a prefix before the file name, so a suffix match is used.
        /// First throws InvalidOperationException when no resource ends with the file name.
        /// </summary>
        private string FindResourceName(Assembly assembly)
        {
            return assembly.GetManifestResourceNames().Where(resource => resource.EndsWith(RELATIVE_PATH_TO_CONFIGURATION_FILE)).First();
        }
    }
}
