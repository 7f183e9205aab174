/*
 * A serializable two-way choice between Characteristic and Attribute as the member source for
 * sorting.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.sorting
{
    [Serializable]
    public enum CreSortingTypeMemberSource
    {
        Characteristic,
        Attribute
    }
}
