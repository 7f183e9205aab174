/*
 * Ties a string key to a model object for a tree node, and delegates command permission checks to
 * that model. The key serializes; the model reference does not. Clone makes a new view with the
 * same key that refers to the same model object.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.views
{
    //===============================================================================================
      
    [Serializable]
    public class CnTreeNodeView : ICoSelectable
    {
        
         /// <summary>
         /// The only serialized state of the view.
         /// </summary>
         private string mKey;
        [NonSerialized]
        private ICoModel mModelObject;
       

        public string Key
        {
            get
            {
                return mKey;
            }
            set
            {
                mKey = value;
            }
        }

        public ICoModel ModelObject
        {
            get
            {
                return mModelObject;
            }
            set
            {
                mModelObject = value;
            }
        }


        /// <summary>
        /// Starts at 0 and lets the model update the value by ref. The result is true only when the
        /// final value equals Yes; with no model the value stays at 0.
        /// </summary>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            CoeCommandAllowed commandAllowed = 0;
            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref commandAllowed);
            }
            return commandAllowed == CoeCommandAllowed.Yes;
        }

        /// <summary>
        /// The clone shares the model reference rather than copying the model.
        /// </summary>
        public ICoSelectable Clone()
        {
            CnTreeNodeView treeNodeView = new CnTreeNodeView();
            treeNodeView.Key = Key;
            treeNodeView.ModelObject = ModelObject;
            return treeNodeView;
        }

        
    }
}
