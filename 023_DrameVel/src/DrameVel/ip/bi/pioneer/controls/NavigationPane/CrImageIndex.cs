using dramevel.ip.bi.pioneer.common.Images;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Positions of the navigation pane's node images in the shared 16x16 image list.
    /// </summary>
    public enum CrImageIndex
    {
        Data_Source_Small = CoSharedImageList.ImageIdsEnum.Ribbon_Open_data_source,
        Query = CoSharedImageList.ImageIdsEnum.DataSource_Query,
        Query_View = CoSharedImageList.ImageIdsEnum.DataSource_Queryview,
        InfoCube = CoSharedImageList.ImageIdsEnum.DataSource_Cube,
        Attribute_View = CoSharedImageList.ImageIdsEnum.DataSource_Attribute_view,
        Dimension = CoSharedImageList.ImageIdsEnum.DataSource_Dimensions
    }
}
