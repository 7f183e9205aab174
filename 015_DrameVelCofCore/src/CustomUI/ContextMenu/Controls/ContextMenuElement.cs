/*
 * Base for context-menu elements that adds two optional attributes to the inherited property set.
 * One is an insert-position attribute whose name and value come from InsertPosition; the other is
 * a tag attribute taken from Tag. Subclasses call base.GetProperties and add their own entries on
 * top of the result.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public abstract class ContextMenuElement : CustomUiElement,
        ISupportInsertPositionProperty, ISupportTagProperty
    {
        #region Constructor
        protected ContextMenuElement(RibbonId iId, InsertPosition position)
            : base(iId)
        {
            InsertPosition = position;
        }
        #endregion

        #region Properties
        public InsertPosition InsertPosition { get; set; }

        public object Tag { get; set; }
        #endregion

        #region Overrides
        public override Dictionary<String, string> GetProperties()
        {
            var retVal = base.GetProperties();
            // A null InsertPosition writes no position attribute. For the Mso-relative positions,
            // the id gets an x: prefix unless it already has one: Copy becomes x:Copy, while
            // x:Copy stays as is. A null Id is written unchanged.
            if (InsertPosition != null)
            {
                var positionType = InsertPosition.Position;
                if (positionType == InsertPosition.InsertPositionEnum.InsertBeforeMso ||
                    positionType == InsertPosition.InsertPositionEnum.InsertAfterMso)
                {
                    string id = InsertPosition.Id;
                    if (InsertPosition.Id != null && !InsertPosition.Id.StartsWith("x:"))
                    {
                        //Prefix the element id with "x:" since Microsoft defined the Mso - Ids in the namespace "x" instead of the default http namepace
                        id = "x:" + id;
                    }
                    retVal.Add(InsertPosition.PositionTag, id);
                }
                else
                {
                    //Mso Ids and Custom ElementIds should not be adapted
                    retVal.Add(InsertPosition.PositionTag, InsertPosition.Id);
                }
            }

            if (Tag != null)
            {
                // Tag is written as its ToString text and left out when null.
                retVal.Add("tag", Tag.ToString());
            }
            return retVal;
        }
        #endregion
    }
}
