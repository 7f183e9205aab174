/*
 * Holds the component selected for each characteristic in a work-status context, plus an
 * include-children flag, for the WorkStatusManager it was created with. setSelection checks each
 * new selection against that manager before storing it in the map keyed by characteristic.
 * getSelection reads it back, yielding null when nothing is stored.
 */
using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus
{
  public sealed class WorkStatusContext : IWorkStatusContext
  {
    private readonly Map selection = new HashMap();

    private readonly WorkStatusManager manager;

    internal WorkStatusContext(WorkStatusManager manager)
    {
      this.manager = manager;
    }

    private bool includeChildren = false;

    public bool isIncludeChildren()
    {
      return includeChildren;
    }

    public void setIncludeChildren(bool includeChildren)
    {
      this.includeChildren = includeChildren;
    }

    public IComponent getSelection(ICharacteristic characteristic)
    {
      return (IComponent) selection.get(characteristic);
    }

    public bool setSelection(ICharacteristic characteristic, IComponent selection)
    {

      // A null selection clears any entry for the characteristic and always counts as success.
      if (ReferenceEquals(selection, null))
      {
        this.selection.remove(characteristic);
        return true;
      }
      // The component must refer to this exact characteristic object, and only the driver or a
      // lock characteristic may be selected; anything else throws.
      if (!object.ReferenceEquals(selection.getInfoObject(), characteristic))
      {
        throw new UnsupportedOperationException();
      }
      if (!object.ReferenceEquals(manager.getDriverCharacteristic(), characteristic) && !manager.getLockCharacteristics().contains(characteristic))
      {
        throw new UnsupportedOperationException();
      }
      SelectionCapabilities capabilities = manager.getSelectionCapabilities(characteristic);
      // A failed validation returns false and keeps any earlier selection.
      if (!selection.validate(capabilities, true, false))
      {
        return false;
      }
      this.selection.put(characteristic, selection);
      return true;
    }
  }
}
