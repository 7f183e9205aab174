/*
 * Individual authorization kinds, numbered 0 to 10 by declaration order, so inserting or
 * reordering members changes their numeric values.
 */
namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
    public enum AuthorizationType
    {
        Read,
        CommentView,
        Copy,
        Assign,
        Update,
        CommentAdd,
        CreateDoc,
        CreateFolder,
        CommentDelete,
        Delete,
        Maintain 
    }
}
