/*
 * One node in a tree of message contexts: each node knows its parent, keeps its children in start
 * order and owns a list of messages. Messaging creates the nodes, links them and sets the closed
 * flag when a context ends, and GetLevel walks the parent chain to find a node's depth.
 */
using System;
using System.Collections.Generic;

using DrameVel.Cof.Framework.Utils.Collections;

using DrameVel.Cof.Interfaces.Messaging;

namespace DrameVel.Cof.Core.Messaging
{
    class MessageContext : IMessageContext
    {
        //// public interface -----------------------------------------------------

        public string Text
        {
            get
            {
                return this.mText;
            }
            set
            {
                this.mText = value;
            }
        }

        //// internal interface ---------------------------------------------------

        internal bool IsClosed
        {
            get
            {
                return this.mIsClosed;
            }
            set
            {
                this.mIsClosed = value;
            }
        }
        public bool IsDefaultContext
        {
            get
            {
                return this.mIsDefaultContext;
            }
            set
            {
                this.mIsDefaultContext = value;
            }
        }
        /// <summary>
        /// Internal, so contexts are created by code in this assembly such as
        /// Messaging.StartMessageContext; the parent starts null and the child and message
        /// collections start empty.
        /// </summary>
        internal MessageContext(String iText) 
        {
            this.mText = iText;
        }
        internal List<IMessage> Messages
        {
            get
            {
                return this.mMessages;
            }
            set
            {
                this.mMessages = value;
            }
        }
        internal MessageContext ParentContext
        {
            get
            {
                return this.mParentContext;
            }
            set
            {
                this.mParentContext = value;
            }
        }
        /// <summary>
        /// Children are kept in the order they were started.
        /// </summary>
        internal OrderedDictionary<MessageContext, MessageContext> ChildContextDictionary
        {
            get
            {
                return this.mChildContextDictionary;
            }
            set
            {
                this.mChildContextDictionary = value;
            }
        }
        /// <summary>
        /// Recursively counts ancestors: a top-level context is 0, its child 1 and a grandchild 2.
        /// </summary>
        public int GetLevel()
        {
            int lLevel = 0;
            if (ParentContext != null)
            {
                lLevel = ParentContext.GetLevel() + 1;
            }
            return lLevel;
        }

        public IMessageContext Parent 
        {
            get
            {
                return ParentContext;
            }
        }

        //// private fields -------------------------------------------------------

        private String mText;

        private MessageContext mParentContext;
        /// <summary>
        /// Each child is stored as both key and value, so the dictionary acts as an ordered set;
        /// the class does not override Equals, so keys match by reference.
        /// </summary>
        private OrderedDictionary<MessageContext, MessageContext> mChildContextDictionary = new OrderedDictionary<MessageContext, MessageContext>();

        private List<IMessage> mMessages = new List<IMessage>();

        private bool mIsClosed = false;
        /// <summary>
        /// Marks a context that the next StartMessageContext closes and replaces with a new
        /// top-level context instead of nesting under it.
        /// </summary>
        private bool mIsDefaultContext = false;
    }
}
