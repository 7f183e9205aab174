/*
 * A serializable selectable node that holds only a string key; it offers no model object and
 * permits no command.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using System;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    [Serializable()]
    public class CnTreeNodeView : ICoSelectable
    {
        private string _key = null;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public ICoModel ModelObject
        {
            get { return null; }
            // The setter discards its value, so ModelObject stays null and Clone in effect copies
            // only Key.
            set { }
        }

        public bool CommandAllowed(CoCommandBase command, CoCommandContext commandContext)
        {
            return false;
        }

        ICoSelectable ICoSelectable.Clone()
        {
            return new CnTreeNodeView
            {
                Key = Key,
                ModelObject = ModelObject
            };
        }
    }
}
