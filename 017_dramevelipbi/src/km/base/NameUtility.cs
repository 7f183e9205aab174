/*
 * Converts resource names to collection names and back by swapping every '/' for '#' and the
 * reverse. A multi-collection name also starts with one '#': getMultiCollectionName adds it,
 * isMultiCollectionName tests for it and getNameFromMultiCollection drops it. Every method is
 * static, and the private constructor prevents instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;

namespace dramevel.ip.bi.km.@base
{

    public class NameUtility : java.lang.Object
    {
        private const char UNIQUE_RESOURCE_NAME_PREFIX = '#';
        [LineNumberTable(new byte[] { 159, 162, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
        private NameUtility()
        {
        }

        [LineNumberTable(new byte[] { 159, 175, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static string getMultiCollectionName(string name)
        {
            // For example "a/b" becomes "#a#b". A '#' already in the name is kept, so after the
            // reverse mapping it comes back as '/'.
            name = java.lang.String.instancehelper_replace(name, '/', '#');
            return new java.lang.StringBuilder(java.lang.String.valueOf('#')).append(name).ToString();
        }

        [LineNumberTable(new byte[] { 159, 186, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static string getNameFromMultiCollection(string collectionName)
        {
            collectionName = java.lang.String.instancehelper_replace(collectionName, '#', '/');
            // Reverses getMultiCollectionName by replacing first and then dropping the first
            // character without checking it: "#a#b" becomes "/a/b" and then "a/b". An empty string
            // makes substring throw.
            return java.lang.String.instancehelper_substring(collectionName, 1);
        }

        [LineNumberTable((ushort)55), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isMultiCollectionName(string collectionName)
        {
            // Only the first character is checked, so a plain collection name made from a resource
            // name that begins with '/' also counts: "/x" maps to "#x". An empty string makes
            // charAt throw StringIndexOutOfBoundsException.
            if (java.lang.String.instancehelper_charAt(collectionName, 0) == '#')
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] { 15, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static string getCollectionName(string name)
        {
            name = java.lang.String.instancehelper_replace(name, '/', '#');
            return name;
        }

        [LineNumberTable(new byte[] { 26, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static string getNameFromCollection(string collectionName)
        {
            collectionName = java.lang.String.instancehelper_replace(collectionName, '#', '/');
            return collectionName;
        }
    }

}
