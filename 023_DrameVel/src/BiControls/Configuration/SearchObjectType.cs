/*
 * Bit flags that can be combined; All is ~(-1 << 16), which sets the low 16 bits (65535) and so
 * covers each defined flag.
 */
using System;

namespace BiControls.Configuration
{
    [Flags]
    public enum SearchObjectType : int
    {
        None           = 0,
        Query          = 1 << 0,
        QueryView	   = 1 << 1,
        Infoprovider   = 1 << 2,
        Cube		   = 1 << 3,
        DimensionView  = 1 << 4,
        AttributeView  = 1 << 5,
		Model          = 1 << 6,
		All            = ~(-1 << 16)
    }
}
