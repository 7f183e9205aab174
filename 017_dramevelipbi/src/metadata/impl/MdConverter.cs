/*
 * Builds an in-memory metadata model from an XML string. convert parses the text with a DOM
 * builder, records the version and locale from the root element, then fills one MdModel in four
 * passes over the whole document and closes it. The passes run in a fixed order: groups from
 * nonmitems, extra data from mitemdata, parameters from params, and last items from mitems, which
 * look groups up by name and so need them loaded first. Data entries whose dt is DEF or ISN carry
 * a second XML document in their da attribute, which is parsed on its own into an unmodifiable
 * parameter list. Parser setup, syntax and I/O failures are rethrown as BIBaseRuntimeException
 * with a message key.
 */
namespace dramevel.ip.bi.metadata.impl
{
    using java.lang;
    using org.xml.sax;
    using org.w3c.dom;
    using dramevel.ip.bi.util.xml;
    using dramevel.ip.bi.metadata;
    using javax.xml.parsers;
    using java.io;
    using dramevel.ip.bi.@base.exception;
    using dramevel.ip.bi.@base.parameter;

    /// <summary>
    /// The utility class for converting meta data XML representation into the meta data model representation.
    /// </summary>
    public sealed class MdConverter : Object
    {
        /// <summary>
        /// Offset added to the parsed version attribute, so a root version of "070" becomes 70 +
        /// 999000 = 999070.
        /// </summary>
        public const int MINIMUM_SUPPORTED_VERSION_REFIX = 999000;
        /// <summary>
        /// Version used when the version attribute cannot be parsed as an integer; it equals the
        /// offset plus 70, the same value the empty and "000" cases produce.
        /// </summary>
        public const int MINIMUM_SUPPORTED_VERSION = 999070;

        /// <summary>
        /// Attribute names read from the root element in convert.
        /// </summary>
        private const string VERSION = "version";
        private const string LANGUAGE = "language";

        /// <summary>
        /// Element and attribute names are matched verbatim against the XML, and one spelling can
        /// serve as a tag in one place and an attribute in another; pc, for example, is both the
        /// category attribute of a pa element and the tag of children inside pcs.
        /// </summary>
        private const string IT = "it";
        private const string IC = "ic";
        private const string IN = "in";
        private const string GR = "gr";
        private const string CA = "ca";
        private const string DE = "de";
        private const string IPS = "ips";
        private const string IP = "ip";
        private const string PA = "pa";
        private const string PN = "pn";
        private const string PT = "pt";
        private const string PC = "pc";
        private const string VA = "va";
        private const string F4 = "f4";
        private const string MN = "mn";
        private const string PVS = "pvs";
        private const string PV = "pv";
        private const string VK = "vk";
        private const string PCS = "pcs";
        private const string ID = "id";
        private const string NSP = "nsp";
        /// <summary>
        /// Only mitemdata entries whose nsp attribute equals this exactly, case included, are kept.
        /// </summary>
        private const string BI = "BI";
        private const string DT = "dt";
        private const string DA = "da";
        private const string EN = "en";
        /// <summary>
        /// Tag name handed to ParameterConverter when reading the embedded default and initial
        /// documents.
        /// </summary>
        private const string BI_PARAM = "bi:param";
        /// <summary>
        /// Compared against attribute values to reject empty in and da attributes.
        /// </summary>
        private const string EMPTY_STRING = "";
        /// <summary>
        /// An mn attribute equal to this, ignoring case, turns the reference flag on; any other
        /// value, including an empty one, leaves it off.
        /// </summary>
        private const string X = "X";

        /// <summary>
        /// Private, so the class is used only through its static convert entry point.
        /// </summary>
        private MdConverter()
        {
        }

        /// <summary>
        /// Creates one MdGroup for every it element found under any nonmitems element and adds it
        /// to the model. Attributes ic, gr, in, ca and de are copied only when present, so absent
        /// ones leave the group's own values untouched. getElementsByTagName searches the whole
        /// subtree, so it elements nested at any depth below nonmitems are included.
        /// </summary>
        private static void createMdGroups(Document aDocument, MdModel aMdModel)
        {
            // Tag names to collect; the loop over this array can handle several tags, though only
            // it is listed.
            string[] types = new string[] { IT };

            var nodeList = aDocument.getElementsByTagName(MAIN_TYPES.NONMITEMS);
            for (int i = 0, il = nodeList.getLength(); i < il; i++)
            {
                // getElementsByTagName returns only elements, so the cast to Element holds.
                Node node = nodeList.item(i);
                Element element = (Element)node;

                for (int t = 0, tl = types.Length; t < tl; t++)
                {
                    var itemList = element.getElementsByTagName(types[t]);
                    for (int j = 0, jl = itemList.getLength(); j < jl; j++)
                    {
                        // A fresh group for each element, bound to the model being built.
                        MdGroup mdGroup = new MdGroup((IMdModel)aMdModel);

                        Node itemNode = itemList.item(j);
                        Element itemElement = (Element)itemNode;

                        string attribute;

                        if (itemElement.hasAttribute(IC))
                        {
                            attribute = itemElement.getAttribute(IC);
                            mdGroup.setItemClass(attribute);
                        }
                        if (itemElement.hasAttribute(GR))
                        {
                            attribute = itemElement.getAttribute(GR);
                            mdGroup.setGroupName(attribute);
                        }
                        if (itemElement.hasAttribute(IN))
                        {
                            attribute = itemElement.getAttribute(IN);
                            mdGroup.setName(attribute);
                        }
                        if (itemElement.hasAttribute(CA))
                        {
                            attribute = itemElement.getAttribute(CA);
                            mdGroup.setCaption(attribute);
                        }
                        if (itemElement.hasAttribute(DE))
                        {
                            attribute = itemElement.getAttribute(DE);
                            mdGroup.setDescription(attribute);
                        }
                        // Groups are registered here before createMdItems runs, which is what lets
                        // items resolve their gr attribute.
                        aMdModel.addMdGroup(mdGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Reads id elements under mitemdata and routes each one by its dt attribute into the
        /// model. An entry is skipped without error unless it has dt and nsp, nsp equals BI, and
        /// both in and da are present and non-empty.
        /// </summary>
        private static void createMdItemDefaults(Document aDocument, MdModel aMdModel)
        {
            var nodeList = aDocument.getElementsByTagName(MAIN_TYPES.MITEMDATA);

            for (int i = 0, il = nodeList.getLength(); i < il; i++)
            {
                Node node = nodeList.item(i);
                Element element = (Element)node;
                var itemList = element.getElementsByTagName(ID);

                for (int j = 0, jl = itemList.getLength(); j < jl; j++)
                {
                    Node itemNode = itemList.item(j);
                    Element itemElement = (Element)itemNode;

                    if (!itemElement.hasAttribute(DT))
                    {
                        continue;
                    }
                    if (!itemElement.hasAttribute(NSP))
                    {
                        continue;
                    }

                    var nameSpace = itemElement.getAttribute(NSP);
                    if (!String.instancehelper_equals(nameSpace, BI))
                    {
                        continue;
                    }

                    if (!itemElement.hasAttribute(IN))
                    {
                        continue;
                    }
                    var itemName = itemElement.getAttribute(IN);
                    // Standard DOM getAttribute returns an empty string rather than null for
                    // missing values, so the empty-string test is the check that matters here.
                    if (itemName == null || String.instancehelper_equals(EMPTY_STRING, itemName))
                    {
                        continue;
                    }
                    if (!itemElement.hasAttribute(DA))
                    {
                        continue;
                    }

                    // da carries the payload: for DEF and ISN it is parsed as XML, otherwise it is
                    // stored as text.
                    var xml = itemElement.getAttribute(DA);
                    if (xml == null || String.instancehelper_equals(EMPTY_STRING, xml))
                    {
                        continue;
                    }
                    // en is read without a hasAttribute guard; when it is absent the DOM returns
                    // an empty string, which is passed on as is.
                    var en = itemElement.getAttribute(EN);
                    var dataType = itemElement.getAttribute(DT);

                    // Dispatch on dt: DEF goes to defaults, ISN to initials, DTT and VAL to
                    // transformation lists together with en, and any other value is stored as raw
                    // data under its dt. For example, dt="VAL" with in="x" calls
                    // addValidationTransformation("x", da, en).
                    if (String.instancehelper_equals(dataType, MD_CLASS.DEF))
                    {
                        createMDItemDefaults(xml, aMdModel, itemName);
                    }
                    else
                    {
                        // dt is read again at each branch; the value is the same as dataType.
                        var type = itemElement.getAttribute(DT);
                        if (String.instancehelper_equals(type, MD_CLASS.ISN))
                        {
                            createMDItemInitials(xml, aMdModel, itemName);
                        }
                        else
                        {
                            type = itemElement.getAttribute(DT);
                            if (String.instancehelper_equals(type, MD_CLASS.DTT))
                            {
                                createMDItemDeployTimeTransformations(xml, aMdModel, itemName, en);
                            }
                            else
                            {
                                type = itemElement.getAttribute(DT);
                                if (String.instancehelper_equals(type, MD_CLASS.VAL))
                                {
                                    createMDItemValidationTransformations(xml, aMdModel, itemName, en);
                                }
                                else
                                {
                                    // Fallback for unrecognised dt values: the da text is stored
                                    // unparsed together with its type.
                                    aMdModel.addData(itemName, dataType, xml, en);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an MdParameter from each pa element under params, then attaches its allowed
        /// values from pvs/pv and its nested references from pcs/pc. Each parameter is added to the
        /// model before its children are read, and the same object is filled in afterwards.
        /// </summary>
        private static void createMdParameters(Document aDocument, MdModel aMdModel)
        {
            var nodeList = aDocument.getElementsByTagName(MAIN_TYPES.PARAMS);
            for (int i = 0, il = nodeList.getLength(); i < il; i++)
            {
                Node node = nodeList.item(i);
                Element element = (Element)node;

                var itemList = element.getElementsByTagName(PA);
                for (int j = 0, jl = itemList.getLength(); j < jl; j++)
                {
                    // A new parameter for each pa element, bound to the model being built.
                    MdParameter mdParameter = new MdParameter(aMdModel);

                    Node itemNode = itemList.item(j);
                    Element itemElement = (Element)itemNode;

                    if (itemElement.hasAttribute(CA))
                    {
                        var attribute = itemElement.getAttribute(CA);
                        mdParameter.setCaption(attribute);
                    }
                    if (itemElement.hasAttribute(PC))
                    {
                        var attribute = itemElement.getAttribute(PC);
                        // MdParameterCategory.create turns the pc text into a category object; the
                        // same name pc is also the tag of child elements read further down.
                        MdParameterCategory cat = MdParameterCategory.create(attribute);
                        mdParameter.setCategory(cat);
                    }
                    if (itemElement.hasAttribute(DE))
                    {
                        var attribute = itemElement.getAttribute(DE);
                        mdParameter.setDescription(attribute);
                    }
                    if (itemElement.hasAttribute(GR))
                    {
                        var attribute = itemElement.getAttribute(GR);
                        mdParameter.setGroupName(attribute);
                    }
                    if (itemElement.hasAttribute(PN))
                    {
                        var attribute = itemElement.getAttribute(PN);
                        mdParameter.setName(attribute);
                    }
                    if (itemElement.hasAttribute(PT))
                    {
                        var attribute = itemElement.getAttribute(PT);
                        MdParameterType type = MdParameterType.create(attribute);
                        mdParameter.setType(type);
                    }
                    if (itemElement.hasAttribute(VA))
                    {
                        var attribute = itemElement.getAttribute(VA);
                        mdParameter.setDefaultValue(attribute);
                    }
                    if (itemElement.hasAttribute(F4))
                    {
                        var attribute = itemElement.getAttribute(F4);
                        // The second argument passed to create is fixed at false for every
                        // parameter.
                        MdParameterF4Type f4 = MdParameterF4Type.create(attribute, false);
                        mdParameter.setF4Name(f4);
                    }

                    aMdModel.addMdParameter(mdParameter);

                    // getElementsByTagName searches all descendants, so pv elements are gathered
                    // from any depth below each pvs.
                    var pvsList = itemElement.getElementsByTagName(PVS);
                    for (int k = 0, kl = pvsList.getLength(); k < kl; k++)
                    {
                        Node pvsNode = pvsList.item(k);
                        Element pvsElement = (Element)pvsNode;

                        var pvList = pvsElement.getElementsByTagName(PV);
                        for (int l = 0, ll = pvList.getLength(); l < ll; l++)
                        {
                            Node pvNode = pvList.item(l);
                            Element pvElement = (Element)pvNode;

                            string vk = null;
                            if (pvElement.hasAttribute(VK))
                            {
                                vk = pvElement.getAttribute(VK);
                            }
                            // A pv without vk aborts the whole conversion with a RuntimeException,
                            // while its caption and description may stay null.
                            if (vk == null)
                            {
                                throw new RuntimeException("Name cannot be null");
                            }

                            string pvCa = null;
                            if (pvElement.hasAttribute(CA))
                            {
                                pvCa = pvElement.getAttribute(CA);
                            }

                            string de = null;
                            if (pvElement.hasAttribute(DE))
                            {
                                de = pvElement.getAttribute(DE);
                            }

                            mdParameter.addParameterValue(vk, pvCa, de);
                        }
                    }

                    // Nested references come from pc elements inside pcs; these are children,
                    // distinct from the pc attribute read above.
                    var npList = itemElement.getElementsByTagName(PCS);
                    for (int m = 0, ml = npList.getLength(); m < ml; m++)
                    {
                        Node pcsNode = npList.item(m);
                        Element pcsElement = (Element)pcsNode;

                        var pcList = pcsElement.getElementsByTagName(PC);
                        for (int n = 0, nl = pcList.getLength(); n < nl; n++)
                        {
                            Node pcNode = pcList.item(n);
                            Element pcElement = (Element)pcNode;

                            string pcPn = null;

                            if (pcElement.hasAttribute(PN))
                            {
                                pcPn = pcElement.getAttribute(PN);
                            }

                            // Starts at 0 and becomes 1 only for an mn of X in either case, then
                            // turns into a boolean when the reference is added, so mn="x" gives
                            // true and mn="Y" gives false.
                            var pcMn = 0;
                            if (pcElement.hasAttribute(MN))
                            {
                                var attribute = pcElement.getAttribute(MN);
                                if (String.instancehelper_equalsIgnoreCase(X, attribute))
                                {
                                    pcMn = 1;
                                }
                            }

                            mdParameter.addNestedParameterReference(pcPn, pcMn != 0);
                        }
                    }
                }
            }
            // Runs only after all params elements are processed, so each parameter's nested
            // references are updated with every parameter already in the model, whatever order
            // they appear in the document.
            var mdItems = aMdModel.getMdParameters();
            foreach (var mdItem in mdItems)
            {
                // The cast relies on getMdParameters returning MdParameter instances, which is the
                // type added above.
                MdParameter mdParameter = (MdParameter)mdItem;
                mdParameter.updateNestedParameterReferences();
            }
        }

        /// <summary>
        /// Builds an MdItem for each it element under mitems, copying ic, in, ca and de, attaching
        /// a group by name, and recording input parameter references from ips/ip. It runs last, so
        /// the groups it looks up already exist in the model.
        /// </summary>
        private static void createMdItems(Document aDocument, MdModel aMdModel)
        {
            var nodeList = aDocument.getElementsByTagName(MAIN_TYPES.MTIEMS);
            for (int i = 0, il = nodeList.getLength(); i < il; i++)
            {
                Node node = nodeList.item(i);
                Element element = (Element)node;

                var itemList = element.getElementsByTagName(IT);
                for (int j = 0, jl = itemList.getLength(); j < jl; j++)
                {
                    MdItem mdItem = new MdItem((IMdModel)aMdModel);

                    Node itemNode = itemList.item(j);
                    Element itemElement = (Element)itemNode;

                    string attribute;

                    // Uses literal attribute names that have the same values as the class
                    // constants.
                    if (itemElement.hasAttribute("ic"))
                    {
                        attribute = itemElement.getAttribute("ic");
                        mdItem.setItemClass(attribute);
                    }

                    if (itemElement.hasAttribute("in"))
                    {
                        attribute = itemElement.getAttribute("in");
                        mdItem.setName(attribute);
                    }

                    // The group is set only when gr is non-empty and a group of that name is
                    // already in the model; otherwise the item is kept with no group and no error.
                    if (itemElement.hasAttribute("gr"))
                    {
                        attribute = itemElement.getAttribute("gr");
                        if (attribute != null && String.instancehelper_length(attribute) > 0)
                        {
                            var group = aMdModel.getMdGroup(attribute);
                            if (group != null)
                            {
                                mdItem.setMdGroup(group);
                            }
                        }
                    }

                    if (itemElement.hasAttribute("ca"))
                    {
                        attribute = itemElement.getAttribute("ca");
                        mdItem.setCaption(attribute);
                    }
                    if (itemElement.hasAttribute("de"))
                    {
                        attribute = itemElement.getAttribute("de");
                        mdItem.setDescription(attribute);
                    }

                    //input parameters
                    var ipsList = itemElement.getElementsByTagName("ips");
                    for (int k = 0, kl = ipsList.getLength(); k < kl; k++)
                    {
                        Node ipsNode = ipsList.item(k);
                        Element ipsElement = (Element)ipsNode;

                        var ipList = ipsElement.getElementsByTagName("ip");
                        for (int l = 0, ll = ipList.getLength(); l < ll; l++)
                        {
                            Node ipNode = ipList.item(l);
                            Element ipElement = (Element)ipNode;

                            // pn stays null when absent and is passed to addParameterReference as
                            // null.
                            string pn = null;
                            if (ipElement.hasAttribute("pn"))
                            {
                                pn = ipElement.getAttribute("pn");
                            }

                            // Same X rule as nested parameter references: a case-insensitive match
                            // gives true, anything else gives false.
                            var mn = 0;
                            if (ipElement.hasAttribute("mn"))
                            {
                                var mnAttribute = ipElement.getAttribute("mn");
                                if (String.instancehelper_equalsIgnoreCase("X", mnAttribute))
                                {
                                    mn = 1;
                                }
                            }

                            mdItem.addParameterReference(pn, mn != 0);
                        }
                    }

                    // update is called after all references are added and before the item is
                    // placed in the model; the true argument to addMdItem is the same for every
                    // item.
                    mdItem.update();
                    aMdModel.addMdItem(mdItem, true);
                }
            }
        }

        /// <summary>
        /// Parses the XML text from a DEF entry's da attribute and stores its bi:param content as
        /// an unmodifiable parameter list under the entry's in value, which arrives as aNamespace.
        /// Builder setup, parse and read errors all map to MdConverter_0002, with that name as the
        /// message argument.
        /// </summary>
        private static void createMDItemDefaults(string aDefaultDataXmlRepresentation, MdModel aMdModel, string aNamespace)
        {
            // The da attribute text is itself a complete XML document, read from memory.
            StringReader stringReader = new StringReader(aDefaultDataXmlRepresentation);
            InputSource inputSource = new InputSource(stringReader);

            DocumentBuilderFactory factory = FactoryAccess.getDocumentBuilderFactory();
            DocumentBuilder builder;

            try
            {
                builder = factory.newDocumentBuilder();
            }
            catch (ParserConfigurationException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }

            try
            {
                Document document = builder.parse(inputSource);

                Element rootElement = document.getDocumentElement();
                // The list returned by setUnmodifiable is the one stored, so later readers get the
                // frozen list.
                var parameterList = ParameterConverter.createFromElement(rootElement, BI_PARAM).setUnmodifiable();
                aMdModel.addDefault(aNamespace, parameterList);
            }
            catch (SAXException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }
            catch (IOException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }
        }

        /// <summary>
        /// Same parsing as createMDItemDefaults, used for ISN entries, but the list goes to
        /// addInitial; the two methods differ only in that call.
        /// </summary>
        private static void createMDItemInitials(string aDefaultDataXmlRepresentation, MdModel aMdModel, string aNamespace)
        {
            StringReader stringReader = new StringReader(aDefaultDataXmlRepresentation);
            InputSource inputSource = new InputSource(stringReader);

            DocumentBuilderFactory factory = FactoryAccess.getDocumentBuilderFactory();
            DocumentBuilder builder;

            try
            {
                builder = factory.newDocumentBuilder();
            }
            catch (ParserConfigurationException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }

            try
            {
                Document document = builder.parse(inputSource);

                Element rootElement = document.getDocumentElement();
                var parameterList = ParameterConverter.createFromElement(rootElement, BI_PARAM).setUnmodifiable();
                aMdModel.addInitial(aNamespace, parameterList);
            }
            catch (SAXException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }
            catch (IOException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0002", new object[] { aNamespace }, e);
            }
        }

        /// <summary>
        /// DTT entries are not parsed; the XML text and en value are stored as given.
        /// </summary>
        private static void createMDItemDeployTimeTransformations(string aXml, MdModel aMdModel, string aItemName, string aEn)
        {
            aMdModel.addDeployTimeTransformation(aItemName, aXml, aEn);
        }

        /// <summary>
        /// VAL entries, like DTT, are stored as raw XML text together with en.
        /// </summary>
        private static void createMDItemValidationTransformations(string aXml, MdModel aMdModel, string aItemName, string aEn)
        {
            aMdModel.addValidationTransformation(aItemName, aXml, aEn);
        }

        /// <summary>
        /// Public entry point: wraps the string in a reader and hands it to the InputSource
        /// overload. Malformed XML surfaces as BIBaseRuntimeException with key MdConverter_0001.
        /// </summary>
        public static IMdModel convert(string xmlMetadata, java.util.Locale locale)
        {
            StringReader stringReader = new StringReader(xmlMetadata);
            InputSource inputSource = new InputSource(stringReader);

            IMdModel mdModel = convert(inputSource, locale);
            return mdModel;
        }

        /// <summary>
        /// Parses the document, sets version and locale from root attributes, runs the four build
        /// passes in order, and closes the model before returning it as IMdModel.
        /// </summary>
        private static IMdModel convert(InputSource inputSource, java.util.Locale locale)
        {
            DocumentBuilderFactory factory = FactoryAccess.getDocumentBuilderFactory();
            DocumentBuilder builder;

            try
            {
                builder = factory.newDocumentBuilder();
            }
            catch (ParserConfigurationException e)
            {
                // All three failure kinds here share key MdConverter_0001 with no message
                // argument, unlike the per-entry key MdConverter_0002.
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0001", e);
            }

            Document document;

            try
            {
                document = builder.parse(inputSource);
            }
            catch (SAXException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0001", e);
            }
            catch (IOException e)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(
                    typeof(MdConverter), "MdConverter_0001", e);
            }

            MdModel mdModel = new MdModel();
            Element rootElement = document.getDocumentElement();

            // Without a version attribute setVersion is never called, and the model keeps whatever
            // version it already holds.
            if (rootElement.hasAttribute(VERSION))
            {
                string vs = rootElement.getAttribute(VERSION);

                // Missing, empty or "000" values fall back to "070", which yields 999070 below.
                if (vs == null || String.instancehelper_length(vs) == 0 ||
                    String.instancehelper_equals(vs, "000"))
                {
                    vs = "070";
                }

                int version;
                try
                {
                    // Worked example: "072" parses to 72 and becomes 999072, while a non-numeric
                    // value such as "7a" throws and is replaced by 999070.
                    version = Integer.parseInt(vs);
                    version += MINIMUM_SUPPORTED_VERSION_REFIX;
                }
                catch (java.lang.Exception e)
                {
                    version = MINIMUM_SUPPORTED_VERSION;
                }

                mdModel.setVersion(version);
            }

            // The language attribute only triggers setLocale; the locale applied is the caller's
            // argument, not the attribute's text.
            if (rootElement.hasAttribute(LANGUAGE))
            {
                var language = rootElement.getAttribute(LANGUAGE);
                mdModel.setLocale(locale);
            }

            // Order matters: createMdItems looks up the groups added by createMdGroups.
            createMdGroups(document, mdModel);
            createMdItemDefaults(document, mdModel);
            createMdParameters(document, mdModel);
            createMdItems(document, mdModel);

            // close is called once every pass has run, before the model is handed back.
            mdModel.close();
            return mdModel;
        }

        /// <summary>
        /// Tag names of the top-level sections each pass searches for; MTIEMS holds the value
        /// mitems.
        /// </summary>
        internal sealed class MAIN_TYPES : Object
        {
            internal const string PARAMS = "params";
            internal const string MTIEMS = "mitems";
            internal const string NONMITEMS = "nonmitems";
            internal const string MITEMDATA = "mitemdata";

            private MAIN_TYPES()
            {
            }
        }

        /// <summary>
        /// dt values that createMdItemDefaults handles specially; all other dt values are stored as
        /// raw data.
        /// </summary>
        internal sealed class MD_CLASS : Object
        {
            internal const string VAL = "VAL";
            internal const string ISN = "ISN";
            internal const string DTT = "DTT";
            internal const string DEF = "DEF";

            private MD_CLASS()
            {
            }
        }
    }
}
