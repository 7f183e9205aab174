using System;
using System.Collections;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Enumerable collection of a sheet's shapes, addressed by name.
    /// </summary>
    public interface IShapes : IEnumerable
    {
        /// <summary>
        /// Add a picture...
        /// </summary>
        IShape AddPicture(String iFilename, int iLinkToFile, int iSaveWithDocument, float iLeft, float iTop, float iWidth, float iHeight);

        /// <summary>
        /// Count how many shapes.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Get the shape.
        /// </summary>
        IShape GetItem(string iName);

        /// <summary>
        /// Delete a shape.
        /// </summary>
        void DeleteItem(string iName);

        /// <summary>
        /// Get shape range.
        /// </summary>
        IShapeRange GetRange(string[] iStringArray);
    }
}
