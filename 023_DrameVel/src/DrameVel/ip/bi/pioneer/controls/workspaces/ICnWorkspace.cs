/*
 * Separates applying an ICrWorkspace through a method from exposing one as a read-write property.
 */
using dramevel.ip.bi.pioneer.core.models.workspaces;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    public interface ICnWorkspaceApplicable
    {
        void ApplyWorkspace(ICrWorkspace iWorkspace);
    }

    public interface ICnWorkspaceOwner
    {
        ICrWorkspace Workspace { get; set; }
    }
}
