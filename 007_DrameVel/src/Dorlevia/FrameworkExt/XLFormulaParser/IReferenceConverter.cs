namespace DrameVel.Cof.FrameworkExt.XLFormulaParser
{
    /// <summary>
    /// Provides an interface for implementing multiple different reference converters.
    /// </summary>
    public interface IReferenceConverter
    {
        /// <summary>
        /// This method takes an XL reference and returns the converted reference.
        /// </summary>
        /// <param name="XLReference"></param>
        /// <param name="ReferenceFunctionName"></param>
        /// <returns>the converted reference</returns>
        string[] ConvertReference(string XLReference, string ReferenceFunctionName);

        /// <summary>
        /// Gets the <see cref="RefConverterType"/> for the type of this reference converter. 
        /// </summary>
        RefConverterType Type { get; }
    }

    /// <summary>
    /// Kinds of reference converter, one value per implementation type.
    /// </summary>
    public enum RefConverterType
    {
        /// <summary>
        /// Select Member / MDX Converter.
        /// </summary>
        MDXConverter,

        /// <summary>
        /// Local Members / POV Converter.
        /// </summary>
        LocalMembersConverter,

        /// <summary>
        /// EPM Function / EPM Calls Converter.
        /// </summary>
        EPMFunctionConverter
    }
}
