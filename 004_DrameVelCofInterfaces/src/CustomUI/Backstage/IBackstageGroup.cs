/*
 * A Backstage group combines the shared custom UI element contracts, disposal, and support for
 * insert position, labels, visibility, API properties, helper text and tags. It adds a settable
 * style and three item areas.
 */
using System;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageGroup :
                                        ICustomUiElement,
                                        IDisposable,
                                        IBackstageControl,
                                        ISupportInsertPositionProperty,
                                        ISupportLabelProperty,
                                        ISupportGetLabelCallback,
                                        ISupportShowLabelProperty,
                                        ISupportVisibleProperty,
                                        ISupportApiVisibleProperty,
                                        ISupportApiProperties,
                                        ISupportHelperTextProperty,
                                        ISupportTagProperty
    {
        /// <summary>
        /// The primary item takes a button or a menu, while top and bottom items are separate
        /// containers.
        /// </summary>
        IBackstageGroupPrimaryItem PrimaryItem { get; }
        IBackstageGroupItems TopItems { get; }
        IBackstageGroupItems BottomItems { get; }

        Style Style { get; set; }
    }
}
