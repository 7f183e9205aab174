/*
 * Converts parameter lists (trees of named, indexed parameters, where any parameter can own a
 * child list) to and from URL query strings, Properties, XML text, a compressed form and a
 * JavaScript array-of-arrays text. Flat inputs are parsed name by name into a TreeMap of
 * UrlParameter entries keyed by upper-cased name. insertMissingParents then adds value-less
 * entries for absent ancestors, and create walks the map in key order, using each entry's level to
 * rebuild the tree. The writers walk a list recursively and emit prefix, name, an index suffix
 * such as _2 and the modification and path markers. Children are joined by - in query strings and
 * by . in Properties. Every method except the empty constructor is static and no mutable state is
 * shared, so calls need no particular order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using MString                                = java.lang.String;
using MInteger                               = java.lang.Integer;
using Throwable                              = java.lang.Throwable;
using System2                                = java.lang.System2;
using MStringTokenizer                       = java.util.StringTokenizer;
using MArrays                                = java.util.Arrays;
using MHashMap                               = java.util.HashMap;
using MTreeMap                               = java.util.TreeMap;
using MSortedMap                             = java.util.SortedMap;
using MIterator                              = java.util.Iterator;
using MLocale                                = java.util.Locale;
using MProperties                            = java.util.Properties;
using MHashtable                             = java.util.Hashtable;
using MEnumeration                           = java.util.Enumeration;
using MSet                                   = java.util.Set;
using MIOException                           = java.io.IOException;
using MUnsupportedEncodingException          = java.io.UnsupportedEncodingException;
using MByteArrayOutputStream                 = java.io.ByteArrayOutputStream;
using MElement                               = org.w3c.dom.Element;
using MNode                                  = org.w3c.dom.Node;
using MNodeList                              = org.w3c.dom.NodeList;

using MIBaseRuntimeException                 = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;

using MIObjectFactory                        = dramevel.ip.bi.@base.service.objectfactory.IObjectFactory;
using MISessionAnchor                        = dramevel.ip.bi.@base.service.session.ISessionAnchor;
using MIDomReader                            = dramevel.ip.bi.@base.service.xml.IDomReader;
using MIDomWriter                            = dramevel.ip.bi.@base.service.xml.IDomWriter;
using MDomReaderWriterFactory                = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory;
using MModificationType                      = dramevel.ip.bi.@base.parameter.ModificationType;
using MParameter                             = dramevel.ip.bi.@base.parameter.impl.Parameter;
using MParameterFactory                      = dramevel.ip.bi.@base.parameter.ParameterFactory;
using MUrlParameter                          = dramevel.ip.bi.@base.parameter.impl.UrlParameter;
using MExtractionContainer                   = dramevel.ip.bi.@base.parameter.impl.ExtractionContainer;
using MIParameterListBase                    = dramevel.ip.bi.@base.parameter.impl.IParameterListBase;
using MStringUtils                           = dramevel.ip.bi.util.StringUtils;
using MStringEnumeration                     = dramevel.ip.bi.util.StringEnumeration;
using MXSSBaseEncoder                        = dramevel.ip.bi.util.XSSBaseEncoder;
using MBiStringBuilder                       = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
using MBiStringBuilderFactory                = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
using MBiStringWriter                        = dramevel.ip.bi.util.writers.BiStringWriter;

namespace dramevel.ip.bi.@base.parameter {
    
    
    /// <summary>
    /// Holds only constants and static conversion methods; the readers and writers here are paired,
    /// so a marker or separator changed on one side must be changed on the other.
    /// </summary>
    public class ParameterConverter : java.lang.Object {
        
        /// <summary>
        /// Root element name used by convertToXmlString; convertToCompactXmlString and
        /// createFromCompactXmlString strip and restore the literal spelling of this tag, not this
        /// constant.
        /// </summary>
        public const string XML_TAG_PARAMETER_LIST = "parameterList";
        
        /// <summary>
        /// Element and attribute names for parameter XML; the compact form rewrites the literal
        /// spellings of these names textually, so renaming one here does not change the compact
        /// format.
        /// </summary>
        public const string XML_TAG_PARAMETER = "param";
        
        public const string XML_ATTRIBUTE_NAME = "name";
        
        public const string XML_ATTRIBUTE_VALUE = "value";
        
        public const string XML_ATTRIBUTE_MODIFICATION_TYPE = "modification_type";
        
        public const string XML_ATTRIBUTE_PATH = "path";
        
        public const string XML_ATTRIBUTE_INDEX = "index";
        
        /// <summary>
        /// Separates entries in a query string; convertToQueryStringRecursive puts it before every
        /// entry and convertToQueryString cuts the first one off.
        /// </summary>
        private const string PARAMETER_SEPARATOR = "&";
        
        /// <summary>
        /// Charset used both when turning written XML bytes into text and when turning compact XML
        /// into bytes for compression, so the two directions agree.
        /// </summary>
        private const string XML_ENCODING = "UTF-8";
        
        private const string EMPTY_STRING = "";
        
        /// <summary>
        /// Joins a name to a nonzero index, so index 2 of FOO is written as FOO_2; index 0 is
        /// written as the bare name.
        /// </summary>
        private const string INDEX_SEPARATOR = "_";
        
        /// <summary>
        /// Joins parent and child names in query strings, as in A-B; the Properties reader and
        /// writer use . for the same purpose.
        /// </summary>
        private const string URL_CHILD_SEPARATOR = "-";
        
        /// <summary>
        /// Leading marker of every compressed string produced here; createFromCompressedString
        /// throws for any other leading text.
        /// </summary>
        private const string COMPRESSION_METHOD_A = "A";
        
        /// <summary>
        /// Name of the root-level parameter that carries a compressed payload; create removes it
        /// and merges its decoded content into the root list.
        /// </summary>
        private const string PARAMETER_BI_COMPRESSED = "BI_C";
        
        /// <summary>
        /// A query string containing this character is returned unchanged by
        /// convertToCompressedQueryString(string).
        /// </summary>
        private const string QUERY_STRING_SEPARATOR = "?";
        
        protected internal const string PARAMETER_QUERY_STRING = "_QRYSTR";
        
        /// <summary>
        /// Reads Properties with no prefix, so every key is kept under its own upper-cased name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(162)]
        public static IParameterList createFromProperties(MProperties properties) {
            return createFromPropertiesImpl(properties);
        }
        
        /// <summary>
        /// Produces XML as the four-argument convertToXmlString does, then puts indentOffset spaces
        /// before each line. With indentOffset 2, the text "&lt;a&gt;\n&lt;b/&gt;\n" yields the
        /// tokens "&lt;a&gt;" and "&lt;b/&gt;". These are rebuilt as "  &lt;a&gt;\n  &lt;b/&gt;",
        /// and because the source ended with "\n" that break is added back. Blank lines disappear,
        /// since StringTokenizer treats consecutive "\n" as one delimiter. Lines are split only on
        /// "\n", so any "\r" stays at the end of its line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 150, 169, 138, 103, 135, 135, 135, 104, 61, 
                    235, 69, 138, 101, 169, 191, 2, 108, 250, 56, 233, 
                    76, 109, 154, 101, 163})]
        public static string convertToXmlString(IParameterList parameterList, bool sorted, bool indented, int indentOffset, bool canonicalized) {
            string xmlString = ParameterConverter.convertToXmlString(parameterList, sorted, indented, canonicalized);
            string cr_LF = "\n";
            string indentedString = "";
            // Zero or a negative offset returns the XML text untouched.
            if (indentOffset > 0) {
                string indentStringPerLine = "";
                int i;
                for (i = 0; i < indentOffset; i++) {
                    // Builds the per-line indent one space at a time; the loop runs indentOffset
                    // times.
                    indentStringPerLine = MString.instancehelper_concat(indentStringPerLine, " ");
                }
                MStringTokenizer st = new MStringTokenizer(xmlString, cr_LF);
                while (st.hasMoreTokens()) {
                    string line = st.nextToken();
                    indentedString = MString.instancehelper_concat(indentedString, MString.instancehelper_concat(indentStringPerLine, line));
                    // A break is added only between tokens, so the last line gets none here.
                    if (st.hasMoreTokens()) {
                        indentedString = MString.instancehelper_concat(indentedString, cr_LF);
                    }
                }
                // The tokenizer drops a trailing delimiter, so a final line break in the source is
                // restored explicitly.
                if (MString.instancehelper_endsWith(xmlString, cr_LF)) {
                    indentedString = MString.instancehelper_concat(indentedString, cr_LF);
                }
            }
            else {
                indentedString = xmlString;
            }
            return indentedString;
        }
        
        /// <summary>
        /// Parses a complete XML document into a parameter list through the DOM reader obtained
        /// from DomReaderWriterFactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    163, 186, 113, 136, 106, 103})]
        public static IParameterList createFromXmlString(string xmlString) {
            // Null or empty text yields a new empty list instead of a parse attempt.
            if (((xmlString == null) || (MString.instancehelper_length(xmlString) == 0))) {
                return MParameterFactory.createParameterList();
            }
            MIDomReader reader = MDomReaderWriterFactory.createDomReader(xmlString, false, false, null);
            IParameterList parameterList = reader.getParameterList();
            return parameterList;
        }
        
        /// <summary>
        /// Builds a list from the direct child elements of rootElement whose tag is
        /// parameterTagName, descending through nested elements of the same tag into child lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 190, 134, 136})]
        public static IParameterList createFromElement(MElement rootElement, string parameterTagName) {
            // The root list is created here and filled in place by the recursive walk, which also
            // creates the nested child lists.
            IParameterList rootParameterList = MParameterFactory.createParameterList();
            ParameterConverter.createFromElementRecursive(rootElement, parameterTagName, rootParameterList);
            return rootParameterList;
        }
        
        /// <summary>
        /// Deprecated overload; the object factory is ignored and the result is the same as
        /// convertToXmlString without it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 163, 137, 112})]
        [ObsoleteAttribute()]
        public static string convertToXmlString(MIObjectFactory objectFactory, IParameterList parameterList, bool sorted, bool indented, bool canonicalized) {
            string xmlString = ParameterConverter.convertToString(ParameterConverter.XML_TAG_PARAMETER_LIST, parameterList, sorted, indented, canonicalized, true);
            return xmlString;
        }
        
        /// <summary>
        /// Writes the canonicalized list as name=value pairs joined by &amp;, putting prefix in
        /// front of every top-level name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 243, 131, 103, 169, 103, 103, 178})]
        public static string convertToQueryString(IParameterList parameterList, string prefix, bool sorted) {
            // The result of canonicalize() is serialized, not the list that was passed in.
            IParameterList canonicalized = parameterList.canonicalize();
            // Every entry produced by the recursion starts with &, e.g. "&A=1&A-B=2".
            string queryString = ParameterConverter.convertToQueryStringRecursive(canonicalized, prefix, sorted);
            int lengthOfQueryString = MString.instancehelper_length(queryString);
            // Removing the length of the separator from the front turns "&A=1&A-B=2" into
            // "A=1&A-B=2"; an empty result is left as it is.
            if (lengthOfQueryString > 0) {
                queryString = MString.instancehelper_substring(queryString, MString.instancehelper_length(ParameterConverter.PARAMETER_SEPARATOR), lengthOfQueryString);
            }
            return queryString;
        }
        
        /// <summary>
        /// Overload used by createFromQueryString(string, Set): no prefix, and names are kept
        /// unchanged apart from upper-casing and marker removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(127)]
        private static IParameterList createFromQueryStringImpl(string queryString, MSet parameterNamesToExclude) {
            return ParameterConverter.createFromQueryString(queryString, null, false, parameterNamesToExclude);
        }
        
        /// <summary>
        /// Public entry for query-string parsing with prefix handling; see addParameter for how
        /// prefix and includingPrefix select names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(142)]
        public static IParameterList createFromQueryString(string queryString, string prefix, bool includingPrefix, MSet parameterNamesToExclude) {
            IParameterList map = ParameterConverter.createFromQueryStringImpl(queryString, prefix, includingPrefix, parameterNamesToExclude);
            return map;
        }
        
        /// <summary>
        /// Parses the query string into a name-sorted map and then rebuilds the parameter tree from
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 105, 131, 138})]
        private static IParameterList createFromQueryStringImpl(string queryString, string prefix, bool includingPrefix, MSet parameterNamesToExclude) {
            MSortedMap map = ParameterConverter.getSortedParameterMap(queryString, prefix, includingPrefix, parameterNamesToExclude);
            IParameterList parameterList = ParameterConverter.create(map);
            return parameterList;
        }
        
        /// <summary>
        /// Parses without dropping invalid names, because omitErroneousParameters is passed as
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/String;ZLjava/util/Set;)Ljava/util/SortedMap" +
            "<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/impl/UrlParameter;>;")]
        [LineNumberTable(434)]
        private static MSortedMap getSortedParameterMap(string queryString, string prefix, bool includingPrefix, MSet parameterNamesToExclude) {
            return ParameterConverter.getSortedParameterMap(queryString, prefix, includingPrefix, false, parameterNamesToExclude);
        }
        
        /// <summary>
        /// Rebuilds a parameter tree from a map whose values come in ascending key order, using
        /// each UrlParameter's level. predecessorChildList is the list receiving parameters at the
        /// current level. parents maps each created parameter to the list holding it, and
        /// grandparents maps each child list to the parameter owning it. Equal level appends to the
        /// current list, a higher level opens a child list under the previous parameter, and a
        /// lower level climbs back up through both maps. Because parents sort before their children
        /// (A before A-B), and insertMissingParents supplied absent ancestors, the climb normally
        /// finds an owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    160, 85, 102, 166, 172, 166, 99, 99, 163, 101, 
                    173, 105, 105, 105, 105, 105, 169, 137, 111, 107, 
                    107, 142, 103, 103, 137, 171, 111, 107, 139, 100, 
                    133, 111, 105, 111, 15, 238, 70, 103, 191, 0, 
                    143, 103, 223, 0, 111, 107, 203, 228, 7, 235, 
                    124, 150, 109, 105, 103, 105, 200})]
        [Signature("(Ljava/util/SortedMap<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/imp" +
            "l/UrlParameter;>;)Lcom/sap/ip/bi/base/parameter/IParameterList;")]
        protected internal static IParameterList create(MSortedMap map) {
            MHashMap grandparents = new MHashMap();
            MHashMap parents = new MHashMap();
            MIterator iterator = map.values().iterator();
            IParameterList rootParameterList = MParameterFactory.createParameterList();
            // Parameters at the starting level 0 go into the root list.
            IParameterList predecessorChildList = rootParameterList;
            IParameter predecessorParameter = null;
            int predecessorLevel = 0;
            while (iterator.hasNext()) {
                MUrlParameter urlParameter = ((MUrlParameter)iterator.next());
                string name = urlParameter.getName();
                string value = urlParameter.getValue();
                MModificationType modificationType = urlParameter.getModificationType();
                bool isPathValue = urlParameter.isPathValue();
                int index = urlParameter.getIndex();
                int currentLevel = urlParameter.getLevel();
                if ((predecessorLevel == currentLevel)) {
                    predecessorParameter = MParameterFactory.createParameter(name, value, modificationType, isPathValue);
                    // set places the parameter at the index taken from the name, so A_2 lands at
                    // index 2 of A in this list.
                    predecessorChildList.set(predecessorParameter, index);
                    parents.put(predecessorParameter, predecessorChildList);
                }
                else {
                    if ((predecessorLevel < currentLevel)) {
                        // A deeper level starts a new list under the previous parameter; with no
                        // previous parameter the list stays unattached, is recorded with a null
                        // owner, and a later climb through it throws.
                        IParameterList child = MParameterFactory.createParameterList();
                        if (predecessorParameter != null) {
                            predecessorParameter.setChildList(child);
                        }
                        // Records which parameter owns the new list, so a later shallower entry
                        // can climb back up from it.
                        grandparents.put(child, predecessorParameter);
                        predecessorParameter = MParameterFactory.createParameter(name, value, modificationType, isPathValue);
                        child.set(predecessorParameter, index);
                        parents.put(predecessorParameter, child);
                        predecessorChildList = child;
                    }
                    else {
                        // The climb starts at the owner of the current list, which is one level
                        // above predecessorLevel.
                        IParameter parent = ((IParameter)grandparents.get(predecessorChildList));
                        // Each loop pass moves one more level up. Take A (level 0), A-B (1), A-B-C
                        // (2) and then D (level 0). The climb starts at B, the owner of C's list.
                        // The loop runs once for i=0, reaching A through the list holding B, and
                        // parents.get(A) is the root list, which receives D.
                        for (int i = currentLevel; (i < (predecessorLevel - 1)); i++) {
                            IParameterList childList = ((IParameterList)parents.get(parent));
                            parent = ((IParameter)grandparents.get(childList));
                        }
                        // A missing owner means the map had no parent entry for this depth, so the
                        // tree cannot be rebuilt and message ParameterConverter_0003 is thrown.
                        if (parent == null) {
                            MIBaseRuntimeException.ne();
                            throw Throwable.__unmap(new MIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), "ParameterConverter_0003"));
                        }
                        predecessorChildList = ((IParameterList)parents.get(parent));
                        // The same error is raised when the found ancestor was never placed in a
                        // list.
                        if (predecessorChildList == null) {
                            MIBaseRuntimeException.ne();
                            throw Throwable.__unmap(new MIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), "ParameterConverter_0003"));
                        }
                        predecessorParameter = MParameterFactory.createParameter(name, value, modificationType, isPathValue);
                        predecessorChildList.set(predecessorParameter, index);
                        parents.put(predecessorParameter, predecessorChildList);
                    }
                }
                // The level is remembered so the next entry can be compared with it.
                predecessorLevel = currentLevel;
            }
            // A compressed payload can arrive as an ordinary root parameter; it is taken out of
            // the result so it never appears as a parameter itself.
            if (rootParameterList != null && rootParameterList.exists(ParameterConverter.PARAMETER_BI_COMPRESSED)) {
                IParameter compressedParameter = rootParameterList.remove(ParameterConverter.PARAMETER_BI_COMPRESSED);
                string compressedValue = compressedParameter.getValue();
                if (compressedValue != null) {
                    // The decoded payload is handed to complete on the root list, combining it
                    // with the parameters that were sent uncompressed.
                    IParameterList parameterList = ParameterConverter.createFromCompressedString(compressedValue);
                    rootParameterList.complete(parameterList);
                }
            }
            return rootParameterList;
        }
        
        /// <summary>
        /// Properties overload with no prefix and no prefix stripping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(169)]
        private static IParameterList createFromPropertiesImpl(MProperties properties) {
            return ParameterConverter.createFromProperties(properties, null, false);
        }
        
        /// <summary>
        /// Public Properties entry; prefix and includingPrefix are applied by addParameter exactly
        /// as for query strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(182)]
        public static IParameterList createFromProperties(MProperties properties, string prefix, bool includingPrefix) {
            return ParameterConverter.createFromPropertiesImpl(properties, prefix, includingPrefix);
        }
        
        /// <summary>
        /// Parses Properties into a sorted map, then builds the tree with create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 96, 163, 137})]
        private static IParameterList createFromPropertiesImpl(MProperties properties, string prefix, bool includingPrefix) {
            MSortedMap map = ParameterConverter.getSortedParameterMap(properties, prefix, includingPrefix);
            IParameterList parameterList = ParameterConverter.create(map);
            return parameterList;
        }
        
        /// <summary>
        /// Turns Properties into the same sorted UrlParameter map as the query-string parser, but
        /// names are not URL-decoded and children are separated by a dot. For example, key "a.b_1~"
        /// becomes entry "A.B_1" with DELETE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 12, 163, 98, 102, 107, 98, 101, 199, 166, 
                    135, 101, 109, 106, 105, 105, 105, 169, 255, 59, 
                    55, 235, 76, 159, 20})]
        [Signature("(Ljava/util/Properties;Ljava/lang/String;Z)Ljava/util/SortedMap<Ljava/lan" +
            "g/String;Lcom/sap/ip/bi/base/parameter/impl/UrlParameter;>;")]
        private static MSortedMap getSortedParameterMap(MProperties properties, string prefix, bool includingPrefix) {
            // An empty prefix is treated as no prefix. Any other prefix is upper-cased because
            // names are upper-cased by extractPathAndModificationType before the prefix is
            // compared.
            string prefixUpper = prefix;
            if (prefixUpper != null) {
                if ((MString.instancehelper_length(prefixUpper) == 0)) {
                    prefixUpper = null;
                }
                else {
                    prefixUpper = MStringUtils.toUpperCase(prefixUpper);
                }
            }
            MSortedMap map = new MTreeMap();
            // Keys are read as strings and looked up with getProperty.
            MEnumeration keyEnumeration = properties.keys();
            while (keyEnumeration.hasMoreElements()) {
                string name = ((string)keyEnumeration.nextElement());
                string value = properties.getProperty(name);
                // Trailing markers are removed from the name before it is stored, and they become
                // the modification type and path flag.
                MExtractionContainer container = ParameterConverter.extractPathAndModificationType(name);
                string nameWithoutInfixInfo = container.getName();
                MModificationType modificationType = container.getModificationType();
                bool isPathValue = container.isPathValue();
                // Invalid names are not filtered here, because omitErroneousParameters is false.
                ParameterConverter.addParameter(map, prefixUpper, nameWithoutInfixInfo, value, modificationType, isPathValue, includingPrefix, false, ".", ParameterConverter.INDEX_SEPARATOR);
            }
            // Ancestors such as A for A.B are added only after all keys are read, so create always
            // sees a parent before its children.
            ParameterConverter.insertMissingParents(map, ".", ParameterConverter.INDEX_SEPARATOR);
            return map;
        }
        
        /// <summary>
        /// Reverses convertToCompressedString: after the A marker comes Base64, which is decoded,
        /// decompressed, read as UTF-8 and parsed as compact XML. Null input, or a null result from
        /// any stage, returns null; text without the A marker throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 96, 102, 162, 144, 113, 102, 130, 103, 102, 
                    130, 103, 102, 130, 130, 127, 23, 103, 146, 102, 
                    130, 136, 195})]
        private static IParameterList createFromCompressedString(string compressed) {
            if (compressed == null) {
                return null;
            }
            if (MString.instancehelper_startsWith(compressed, ParameterConverter.COMPRESSION_METHOD_A)) {
                // The marker is cut off and only the remainder is Base64-decoded.
                string toDecodeString = MString.instancehelper_substring(compressed, MString.instancehelper_length(ParameterConverter.COMPRESSION_METHOD_A));
                if (toDecodeString == null) {
                    return null;
                }
                byte[] toDecompressBytes = MStringUtils.decodeBase64(toDecodeString);
                if (toDecompressBytes == null) {
                    return null;
                }
                byte[] uncompressedBytes = MStringUtils.decompress(toDecompressBytes);
                if (uncompressedBytes == null) {
                    return null;
                }
                string uncompressedString;
                try {
                    // The bytes are decoded with the same charset convertToCompressedString used
                    // to encode them.
                    uncompressedString = MString.newhelper(uncompressedBytes, ParameterConverter.XML_ENCODING);
                }
                catch (MUnsupportedEncodingException e) {
                    // An unsupported charset is wrapped in the runtime exception so callers see no
                    // checked exception.
                    MIBaseRuntimeException.ne();
                    throw Throwable.__unmap(new MIBaseRuntimeException(e));
                }
                if (uncompressedString == null) {
                    return null;
                }
                IParameterList parameters = ParameterConverter.createFromCompactXmlString(uncompressedString);
                return parameters;
            }
            // Anything not starting with a known marker is rejected with "Unknown compression
            // method." instead of being parsed.
            MIBaseRuntimeException.ne();
            throw Throwable.__unmap(new MIBaseRuntimeException("Unknown compression method."));
        }
        
        /// <summary>
        /// Validates a UrlParameter by wrapping each of its name parts in its own UrlParameter with
        /// the same separators, checking each one recursively, and finally checking the full name
        /// with the string overload. The first failing check returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    161, 0, 103, 101, 103, 112, 109, 226, 60, 232, 
                    72, 103, 107, 162})]
        private static bool isValidParameter(MUrlParameter urlParameter, string childSeparator, string indexSeparator) {
            MStringEnumeration namePartsEnumeration = urlParameter.getNamePartsEnumeration();
            while (namePartsEnumeration.hasMoreElements()) {
                string name = namePartsEnumeration.nextElement();
                MUrlParameter subUrlParameter = new MUrlParameter(name, null, MModificationType.MERGE, false, childSeparator, indexSeparator);
                if (!ParameterConverter.isValidParameter(subUrlParameter, childSeparator, indexSeparator)) {
                    return false;
                }
            }
            string parameterName = urlParameter.getName();
            if (!ParameterConverter.isValidParameter(parameterName)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Rejects a name when Parameter.checkExistence reports =, - or ., when checkEnding reports
        /// one of the markers *, ~, ! or +, or when checkIndex reports true. These are the
        /// separators and markers the parsers in this class interpret.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    161, 21, 112, 130, 112, 130, 112, 162, 112, 162, 
                    112, 130, 112, 130, 112, 162, 107, 162})]
        private static bool isValidParameter(string testString) {
            if (MParameter.checkExistence(testString, "=")) {
                return false;
            }
            if (MParameter.checkExistence(testString, "-")) {
                return false;
            }
            if (MParameter.checkExistence(testString, ".")) {
                return false;
            }
            if (MParameter.checkEnding(testString, "*")) {
                return false;
            }
            if (MParameter.checkEnding(testString, "~")) {
                return false;
            }
            if (MParameter.checkEnding(testString, "!")) {
                return false;
            }
            if (MParameter.checkEnding(testString, "+")) {
                return false;
            }
            if (MParameter.checkIndex(testString)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Splits a query string on &amp; and each token at its first =, URL-decoding name and
        /// value separately. Because decoding comes after splitting, encoded &amp; or = inside a
        /// name or value is kept as data. The token a-b_2~=x%20y gives the name "a-b_2~" and the
        /// value "x y". extractPathAndModificationType then turns that name into "A-B_2" with
        /// DELETE. When omitErroneousParameters is true, names failing isValidParameter are
        /// dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/String;ZZLjava/util/Set;)Ljava/util/SortedMa" +
            "p<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/impl/UrlParameter;>;")]
        [LineNumberTable(new byte[] {
                    159, 30, 166, 98, 102, 107, 98, 101, 199, 134, 
                    102, 221, 141, 101, 137, 103, 98, 99, 98, 98, 
                    162, 142, 104, 100, 133, 108, 180, 103, 169, 135, 
                    103, 101, 201, 124, 105, 105, 105, 169, 255, 59, 
                    24, 236, 109, 159, 20})]
        protected internal static MSortedMap getSortedParameterMap(string queryString, string prefix, bool includingPrefix, bool omitErroneousParameters, MSet parameterNamesToExclude) {
            // An empty prefix counts as no prefix; otherwise it is upper-cased to match the
            // upper-cased names compared later.
            string prefixUpper = prefix;
            if (prefixUpper != null) {
                if ((MString.instancehelper_length(prefixUpper) == 0)) {
                    prefixUpper = null;
                }
                else {
                    prefixUpper = MStringUtils.toUpperCase(prefixUpper);
                }
            }
            MSortedMap map = new MTreeMap();
            // A null query string gives an empty map, which create turns into an empty list.
            if (queryString == null) {
                return map;
            }
            // StringTokenizer skips empty tokens, so "&&" or a leading & adds no entry.
            MStringTokenizer parameterTokens = new MStringTokenizer(queryString, ParameterConverter.PARAMETER_SEPARATOR);
            while (parameterTokens.hasMoreTokens()) {
                string token = parameterTokens.nextToken();
                if (token != null) {
                    string value = null;
                    int pos = MString.instancehelper_indexOf(token, "=");
                    string name;
                    // A token without = is a name with no value, and it is stored with an empty
                    // string as its value.
                    if ((pos < 0)) {
                        name = token;
                    }
                    else {
                        name = MString.instancehelper_substring(token, 0, pos);
                        // Only the first = splits, so "A=x=y" gives the value "x=y".
                        value = MString.instancehelper_substring(token, (pos + 1), MString.instancehelper_length(token));
                    }
                    if (name != null) {
                        name = MStringUtils.decodeUrl(name);
                    }
                    if (value == null) {
                        value = ParameterConverter.EMPTY_STRING;
                    }
                    else {
                        value = MStringUtils.decodeUrl(value);
                    }
                    // Exclusion is tested against the decoded name before it is upper-cased, so
                    // the set must hold names as they appear in the query string.
                    if (((parameterNamesToExclude == null || !parameterNamesToExclude.contains(name)) && name != null)) {
                        MExtractionContainer container = ParameterConverter.extractPathAndModificationType(name);
                        string nameWithoutInfixInfo = container.getName();
                        MModificationType modificationType = container.getModificationType();
                        bool isPathValue = container.isPathValue();
                        // Query strings use - between parent and child and _ before an index.
                        ParameterConverter.addParameter(map, prefixUpper, nameWithoutInfixInfo, value, modificationType, isPathValue, includingPrefix, omitErroneousParameters, "-", ParameterConverter.INDEX_SEPARATOR);
                    }
                }
            }
            // Absent ancestors are added after all tokens are read; see insertMissingParents.
            ParameterConverter.insertMissingParents(map, "-", ParameterConverter.INDEX_SEPARATOR);
            return map;
        }
        
        /// <summary>
        /// Upper-cases the name with the English locale and strips its trailing markers. A final *
        /// is removed first and sets the path flag; after that at most one of ~ (DELETE), !
        /// (DELETE_IF_VALUE_NOT_EQUAL) or + (DELETE_IF_COMMAND_TYPE_NOT_EQUAL) is removed, else the
        /// type is MERGE. So "name~*" gives NAME with DELETE and path. "name*~" gives "NAME*" with
        /// DELETE and no path flag, because * is checked only at the very end. getParameterSuffix
        /// writes the markers in the order this method reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    160, 181, 140, 98, 112, 98, 185, 134, 112, 121, 
                    102, 117, 121, 102, 117, 121, 166, 105})]
        protected internal static MExtractionContainer extractPathAndModificationType(string name) {
            // The English locale keeps upper-casing the same whatever the default locale is.
            string nameUpper = MString.instancehelper_toUpperCase(name, MLocale.ENGLISH);
            int pathIndicator = 0;
            if (MString.instancehelper_endsWith(nameUpper, "*")) {
                pathIndicator = 1;
                nameUpper = MString.instancehelper_substring(nameUpper, 0, (MString.instancehelper_length(nameUpper) - MString.instancehelper_length("*")));
            }
            MModificationType modificationType = MModificationType.MERGE;
            if (MString.instancehelper_endsWith(nameUpper, "~")) {
                nameUpper = MString.instancehelper_substring(nameUpper, 0, (MString.instancehelper_length(nameUpper) - MString.instancehelper_length("~")));
                modificationType = MModificationType.DELETE;
            }
            else {
                if (MString.instancehelper_endsWith(nameUpper, "!")) {
                    nameUpper = MString.instancehelper_substring(nameUpper, 0, (MString.instancehelper_length(nameUpper) - MString.instancehelper_length("!")));
                    modificationType = MModificationType.DELETE_IF_VALUE_NOT_EQUAL;
                }
                else {
                    if (MString.instancehelper_endsWith(nameUpper, "+")) {
                        nameUpper = MString.instancehelper_substring(nameUpper, 0, (MString.instancehelper_length(nameUpper) - MString.instancehelper_length("+")));
                        modificationType = MModificationType.DELETE_IF_COMMAND_TYPE_NOT_EQUAL;
                    }
                }
            }
            MExtractionContainer container = new MExtractionContainer(nameUpper, modificationType, (pathIndicator == 1));
            return container;
        }
        
        /// <summary>
        /// Adds one parsed parameter to the map under its name, and a later entry with the same
        /// name replaces an earlier one. With no prefix, every name is kept. With includingPrefix,
        /// only names starting with the prefix are kept, stored without it: prefix "X_" turns "X_A"
        /// into "A" and drops "B". Otherwise only names not starting with the prefix are kept,
        /// unchanged. In each case an invalid name is skipped when omitErroneousParameters is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 58, 73, 134, 143, 117, 137, 133, 102, 140, 
                    148, 113, 118, 171, 101, 108, 111, 117, 233, 69})]
        [Signature("(Ljava/util/SortedMap<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/impl" +
            "/UrlParameter;>;Ljava/lang/String;Ljava/lang/String;Ljava/lang/" +
            "String;Lcom/sap/ip/bi/base/parameter/ModificationType;ZZZLjava/lang/String;Ljav" +
            "a/lang/String;)V")]
        protected internal static void addParameter(MSortedMap map, string prefix, string name, string value, MModificationType modificationType, bool isPathValue, bool includingPrefix, bool omitErroneousParameters, string childSeparator, string indexSeparator) {
            MUrlParameter parameter;
            if (prefix == null) {
                parameter = new MUrlParameter(name, value, modificationType, isPathValue, childSeparator, indexSeparator);
                if ((!(omitErroneousParameters) || ParameterConverter.isValidParameter(parameter, childSeparator, indexSeparator))) {
                    map.put(name, parameter);
                }
                return;
            }
            // In the stripping mode a name without the prefix is dropped entirely.
            if (includingPrefix) {
                if (MString.instancehelper_startsWith(name, prefix)) {
                    string strippedName = MString.instancehelper_substring(name, MString.instancehelper_length(prefix));
                    MUrlParameter parameter1 = new MUrlParameter(strippedName, value, modificationType, isPathValue, childSeparator, indexSeparator);
                    if ((!(omitErroneousParameters) || ParameterConverter.isValidParameter(parameter1, childSeparator, indexSeparator))) {
                        map.put(strippedName, parameter1);
                    }
                }
                return;
            }
            // In the excluding mode the prefix acts as a filter: matching names are left out.
            if (!MString.instancehelper_startsWith(name, prefix)) {
                parameter = new MUrlParameter(name, value, modificationType, isPathValue, childSeparator, indexSeparator);
                if ((!(omitErroneousParameters) || ParameterConverter.isValidParameter(parameter, childSeparator, indexSeparator))) {
                    map.put(name, parameter);
                }
            }
        }
        
        /// <summary>
        /// Adds a value-less MERGE entry for every ancestor name that is missing from the map. For
        /// each entry the name parts are joined step by step with childSeparator, and each prefix
        /// built so far is looked up. So if the parts of A-B-C are A, B and C, then "A", "A-B" and
        /// "A-B-C" are checked. New parents are held in a separate table and inserted only after
        /// the loop, because putting into the TreeMap while iterating its values would fail the
        /// iterator. The table also ensures each missing ancestor is created once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    161, 192, 134, 140, 101, 172, 134, 136, 133, 189, 
                    152, 145, 170, 247, 52, 233, 56, 235, 89, 136, 101, 
                    110, 105, 235, 61, 233, 69})]
        [Signature("(Ljava/util/SortedMap<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/imp" +
            "l/UrlParameter;>;Ljava/lang/String;Ljava/lang/String;)V")]
        protected internal static void insertMissingParents(MSortedMap map, string childSeparator, string indexSeparator) {
            MHashtable insertedParents = new MHashtable();
            MIterator iterator = map.values().iterator();
            while (iterator.hasNext()) {
                MUrlParameter urlParameter = ((MUrlParameter)iterator.next());
                string parentName = ParameterConverter.EMPTY_STRING;
                MStringEnumeration namePartsEnumeration = urlParameter.getNamePartsEnumeration();
                while (namePartsEnumeration.hasMoreElements()) {
                    parentName = MString.instancehelper_concat(parentName, namePartsEnumeration.nextElement());
                    // An ancestor already in the map, or already created for an earlier entry, is
                    // not created again.
                    if ((!(map.containsKey(parentName)) && !(insertedParents.containsKey(parentName)))) {
                        MUrlParameter parent = new MUrlParameter(parentName, null, MModificationType.MERGE, false, childSeparator, indexSeparator);
                        insertedParents.put(parentName, parent);
                    }
                    // The separator is appended after each part, so the next part extends this
                    // ancestor's name.
                    parentName = MString.instancehelper_concat(parentName, childSeparator);
                }
            }
            MEnumeration parentsEnumeration = insertedParents.elements();
            while (parentsEnumeration.hasMoreElements()) {
                MUrlParameter parent = ((MUrlParameter)parentsEnumeration.nextElement());
                string fullName = parent.getFullName();
                // Created parents are stored under their full name, so create sees each one before
                // its children in key order.
                map.put(fullName, parent);
            }
        }
        
        /// <summary>
        /// Writes one list level as "&amp;name=value" entries. Each name is followed by "_index"
        /// for nonzero indices and by its suffix markers, with prefix in front, and then recurses
        /// into non-empty child lists with prefix "url-". A parameter with a null value writes no
        /// entry but its children are still written. A parameter A with value 1 and DELETE, holding
        /// child B at index 2 with value x, gives "&amp;A~=1&amp;A-B_2=x".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 237, 99, 135, 184, 135, 134, 166, 118, 138, 
                    119, 130, 103, 100, 101, 105, 208, 137, 108, 169, 
                    98, 102, 100, 101, 202, 105, 167, 130, 103, 100, 
                    101, 171, 140, 169, 172, 137, 201, 137, 140, 142, 
                    108, 233, 6, 239, 61, 239, 160, 66})]
        private static string convertToQueryStringRecursive(IParameterList parameterList, string prefix, bool sorted) {
            MIParameterListBase biList = ((MIParameterListBase)(parameterList));
            // The builder comes from BiStringBuilderFactory with an initial size of five
            // characters per parameter, and it is turned into the result string by
            // resolveAndRelease at the end.
            MBiStringBuilder queryString = MBiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), (5 * parameterList.getNumberOfParameters()));
            string[] parameterNamesCopy = parameterList.getNames();
            if (sorted) {
                // Names are sorted only on request; otherwise the order returned by getNames is
                // used.
                MArrays.sort(parameterNamesCopy);
            }
            foreach (string name in parameterNamesCopy) {
                // Every index of a name is written, each as its own entry.
                int[] indices = biList.getIndicesWithoutCopyingWithUpperCaseName(name);
                foreach (int index in indices) {
                    string complementaryParameterName;
                    if ((index == 0)) {
                        complementaryParameterName = name;
                    }
                    else {
                        string indexString = MInteger.ToString(index);
                        complementaryParameterName = MStringUtils.concatenate(name, "_", indexString);
                    }
                    // Only the name with its index is URL-encoded here. The prefix is already made
                    // of encoded names and separators, so it is not encoded again.
                    string encodedParameterName = MStringUtils.encodeUrl(complementaryParameterName);
                    IParameter parameter = parameterList.getParameter(name, index);
                    string parameterSuffix = ParameterConverter.getParameterSuffix(parameter);
                    string url;
                    if (prefix == null) {
                        url = encodedParameterName;
                    }
                    else {
                        // The prefix goes in front of the encoded name without its markers, so
                        // children extend "A", not "A~".
                        url = MStringUtils.concatenate(prefix, encodedParameterName);
                    }
                    string value = parameter.getValue();
                    if (value != null) {
                        string suffixedUrl;
                        if (parameterSuffix == null) {
                            suffixedUrl = url;
                        }
                        else {
                            suffixedUrl = MStringUtils.concatenate(url, parameterSuffix);
                        }
                        queryString.append(ParameterConverter.PARAMETER_SEPARATOR);
                        queryString.append(suffixedUrl);
                        queryString.append("=");
                        // The value is URL-encoded so that & and = in it do not split the entry
                        // when the string is parsed again.
                        value = MStringUtils.encodeUrl(value);
                        queryString.append(value);
                    }
                    IParameterList childList = parameter.getChildList();
                    if (!childList.isEmpty()) {
                        // The child prefix is the parent's full path plus -, e.g. "A-" for
                        // children of A and "A-B-" one level deeper.
                        string parentPrefix = MStringUtils.concatenate(url, ParameterConverter.URL_CHILD_SEPARATOR);
                        string nextQueryString = ParameterConverter.convertToQueryStringRecursive(childList, parentPrefix, sorted);
                        queryString.append(nextQueryString);
                    }
                }
            }
            string strQueryString = queryString.resolveAndRelease();
            return strQueryString;
        }
        
        /// <summary>
        /// Returns the markers that extractPathAndModificationType reads back: ~ for DELETE, ! for
        /// DELETE_IF_VALUE_NOT_EQUAL, + for DELETE_IF_COMMAND_TYPE_NOT_EQUAL, and * for a path
        /// value. The modification marker comes before the path marker, so DELETE with a path gives
        /// "~*". MERGE without a path gives null and adds nothing to the name. Any other
        /// modification type throws with message ParameterConverter_0006.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    162, 120, 130, 98, 103, 139, 107, 102, 109, 112, 
                    102, 109, 112, 102, 109, 101, 191, 10, 98, 107, 
                    102, 173, 134, 162, 146, 102, 169, 102, 169, 137})]
        private static string getParameterSuffix(IParameter parameter) {
            int suffixLength = 0;
            string modificationSuffix = null;
            MModificationType modificationType = parameter.getModificationType();
            if (modificationType != MModificationType.MERGE) {
                if (modificationType == MModificationType.DELETE) {
                    modificationSuffix = "~";
                    suffixLength = (suffixLength + MString.instancehelper_length("~"));
                }
                else {
                    if (modificationType == MModificationType.DELETE_IF_VALUE_NOT_EQUAL) {
                        modificationSuffix = "!";
                        suffixLength = (suffixLength + MString.instancehelper_length("!"));
                    }
                    else {
                        if (modificationType == MModificationType.DELETE_IF_COMMAND_TYPE_NOT_EQUAL) {
                            modificationSuffix = "+";
                            suffixLength = (suffixLength + MString.instancehelper_length("+"));
                        }
                        else {
                            MIBaseRuntimeException.ne();
                            throw Throwable.__unmap(new MIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), "ParameterConverter_0006", new object[] {
                                            modificationType}));
                        }
                    }
                }
            }
            string pathSuffix = null;
            if (parameter.isPathValue()) {
                pathSuffix = "*";
                suffixLength = (suffixLength + MString.instancehelper_length("*"));
            }
            // Null instead of an empty string tells callers to use the name as is.
            if ((suffixLength == 0)) {
                return null;
            }
            // The builder is sized to the exact suffix length summed above.
            MBiStringBuilder suffix = MBiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), suffixLength);
            if (modificationSuffix != null) {
                suffix.append(modificationSuffix);
            }
            if (pathSuffix != null) {
                suffix.append(pathSuffix);
            }
            string strSuffix = suffix.resolveAndRelease();
            return strSuffix;
        }
        
        /// <summary>
        /// Writes the canonicalized list into a new Properties object, putting prefix in front of
        /// every top-level key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    162, 183, 103, 102, 136})]
        public static MProperties convertToProperties(IParameterList parameterList, string prefix) {
            IParameterList canonicalized = parameterList.canonicalize();
            MProperties properties = new MProperties();
            ParameterConverter.convertToPropertiesRecursive(canonicalized, prefix, properties);
            return properties;
        }
        
        /// <summary>
        /// Properties counterpart of convertToQueryStringRecursive. Keys are the URL-encoded name
        /// with "_index" for nonzero indices and the suffix markers, with children joined by a dot,
        /// for example "A~" and "A.B_2". Values are stored without encoding. Only parameters with a
        /// non-null value get a key, and names are visited in getNames order without sorting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    162, 199, 167, 135, 115, 106, 119, 100, 103, 125, 
                    218, 137, 108, 169, 100, 102, 217, 105, 103, 98, 103, 
                    100, 101, 154, 203, 137, 140, 125, 234, 27, 15, 238, 
                    107})]
        private static void convertToPropertiesRecursive(IParameterList parameterList, string prefix, MProperties properties) {
            MIParameterListBase biList = ((MIParameterListBase)(parameterList));
            string[] names = parameterList.getNames();
            foreach (string name in names) {
                int[] indices = biList.getIndicesWithoutCopyingWithUpperCaseName(name);
                foreach (int index in indices) {
                    string complementaryParameterName = name;
                    if ((index != 0)) {
                        // Index 0 keeps the bare name; any other index is appended after _, as in
                        // B_2.
                        complementaryParameterName = MString.instancehelper_concat(complementaryParameterName, ParameterConverter.INDEX_SEPARATOR);
                        complementaryParameterName = MString.instancehelper_concat(complementaryParameterName, MInteger.ToString(index));
                    }
                    string encodedParameterName = MStringUtils.encodeUrl(complementaryParameterName);
                    IParameter parameter = parameterList.getParameter(name, index);
                    string parameterSuffix = ParameterConverter.getParameterSuffix(parameter);
                    string url = encodedParameterName;
                    if (prefix != null) {
                        url = MString.instancehelper_concat(prefix, url);
                    }
                    string value = parameter.getValue();
                    if (value != null) {
                        string suffixedUrl;
                        if (parameterSuffix == null) {
                            suffixedUrl = url;
                        }
                        else {
                            suffixedUrl = MString.instancehelper_concat(url, parameterSuffix);
                        }
                        properties.setProperty(suffixedUrl, value);
                    }
                    IParameterList childList = parameter.getChildList();
                    if (!childList.isEmpty()) {
                        // The child prefix is built from the key without markers, so the children
                        // of A~ are written under "A.".
                        url = MString.instancehelper_concat(url, ".");
                        ParameterConverter.convertToPropertiesRecursive(childList, url, properties);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a list as XML below a root element named rootTag and returns it as text. The list
        /// is canonicalized first only when requested. The writer's bytes are decoded as UTF-8, and
        /// any line separators before the first content are removed. sorted is passed to the DOM
        /// writer together with the addXmlVersion flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 176, 140, 102, 104, 101, 163, 104, 139, 99, 
                    102, 137, 102, 137, 103, 140, 169, 127, 25, 103, 223, 
                    2, 140, 101, 48, 203})]
        private static string convertToString(string rootTag, IParameterList parameterList, bool sorted, bool indented, bool canonicalized, bool addXmlVersion) {
            IParameterList canonicalizedList;
            if (canonicalized) {
                canonicalizedList = parameterList.canonicalize();
            }
            else {
                canonicalizedList = parameterList;
            }
            MIDomWriter writer = MDomReaderWriterFactory.createDomWriter(rootTag);
            writer.addParameterList(canonicalizedList, sorted, addXmlVersion);
            // Option bit 1 asks the writer to leave out the XML declaration and bit 2 asks it not
            // to indent.
            long options = 0;
            if (addXmlVersion) {
                options = (options | 1);
            }
            // Indentation is turned off by setting the second option bit.
            if (!(indented)) {
                options = (options | 2);
            }
            MByteArrayOutputStream outStream = new MByteArrayOutputStream();
            writer.writeXml(outStream, options);
            byte[] xmlBytes = outStream.toByteArray();
            string uXml;
            try {
                uXml = MString.newhelper(xmlBytes, ParameterConverter.XML_ENCODING);
            }
            catch (MUnsupportedEncodingException e) {
                MIBaseRuntimeException.ne();
                // A missing charset is reported as message ParameterConverter_0004.
                throw Throwable.__unmap(new MIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), "ParameterConverter_0004", e));
            }
            // The platform line separator is read from the system properties, and every copy of it
            // at the start is removed, so the text begins with its first real line.
            string cr_LF = System2.getProperty("line.separator");
            while (MString.instancehelper_startsWith(uXml, cr_LF)) {
                uXml = MString.instancehelper_substring(uXml, MString.instancehelper_length(cr_LF));
            }
            return uXml;
        }
        
        /// <summary>
        /// Writes the list under the root tag parameterList, with addXmlVersion set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 159, 137, 112})]
        public static string convertToXmlString(IParameterList parameterList, bool sorted, bool indented, bool canonicalized) {
            string xmlString = ParameterConverter.convertToString(ParameterConverter.XML_TAG_PARAMETER_LIST, parameterList, sorted, indented, canonicalized, true);
            return xmlString;
        }
        
        /// <summary>
        /// Produces the short XML used inside compressed strings. The list is written sorted,
        /// unindented and not canonicalized. Then the opening and closing root tags are cut off by
        /// length, &lt;param becomes &lt;p, and the attribute names are shortened to n, v, m, p and
        /// i. So `&lt;parameterList&gt;&lt;param name="A" value="1"/&gt;&lt;/parameterList&gt;`
        /// becomes `&lt;p n="A" v="1"/&gt;`. Null gives null and an empty list gives an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    163, 228, 102, 162, 107, 166, 170, 191, 3, 177, 
                    177, 177, 177, 177, 177, 145})]
        private static string convertToCompactXmlString(IParameterList parameterList) {
            if (parameterList == null) {
                return null;
            }
            if (parameterList.isEmpty()) {
                return ParameterConverter.EMPTY_STRING;
            }
            string compactXmlString = ParameterConverter.convertToXmlString(parameterList, true, false, false);
            // The cut depends on the written text starting exactly with <parameterList> and ending
            // exactly with </parameterList>, with nothing before or after them.
            compactXmlString = MString.instancehelper_substring(compactXmlString, MString.instancehelper_length("<parameterList>"), (MString.instancehelper_length(compactXmlString) - MString.instancehelper_length("</parameterList>")));
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "<param ", "<p ");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "<param/>", "<p/>");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "name=\"", "n=\"");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "value=\"", "v=\"");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "modification_type=\"", "m=\"");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "path=\"", "p=\"");
            compactXmlString = MStringUtils.replaceInString(compactXmlString, "index=\"", "i=\"");
            return compactXmlString;
        }
        
        /// <summary>
        /// Reverses convertToCompactXmlString: the short attribute and tag names are expanded
        /// again, the text is wrapped in parameterList tags, and it is parsed with
        /// createFromXmlString. Null gives null and an empty string gives a new empty list, which
        /// mirrors the empty-list case of the writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 10, 102, 162, 112, 168, 162, 177, 177, 177, 
                    177, 177, 177, 177, 159, 1, 135})]
        private static IParameterList createFromCompactXmlString(string compactXmlString) {
            if (compactXmlString == null) {
                return null;
            }
            if (compactXmlString.Equals(ParameterConverter.EMPTY_STRING)) {
                return MParameterFactory.createParameterList();
            }
            string xmlString = compactXmlString;
            // None of the long attribute names contains one of the short forms as a substring, so
            // the order of these expansions does not change the result.
            xmlString = MStringUtils.replaceInString(xmlString, "i=\"", "index=\"");
            xmlString = MStringUtils.replaceInString(xmlString, "p=\"", "path=\"");
            xmlString = MStringUtils.replaceInString(xmlString, "m=\"", "modification_type=\"");
            xmlString = MStringUtils.replaceInString(xmlString, "v=\"", "value=\"");
            xmlString = MStringUtils.replaceInString(xmlString, "n=\"", "name=\"");
            xmlString = MStringUtils.replaceInString(xmlString, "<p/>", "<param/>");
            xmlString = MStringUtils.replaceInString(xmlString, "<p ", "<param ");
            // The root tags removed by convertToCompactXmlString are restored here so the DOM
            // reader sees a complete document.
            xmlString = MString.instancehelper_concat(MString.instancehelper_concat("<parameterList>", xmlString), "</parameterList>");
            IParameterList parameters = ParameterConverter.createFromXmlString(xmlString);
            return parameters;
        }
        
        /// <summary>
        /// Parses a query string with no prefix handling, skipping names found in
        /// parameterNamesToExclude, which may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(120)]
        public static IParameterList createFromQueryString(string queryString, MSet parameterNamesToExclude) {
            return ParameterConverter.createFromQueryStringImpl(queryString, parameterNamesToExclude);
        }
        
        /// <summary>
        /// Packs a whole list into a single query-string entry named BI_C, whose value is the
        /// compressed string. Reading that query string back through createFromQueryString expands
        /// it again in create. A null list, or a null from any compression stage, returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 164, 102, 162, 103, 134, 162, 102, 141, 136})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string convertToCompressedQueryString(IParameterList parameterList) {
            if (parameterList == null) {
                return null;
            }
            string compressedString = ParameterConverter.convertToCompressedString(parameterList);
            if (compressedString == null) {
                return null;
            }
            IParameterList parametersWithCompressedString = MParameterFactory.createParameterList();
            // The compressed text becomes the value of a one-parameter list, so the query-string
            // writer URL-encodes Base64 characters such as + and /.
            parametersWithCompressedString.set(ParameterConverter.PARAMETER_BI_COMPRESSED, compressedString);
            // The wrapper list is written with sorting on, giving "BI_C=" followed by the encoded
            // payload.
            string queryString = ParameterConverter.convertToQueryString(parametersWithCompressedString, true);
            return queryString;
        }
        
        /// <summary>
        /// Builds the compressed text: compact XML, encoded to UTF-8 bytes, compressed with
        /// StringUtils.compress, Base64-encoded and prefixed with the A marker. A null result at
        /// any stage returns null. An empty list gives empty compact XML, which is still compressed
        /// and encoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 56, 102, 162, 103, 102, 162, 130, 127, 21, 
                    102, 145, 102, 130, 104, 103, 130, 105, 103, 194, 
                    142})]
        private static string convertToCompressedString(IParameterList parameterList) {
            if (parameterList == null) {
                return null;
            }
            string xmlString = ParameterConverter.convertToCompactXmlString(parameterList);
            if (xmlString == null) {
                return null;
            }
            byte[] uncompressedBytes;
            try {
                uncompressedBytes = MString.instancehelper_getBytes(xmlString, ParameterConverter.XML_ENCODING);
            }
            catch (MUnsupportedEncodingException e) {
                // An unsupported charset becomes a runtime exception instead of a checked one.
                MIBaseRuntimeException.ne();
                throw Throwable.__unmap(new MIBaseRuntimeException(e));
            }
            if (uncompressedBytes == null) {
                return null;
            }
            byte[] compressedBytes = MStringUtils.compress(uncompressedBytes);
            if (compressedBytes == null) {
                return null;
            }
            string encodedBytes = MStringUtils.encodeBase64(compressedBytes);
            if (encodedBytes == null) {
                return null;
            }
            // The A marker is what createFromCompressedString checks for before decoding.
            string queryString = MStringUtils.concatenate(ParameterConverter.COMPRESSION_METHOD_A, encodedBytes);
            return queryString;
        }
        
        /// <summary>
        /// Query-string overload with no prefix, so top-level names are written without anything in
        /// front.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(609)]
        public static string convertToQueryString(IParameterList parameterList, bool sorted) {
            return ParameterConverter.convertToQueryString(parameterList, null, sorted);
        }
        
        /// <summary>
        /// Walks the direct children of element. Each element whose tag equals parameterTagName
        /// becomes a parameter with an upper-cased name, its value attribute, and a modification
        /// type when modification_type is non-empty. The parameter's own children are read before
        /// it is stored. The index attribute defaults to 0, and a name and index already present in
        /// the same list throws with message ParameterConverter_0008. Elements with other tags are
        /// skipped together with everything inside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 198, 103, 110, 104, 107, 104, 105, 120, 165, 
                    109, 165, 132, 174, 142, 142, 130, 110, 120, 107, 101, 
                    105, 173, 143, 99, 110, 120, 169, 111, 191, 0, 
                    234, 20, 235, 111})]
        private static void createFromElementRecursive(MElement element, string parameterTagName, IParameterList rootParameterList) {
            MNodeList nodeList = element.getChildNodes();
            for (int i = 0, isize = nodeList.getLength(); i < isize; i++) {
                MNode node = nodeList.item(i);
                // Text, comment and other non-element nodes are skipped.
                if (node is MElement) {
                    MElement nodeElement = ((MElement)(node));
                    string tagName = nodeElement.getTagName();
                    if (tagName != null) {
                        if (tagName.Equals(ParameterConverter.EMPTY_STRING)) {
                            continue;
                        }
                        if (!parameterTagName.Equals(tagName)) {
                            continue;
                        }
                        MElement pE = nodeElement;
                        string name = pE.getAttribute(ParameterConverter.XML_ATTRIBUTE_NAME);
                        // Names are upper-cased with the English locale, matching the query-string
                        // and Properties parsers.
                        name = MString.instancehelper_toUpperCase(name, MLocale.ENGLISH);
                        // DOM getAttribute returns an empty string for a missing attribute, so a
                        // parameter without a value attribute gets "" rather than null.
                        string value = pE.getAttribute(ParameterConverter.XML_ATTRIBUTE_VALUE);
                        string modType = pE.getAttribute(ParameterConverter.XML_ATTRIBUTE_MODIFICATION_TYPE);
                        IParameter parameter;
                        if (modType == null || modType.Equals(ParameterConverter.EMPTY_STRING)) {
                            parameter = MParameterFactory.createParameter(name, value);
                        }
                        else {
                            // The attribute text is turned into a ModificationType by
                            // ModificationType.convert; an empty attribute leaves the parameter
                            // with the two-argument factory default.
                            MModificationType modificationType = MModificationType.convert(modType);
                            parameter = MParameterFactory.createParameter(name, value, modificationType);
                        }
                        // Recursion fills the new parameter's child list from its nested elements
                        // of the same tag.
                        ParameterConverter.createFromElementRecursive(pE, parameterTagName, parameter.getChildList());
                        int parameterIndex = 0;
                        string index = pE.getAttribute(ParameterConverter.XML_ATTRIBUTE_INDEX);
                        if ((index != null && !index.Equals(ParameterConverter.EMPTY_STRING))) {
                            // The index text is converted by Parameter.stringToInt.
                            parameterIndex = MParameter.stringToInt(index);
                        }
                        // Duplicates are checked per list, so the same name and index may appear
                        // under different parents.
                        if (rootParameterList.exists(name, parameterIndex)) {
                            MIBaseRuntimeException.ne();
                            throw Throwable.__unmap(new MIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle), "ParameterConverter_0008"));
                        }
                        rootParameterList.set(parameter, parameterIndex);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the list with JavaScript escaping on and with XML escaping chosen by
        /// doXmlEscaping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 49, 67, 105})]
        [Throws(new string[] {
                "java.io.IOException"})]
        public static void writeParameterListAsJsArrayOfArray(MBiStringWriter @out, IParameterList parameterList, bool doXmlEscaping) {
            ParameterConverter.writeParameterListAsJsArrayOfArray(@out, parameterList, doXmlEscaping, true);
        }
        
        /// <summary>
        /// Writes a list as a JavaScript array with one inner array per parameter index, in
        /// name-enumeration order. A null list gives "[]". A list with A at indices 0 and 1 and B
        /// at index 0 gives three elements: the inner arrays for A,0, A,1 and B,0 in that order,
        /// separated by commas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 46, 70, 108, 130, 102, 103, 101, 102, 140, 
                    130, 104, 138, 99, 119, 103, 140, 99, 108, 236, 58, 
                    236, 54, 235, 85, 108})]
        [Throws(new string[] {
                "java.io.IOException"})]
        public static void writeParameterListAsJsArrayOfArray(MBiStringWriter @out, IParameterList parameterList, bool doXmlEscaping, bool doJsEscaping) {
            @out.append("[");
            // The flag is true only before the first name, so a comma goes before every later
            // name.
            bool needComma = true;
            if (parameterList != null) {
                MStringEnumeration names = parameterList.getNameEnumeration();
                while (names.hasMoreElements()) {
                    if (!needComma) {
                        @out.append(",");
                    }
                    needComma = false;
                    string name = names.nextElement();
                    int[] indices = parameterList.getIndices(name);
                    // The same pattern separates the indices of one name, and the comma above
                    // separates the last index of one name from the first index of the next.
                    bool needCommaIndex = true;
                    foreach (int index in indices) {
                        if (!needCommaIndex) {
                            @out.append(",");
                        }
                        needCommaIndex = false;
                        IParameter param = parameterList.getParameter(name, index);
                        ParameterConverter.writeParameterAsArrayOfArray(@out, index, param, doXmlEscaping, doJsEscaping);
                    }
                }
            }
            @out.append("]");
        }
        
        /// <summary>
        /// Writes one parameter as ['NAME',value,index] plus, when it has children, a comma and
        /// their nested array. The name is always JavaScript-encoded, is XML-escaped when
        /// requested, and is followed by * for a path value inside the quotes. For A with a path
        /// flag, value x and index 2, the output is ['A*','x',2].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    158, 36, 166, 135, 108, 109, 102, 140, 140, 203, 
                    135, 134, 199, 102, 199, 112, 108, 101, 108, 104, 172, 
                    101, 172, 108, 136, 107, 108, 174, 108})]
        [Throws(new string[] {
                "java.io.IOException"})]
        public static void writeParameterAsArrayOfArray(MBiStringWriter @out, int index, IParameter param, bool doXmlEscaping, bool doJsEscaping) {
            bool isPathValue = param.isPathValue();
            @out.append("['");
            string escapedName = MXSSBaseEncoder.encodeJavaScript(param.getName());
            if (doXmlEscaping) {
                escapedName = MXSSBaseEncoder.escapeXml(escapedName);
            }
            @out.append(escapedName);
            if (isPathValue) {
                @out.append("*");
            }
            @out.append("',");
            if (param.hasValue()) {
                string value = param.getValue();
                // The value is JavaScript-encoded only when doJsEscaping is set. XML escaping, if
                // requested, is applied after it, so the text is fit for a JavaScript string
                // embedded in XML.
                if (doJsEscaping) {
                    value = MXSSBaseEncoder.encodeJavaScript(value);
                }
                if (doXmlEscaping) {
                    value = MXSSBaseEncoder.escapeXml(value);
                }
                // This marker value is written as the bare identifier event, with no quotes. The
                // comparison is made after escaping.
                if ("__BIDOMEVENT__".Equals(value)) {
                    @out.append("event");
                }
                else {
                    @out.append("'");
                    @out.append(value);
                    @out.append("'");
                }
            }
            else {
                // A parameter without a value is written as the literal null, not as an empty
                // string.
                @out.append("null");
            }
            @out.append(",");
            // The index is written as a number, without quotes.
            @out.append(index);
            if (param.hasChildren()) {
                @out.append(",");
                // Children are written through the list writer with the same escaping flags, so
                // the nesting can go to any depth.
                ParameterConverter.writeParameterListAsJsArrayOfArray(@out, param.getChildList(), doXmlEscaping, doJsEscaping);
            }
            @out.append("]");
        }
        
        /// <summary>
        /// Instances hold no state; every method in the class is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(48)]
        public ParameterConverter() {
        }
        
        /// <summary>
        /// Properties overload with no prefix, so keys start directly with the parameter names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(798)]
        public static MProperties convertToProperties(IParameterList parameterList) {
            return ParameterConverter.convertToProperties(parameterList, null);
        }
        
        /// <summary>
        /// Deprecated overload; the object factory is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(881)]
        [ObsoleteAttribute()]
        private static string convertToString(MIObjectFactory objectFactory, string rootTag, IParameterList parameterList, bool sorted, bool indented, bool canonicalized, bool addXmlVersion) {
            return ParameterConverter.convertToString(rootTag, parameterList, sorted, indented, canonicalized, addXmlVersion);
        }
        
        /// <summary>
        /// Deprecated overload; the object factory is ignored and indentation works as in the
        /// overload without it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(978)]
        [ObsoleteAttribute()]
        public static string convertToXmlString(MIObjectFactory objectFactory, IParameterList parameterList, bool sorted, bool indented, int indentOffset, bool canonicalized) {
            return ParameterConverter.convertToXmlString(parameterList, sorted, indented, indentOffset, canonicalized);
        }
        
        /// <summary>
        /// Deprecated overload; the object factory is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    163, 162, 108})]
        [ObsoleteAttribute()]
        public static string convertToPathString(MIObjectFactory objectFactory, string rootTag, IParameterList parameterList) {
            string pathString = ParameterConverter.convertToString(rootTag, parameterList, true, true, true, false);
            return pathString;
        }
        
        /// <summary>
        /// Writes the list under a caller-chosen root tag. It is always sorted, indented and
        /// canonicalized, with the addXmlVersion flag off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    163, 174, 108})]
        public static string convertToPathString(string rootTag, IParameterList parameterList) {
            string pathString = ParameterConverter.convertToString(rootTag, parameterList, true, true, true, false);
            return pathString;
        }
        
        /// <summary>
        /// Same as createFromXmlString(string) but passes the session anchor to the DOM reader;
        /// null or empty text gives a new empty list without creating a reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    163, 204, 113, 102, 101, 107, 167})]
        public static IParameterList createFromXmlString(MISessionAnchor sessionAnchor, string xmlString) {
            IParameterList parameterList;
            if (((xmlString == null) || (MString.instancehelper_length(xmlString) == 0))) {
                parameterList = MParameterFactory.createParameterList();
            }
            else {
                MIDomReader reader = MDomReaderWriterFactory.createDomReader(sessionAnchor, xmlString, false, false, null);
                parameterList = reader.getParameterList();
            }
            return parameterList;
        }
        
        /// <summary>
        /// Deprecated overload; the object factory is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1106)]
        [ObsoleteAttribute()]
        public static IParameterList createFromXmlString(MIObjectFactory objectFactory, string xmlString) {
            return ParameterConverter.createFromXmlString(xmlString);
        }
        
        /// <summary>
        /// Compresses a plain query string by parsing it, with no exclusions, and repacking the
        /// result as a single BI_C entry. A string containing ? is returned unchanged and null
        /// gives null. If the input already contains a BI_C entry, parsing expands it first, so its
        /// content is compressed again together with the other parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    164, 139, 102, 162, 145, 162, 104, 102, 130, 135})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string convertToCompressedQueryString(string queryString) {
            if (queryString == null) {
                return null;
            }
            if (MString.instancehelper_indexOf(queryString, ParameterConverter.QUERY_STRING_SEPARATOR) != -1) {
                return queryString;
            }
            IParameterList parameterList = ParameterConverter.createFromQueryString(queryString, null);
            if (parameterList == null) {
                return null;
            }
            string compressedQueryString = ParameterConverter.convertToCompressedQueryString(parameterList);
            return compressedQueryString;
        }
        
        /// <summary>
        /// Writes the list with XML escaping off and, through the overload it calls, JavaScript
        /// escaping on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "java.io.IOException"})]
        [LineNumberTable(new byte[] {
                    164, 254, 104})]
        public static void writeParameterListAsJsArrayOfArray(MBiStringWriter @out, IParameterList parameterList) {
            ParameterConverter.writeParameterListAsJsArrayOfArray(@out, parameterList, false);
        }
        
        /// <summary>
        /// Writes one parameter with JavaScript escaping on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "java.io.IOException"})]
        [LineNumberTable(new byte[] {
                    158, 39, 131, 106})]
        public static void writeParameterAsArrayOfArray(MBiStringWriter @out, int index, IParameter param, bool doXmlEscaping) {
            ParameterConverter.writeParameterAsArrayOfArray(@out, index, param, doXmlEscaping, true);
        }
        
        /// <summary>
        /// Returns the array-of-arrays text for a list, written without XML escaping and with
        /// JavaScript escaping on, so it uses the same single-quoted array form as
        /// writeParameterListAsJsArrayOfArray. The writer wraps a builder from
        /// BiStringBuilderFactory. An IOException from the writer is rethrown wrapped in the
        /// runtime exception, so callers need no checked handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    165, 113, 149, 127, 17, 102, 145, 103})]
        public static string convertToJSonString(IParameterList parameterList) {
            MBiStringWriter @out = new MBiStringWriter(MBiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterConverter).TypeHandle)));
            try {
                ParameterConverter.writeParameterListAsJsArrayOfArray(@out, parameterList, false);
            }
            catch (MIOException e) {
                MIBaseRuntimeException.ne();
                throw Throwable.__unmap(new MIBaseRuntimeException(e));
            }
            string jsonString = @out.ToString();
            return jsonString;
        }
    }
}
