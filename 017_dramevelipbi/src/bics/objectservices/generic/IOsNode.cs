/*
 * Generic object-services node on top of IOsSearch. It offers identity and naming getters, type
 * information, properties and attribute values, and child listing with an optional node-type
 * array. It also records the node in history and creates portal objects.
 */
using dramevel.ip.bi.bics.objectservices.search;
using System;
using dramevel.ip.bi.@base.parameter;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.generic
{
    public interface IOsNode : IOsSearch
    {
        bool isFolder();
        Properties getProperties();
        string getId();
        OsNodeType getIconType();
        /// <summary>
        /// Overload that takes an OsNodeType array; getChildren() below takes no arguments.
        /// </summary>
        IOsNode[] getChildren(OsNodeType[] ontarr);
        IOsNode[] getChildren();
        object getAttributeValue(OsAttributeType oat);
        String getName();
        String getText();
        OsNodeType getHierarchyType();
        OsNodeType getType();
        String getAlternativeName();
        String getTechnicalName();
        String getNativePath();
        void addToHistory();
        String getDefaultAttributeTechnicalName();
        String getDefaultAttributeText();
        /// <summary>
        /// The List parameter is a raw java.util List, so its element type is not fixed here.
        /// </summary>
        bool createPortalObject(string s, IParameterList ipl, List l);
    }
}
