using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could be modified by accessing it.
    /// In a method, usually a <see langword="this"/> argument is modified.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Constructor)]
    public sealed class CollectionAccessAttribute : Attribute
    {
        /// <param name="collectionAccessType">Collection access type</param>
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            // The access type is fixed at construction; the private setter keeps it from changing
            // after the attribute instance is created.
            CollectionAccessType = collectionAccessType;
        }

        /// <summary>
        /// Collection access type
        /// </summary>
        public CollectionAccessType CollectionAccessType { get; private set; }
    }
}
