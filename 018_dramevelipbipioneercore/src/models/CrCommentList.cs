/*
 * A comment list whose Remove records each removed ICrCommentBoe in DeletedComments, a set created
 * on first use; RemoveDirect removes without recording.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrCommentList : List<ICrComment>
    {
        public ISet<ICrCommentBoe> DeletedComments { get; set; }

        public new bool Remove(ICrComment comment)
        {
            // This runs before the removal, so DeletedComments is non-null after any Remove call,
            // even one that removes nothing.
            this.InitializeDeletedComments();

            bool success = base.Remove(comment);

            if (success && comment is ICrCommentBoe)
            {
                this.DeletedComments.Add(comment as ICrCommentBoe);
            }

            return success;
        }

        public bool RemoveDirect(ICrComment comment)
        {
            return base.Remove(comment);
        }

        private void InitializeDeletedComments()
        {
            if (this.DeletedComments == null)
            {
                this.DeletedComments = new HashSet<ICrCommentBoe>();
            }
        }
    }
}
