/*
 * Wraps a table design operation together with the reference key of the query view it belongs to.
 * Only the key is kept, not the query view object. GetQueryView resolves the key through the
 * session's active application on every call.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign.models
{
    public class CrTdOperation : CrBicsBase
    {
        private ITableDesignOperation _TableDesignOperation;
        public ITableDesignOperation TableDesignOperation
        {
            get { return _TableDesignOperation; }
        }
        private string _QueryViewRefKey;
        public string QueryViewRefKey
        {
            get { return _QueryViewRefKey; }
        }

        public CrTdOperation(ITableDesignOperation iTableDesignOperation, CrQueryView iCrQueryView)
        {
            _TableDesignOperation = iTableDesignOperation;
            _QueryViewRefKey = iCrQueryView.RefKey;
        }

        /// <summary>
        /// Sealed so that subclasses cannot change it; the behavior is that of CrBicsBase.
        /// </summary>
        public override sealed void BicsToProperties()
        {
            base.BicsToProperties();
        }

        public override sealed object BicsObject
        {
            get
            {
                return base.BicsObject;

            }
            set
            {
                base.BicsObject = value;
            }
        }


        public CrQueryView GetQueryView()
        {
            // Returns whatever the active application maps the key to at call time, so the result
            // follows any change of the active application.
            return CrSession.Instance.ActiveApplication.GetQueryView(_QueryViewRefKey);
        }

    }
}
