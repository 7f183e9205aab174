namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube
{
    /// <summary>
    /// The design time view of a cube.
    /// </summary>
    public interface IDtCube
    {
    }
}
