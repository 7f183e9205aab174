/*
 * Checks that giving a dependent characteristic to a second master removes it from the first. The
 * old master then stops counting as a master, and clearing the old master's dependents leaves the
 * dependent's new master link alone.
 */
using dramevel.ip.bi.pioneer.core.models;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The links between a master characteristic and its dependents in the dimension
    /// synchronization.
    /// </summary>
    public class DimensionSyncTests
    {
        [Fact]
        public void ADependentGivenToANewMasterLeavesItsOldMaster()
        {
            var oldMaster = new CrDimensionSyncCharacteristic("Region", null, null);
            var newMaster = new CrDimensionSyncCharacteristic("Country", null, null);
            var dependent = new CrDimensionSyncCharacteristic("Region", null, null);

            // The dependent has the same name as the old master and is first added there, then to
            // the new master.
            oldMaster.AddDependent(dependent);
            newMaster.AddDependent(dependent);

            Assert.False(oldMaster.IsMaster);
            Assert.Same(newMaster, dependent.Master);
            oldMaster.ClearDependents();
            Assert.Same(newMaster, dependent.Master);
        }
    }
}
