namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// One document property of the workbook.
    /// </summary>
    public interface IDocumentProperty
    {
        /// <summary>
        /// Removes the property from the workbook.
        /// </summary>
        void Delete();

        /// <summary>
        ///   <para>Returns the name of the specified built-in document property.</para>
        /// </summary>
        /// <returns>Name</returns>
        string Name { get; }

        /// <summary>
        ///   <para>Returns a string representing the value of the document property. Read/write.</para>
        ///   <para>The value can be a string, an integer, a value of one of the enumerated constants, or a Boolean.</para>
        /// </summary>
        /// <returns>object</returns>
        object Value { get; set; }

    }
}
