/*
 * Acts as a selectable, pasteable entry for the design pane: it carries a key string and a model
 * object and forwards command and paste checks to that model. The model reference is marked not to
 * be serialized, so a deserialized instance keeps only its key until a model is assigned again.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

namespace BiExcelBase.controls.SAPTableDesign.DesignPane
{
    /// <summary>
    /// Implementation of the ICoSelectable Interface for the Design Pane Control
    /// </summary>
    [Serializable]
    public class EaDesignPaneView : ICoPasteable, ICoSelectable
    {
        /// <summary>
        /// see property Key
        /// </summary>
        private string mKey = "";

        /// <summary>
        /// Implementation for serialization
        /// </summary>
        public EaDesignPaneView()
        {
        }

        /// <summary>
        /// see ICoSelectable.Key
        /// </summary>
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        /// <summary>
        /// see ICoSelectable.ModelObject
        /// </summary>
        public ICoModel ModelObject
        {
            get { return mModelObject; }
            set { mModelObject = value; }
        }

        /// <summary>
        /// see property ModelObject
        /// </summary>
        [NonSerialized] private ICoModel mModelObject;

        /// <summary>
        /// see ICoSelectable.CommandAllowed(...)
        /// </summary>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // The answer starts at the enum's default value. With no model object attached, the
            // method returns true only if that default equals CoeCommandAllowed.Yes.
            CoeCommandAllowed commandIsAllowed = default(CoeCommandAllowed);

            if (null != mModelObject)
            {
                // The model writes its verdict through the ref parameter; only Yes counts as
                // allowed.
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref commandIsAllowed);
            }

            return commandIsAllowed == CoeCommandAllowed.Yes;
        }

        /// <summary>
        /// Turns each paste position the model allows into a screen location: After maps to Right,
        /// Before to Left and OnElement to Center. When two positions give the same location, only
        /// the first one is kept. A model that is not ICoModelPasteable yields an empty
        /// CoPasteLocations.
        /// </summary>
        public CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo)
        {
            CoPasteLocations pasteLocations = new CoPasteLocations();
            ICoModelPasteable modelTemp = mModelObject as ICoModelPasteable;
            if (null != modelTemp)
            {
                foreach (CoePastePosition posTemp in modelTemp.PasteAllowed(iPasteInfo).AllowedPositions)
                {
                    CoPasteLocation locationTemp = new CoPasteLocation();
                    locationTemp.Position = posTemp;
                    switch (posTemp)
                    {
                        case CoePastePosition.After:
                            locationTemp.Location = CoePasteLocation.Right;
                            break;
                        case CoePastePosition.Before:
                            locationTemp.Location = CoePasteLocation.Left;
                            break;
                        case CoePastePosition.OnElement:
                            locationTemp.Location = CoePasteLocation.Center;
                            break;
                    }

                    if (!pasteLocations.Dictionary.ContainsKey(locationTemp.Location))
                    {
                        pasteLocations.Dictionary.Add(locationTemp.Location, locationTemp);
                    }
                }
            }
            return pasteLocations;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same model object instance and key string.
        /// </summary>
        public ICoSelectable Clone()
        {
            return new EaDesignPaneView {
                mKey = this.mKey,
                mModelObject = this.mModelObject,
            };
        }
    }
}
