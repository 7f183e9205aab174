namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    /// <summary>
    /// The context of a point, as opposed to a line.
    /// </summary>
    public interface ITableDesignContextPoint : ITableDesignContext {

        /**
         * @return boolean telling, whether this point has a neutral x or y coordinate as description, see TdPointCoordinates.NULL
         */
        bool isAxisIndepentDataCell();

    }
}
