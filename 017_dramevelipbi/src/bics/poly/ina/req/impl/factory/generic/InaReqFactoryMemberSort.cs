/*
 * Builds the JSON array of member sort entries for a request from a list of sorting definitions,
 * using a class with a single instance that follows the enum pattern. newJson picks a sort type
 * for each sorting from its presentation, direction and dimension, and writes only entries with
 * both a type and a dimension. values and valueOf provide the usual enum lookups.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	using IInaReqTemplateArray = dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray;
	using IInaSortingMember = dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSortingMember;
	using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
    using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
    using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
    using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

	public sealed class InaReqFactoryMemberSort : java.lang.Enum, IInaReqTemplateArray
    {
		internal static InaReqFactoryMemberSort instance = new InaReqFactoryMemberSort("INSTANCE", 0);

        [System.Serializable]
        public enum __Enum
        {
            INSTANCE = 0
        }

        /// <summary>
        /// Static initializers run in textual order, so instance is already set when the INSTANCE
        /// getter is read here.
        /// </summary>
        private static InaReqFactoryMemberSort[] allValues = new InaReqFactoryMemberSort[]{INSTANCE};

        private InaReqFactoryMemberSort(string a, int b) : base(a,b)
        {
        }

        public static InaReqFactoryMemberSort INSTANCE
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Type is MemberKey for a key presentation and MemberText for a text presentation. It is
        /// Filter when there is no presentation and no direction but a dimension id is present.
        /// Otherwise it stays empty and the entry is skipped, as is any typed entry whose dimension
        /// id is null or empty. For example, a presentation that is neither key nor text yields no
        /// entry. Entries keep the list's order, and Direction is written as its JSON name or null.
        /// </summary>
        public IJsonArray newJson(java.util.List memberSortings)
        {
            IJsonArray json = InaReqJsonServiceFactory.newJsonArray();

            for (java.util.Iterator i = memberSortings.iterator(); i.hasNext();)
            {
                IInaSortingMember sorting = (IInaSortingMember)i.next();
                string type = "";
                IPolyPresentation presentation = sorting.getPresentation();
                if (presentation != null)
                {
                    if (presentation.getPresentationType().isKey())
                    {
                        type = "MemberKey";
                    }
                    else if (presentation.getPresentationType().isText())
                    {
                        type = "MemberText";
                    }
                }
                else if (sorting.getDirection() == null && sorting.getDimensionId() != null)
                {
                    type = "Filter";
                }

                IJsonObject elementJson = InaReqJsonServiceFactory.newJsonObject();
                bool hasDimension = sorting.getDimensionId() != null && sorting.getDimensionId().Length != 0;
                if (type.Length != 0)
                {
                    if (!hasDimension)
                    {
                        continue;
                    }
                    elementJson.put("SortType", type);
                    elementJson.put("Direction", sorting.getDirection() != null ? sorting.getDirection().getJsonName() : null);
                    elementJson.put("Dimension", sorting.getDimensionId());
                    json.put(elementJson);
                }
            }
            return json;
        }
        
        public static InaReqFactoryMemberSort[] values()
        {
            // Returns a copy so callers cannot change the shared array.
            InaReqFactoryMemberSort[] copy = new InaReqFactoryMemberSort[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
            return copy;
        }

        public static InaReqFactoryMemberSort valueOf(string s)
        {
            return (InaReqFactoryMemberSort) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (InaReqFactoryMemberSort).TypeHandle), s);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object newJson(object o)
        {
            return newJson((java.util.List)o);
        }
	}
}
