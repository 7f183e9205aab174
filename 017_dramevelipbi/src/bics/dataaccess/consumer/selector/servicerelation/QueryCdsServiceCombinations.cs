/*
 * Holds a query name, a CDS view name and a list of service names, and can derive a single-service
 * combination for one of those names. ToString renders the three values on separate lines, and
 * create is a factory that returns the interface type.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation {
    using System;
    using java;
    using java.lang;
    using java.util;

    public class QueryCdsServiceCombinations : java.lang.Object, IQueryCdsServiceCombinations
    {

        private readonly string queryName;

        private readonly string cdsViewName;

        /// <summary>
        /// Stored as passed; both ToString and the lookup cast each element to string.
        /// </summary>
        private readonly List serviceNames;

        public QueryCdsServiceCombinations(string queryName,
                string cdsViewname, List serviceNames)
        {
            this.queryName = queryName;
            cdsViewName = cdsViewname;
            this.serviceNames = serviceNames;
            
        }

        public virtual string getQueryName()
        {
            return queryName;
        }

        public virtual string getCdsviewName()
        {
            return cdsViewName;
        }

        public virtual List getServiceNames()
        {
            return serviceNames;
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("Queryname : ");
            sb.append(queryName);
            sb.append(System2.getProperty("line.separator"));
            sb.append("CdsViewname : ");
            sb.append(cdsViewName);
            sb.append(System2.getProperty("line.separator"));
            sb.append("Servicenames : ");
            // Every name, the last included, is followed by a comma, so A and B give "A,B,".
            Iterator iterator = serviceNames.iterator();
            while (iterator.hasNext())
            {
                string serviceName = (string) iterator.next();
                sb.append(serviceName);
                sb.append(",");
            }
            sb.append(System2.getProperty("line.separator"));
            return sb.ToString();
        }

        public static IQueryCdsServiceCombinations create(string queryName, string cdsViewname, List serviceName)
        {
            return new QueryCdsServiceCombinations(queryName, cdsViewname, serviceName);
        }

        /// <summary>
        /// Returns a combination for the first name that matches ignoring case, built with the
        /// stored spelling rather than the argument; null when no name matches.
        /// </summary>
        public virtual IQueryCdsServiceCombination getQueryCdsServiceCombination(string serviceName )
        {

            Iterator iterator = serviceNames.iterator();
            while(iterator.hasNext())
            {
                string serviceNameItoration = (string) iterator.next();
                if(java.lang.String.instancehelper_equalsIgnoreCase(serviceNameItoration, serviceName))
                {
                    return QueryCdsServiceCombination.create(queryName, cdsViewName, serviceNameItoration);
                }
            }
            return null;
        }
    }
}
