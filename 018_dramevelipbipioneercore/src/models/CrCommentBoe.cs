/*
 * Builds comments from JSON records and compares them by the cells they point to. Create first
 * reads app_context, whose first character serves as separator: it throws when fewer than two
 * parts follow, returns null unless the first part is DATACELL, and uses the second part as the
 * query ID to look up the data provider. It then copies the JSON fields and pairs the
 * characteristic names after those two parts with the members in app_datapath by position.
 * Characteristics on the rows, columns and free axes that stay unpaired get !SPECIFIED, so the
 * selection covers every axis characteristic.
 */
using System;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrCommentBoe : CrCommentLocal, ICrCommentBoe
    {
        public String CreatorUserCUID;
        public String CreatorUserName;

        public String LastModifiedUserCUID;
        public String LastModifiedUserName;

        public String LogicalReportID;
        public String ContextCommon;

        public String AppName;
        public String AppContext;
        public String AppDatapath;
        
        public String Status;
        public String StatusUserCUID;

        public String MiscInfo;

        public bool Hidden;
        public const string DATA_CELL = "DATACELL";

        public CrCommentBoe(ICrDataProvider iDataProvider) : base(iDataProvider)
        {
        }

        public bool Modified { get; set; }

        public String ID { get; set; }

        public String DocumentID { get; set; }

        /// <summary>
        /// Hides the base Text so that changes can be tracked: Modified becomes true only when
        /// existing non-empty text is replaced by a different value, so setting text onto null or
        /// empty text never flags the comment.
        /// </summary>
        public new String Text
        {
            get { return base.Text; }
            set
            {
                if (!String.IsNullOrEmpty(base.Text) && !base.Text.Equals(value))
                {
                    Modified = true;
                }

                base.Text = value;
            }
        }

        public static CrCommentBoe Create(JObject jsonComment, CrDataProviderManager dataProviderManager)
        {
            CrCommentBoe boeComment = CreateComment(jsonComment, dataProviderManager);
            if (boeComment == null)
            {
                return null;
            }

            boeComment.AppDatapath = (String) jsonComment.GetValue("app_datapath");
            boeComment.AppContext = (String) jsonComment.GetValue("app_context");
            boeComment.AppName = (String) jsonComment.GetValue("app_name");

            boeComment.ID = (String) jsonComment.GetValue("comment_id");
            boeComment.DocumentID = (String) jsonComment.GetValue("source_cuid");

            boeComment.Text = (String) jsonComment.GetValue("comment_text");
            boeComment.Hidden = (bool) jsonComment.GetValue("hidden");

            // ParseSelection must come after the field copies, because it reads AppDatapath and
            // AppContext from the new comment rather than from the JSON.
            ParseSelection(boeComment);

            return boeComment;
        }

        private static CrCommentBoe CreateComment(JObject jsonComment, CrDataProviderManager dataProviderManager)
        {
            var appContext = (String)jsonComment.GetValue("app_context");
            // Indexing the first character throws on an empty string, and a null app_context fails
            // here as well.
            var separator = appContext[0];
            // Example: "|DATACELL|Q1|Region" gives separator '|' and the parts DATACELL, Q1,
            // Region; the comparison with DATA_CELL below is case-sensitive.
            var splittedAppContext = appContext.Substring(1).Split(separator);
            if (splittedAppContext.Length < 2)
            {
                throw new Exception("Invalid appcontext " + appContext);
            }

            if (!splittedAppContext[0].Equals(DATA_CELL))
            {
                return null;
            }

            var queryId = splittedAppContext[1];
            var dataProvider = dataProviderManager.GetDataProvider(queryId);

            return new CrCommentBoe(dataProvider);
        }

        private static void ParseSelection(CrCommentBoe boeComment)
        {
            var appDatapath = boeComment.AppDatapath;
            var appContext = boeComment.AppContext;
            var separator = appContext[0];

            // Unlike app_context, the datapath is split whole, without dropping its first
            // character. Example: context "|DATACELL|Q1|Region|Product" and datapath "EU|P7" give
            // Region=EU and Product=P7. The datapath needs at least as many parts as there are
            // characteristics, or the indexing below throws.
            var selectionMembers = appDatapath.Split(separator);
            var appContextArr = appContext.Substring(1).Split(separator);
            //the first two elements are datacell and queryid, so we remove them from the appcontext to match to selectionMembers
            var onlyCharacteristics = new ArraySegment<String>(appContextArr, 2, appContextArr.Length - 2).ToArray();

            for (int i = 0; i < onlyCharacteristics.Length; i++)
            {
                // The indexer overwrites rather than adds, so a characteristic named twice keeps
                // its last member.
                boeComment.Selection[onlyCharacteristics[i]] = selectionMembers[i];
            }

            AddUnspecifiedSelections(boeComment);
        }

        private static void AddUnspecifiedSelections(CrCommentBoe boeComment)
        {
            // All three axes come from the comment's data provider, so the provider found by query
            // ID has to be non-null here.
            IQvAxis rowsAxis = boeComment.DataProvider.CrQueryView.QueryView.getRowsAxis();
            IQvAxis columnsAxis = boeComment.DataProvider.CrQueryView.QueryView.getColumnsAxis();
            IQvAxis freeAxis = boeComment.DataProvider.CrQueryView.QueryView.getFreeAxis();
            AddUnspecifiedSelections(boeComment, rowsAxis);
            AddUnspecifiedSelections(boeComment, columnsAxis);
            AddUnspecifiedSelections(boeComment, freeAxis);
        }

        private static void AddUnspecifiedSelections(CrCommentBoe boeComment, IQvAxis axis)
        {
            for (int i = 0, size = axis.countCharacteristics(); i < size; i++)
            {
                String charName = axis.getQvCharacteristic(i).getName();
                // Only characteristics with no value from the datapath are filled, so parsed
                // members are never overwritten.
                if (!boeComment.Selection.ContainsKey(charName))
                {
                    boeComment.Selection[charName] = "!SPECIFIED";
                }
            }
        }

        public string Source
        {
            get { return BIP_SOURCE; }
        }

        /// <summary>
        /// Equality compares selections only, so the hash is constant and equal comments always
        /// hash alike, whatever their IDs.
        /// </summary>
        public override bool Equals(object obj)
        {
            ICrCommentBoe other = obj as ICrCommentBoe;
            return other != null && HasSameSelection(other);
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
