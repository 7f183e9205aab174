/*
 * A query setup JSON response is turned into a list of dimensions. The "Dimensions" array under
 * "Cube" is read, and each entry is wrapped in an InaDimensionFactory. The subclass's
 * exitCondition then decides whether to skip the entry, and every kept entry builds its dimension
 * through the connection factory passed by the caller. The response is held in con and read back
 * through the querySetupResponse property.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using IKVM.Attributes;

 namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension
{
public abstract class AbstractInaDimensionListFactory : java.lang.Object
{
    /// <summary>
    /// Backing field for querySetupResponse; both names refer to the same response object.
    /// </summary>
    internal IJsonObject con;

    [LineNumberTable(new byte[] {159, 160, 104, 103})]
    public AbstractInaDimensionListFactory(IJsonObject querySetupResponse)
    {
        con = querySetupResponse;
    }

    [LineNumberTable(new byte[]
                     {
                         159, 165, 123, 108, 103, 109, 104, 109, 133, 239,
                         58, 237, 72
                     })]
    [Signature(
                                             "<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;)Ljava/util/List<+TDimensionT;>;")]
    public virtual List newDimensions(IConnDimensionFactory dimensionFactory)
    {
        IJsonArray jsonModelDimensions = this.querySetupResponse.getJSONObject("Cube").getJSONArray("Dimensions");

        // The capacity equals the entry count, but the returned list is shorter when entries are
        // skipped.
        ArrayList dims = new ArrayList(jsonModelDimensions.length());

        for (int i = 0; i < jsonModelDimensions.length(); i++)
        {
            IJsonObject jsonModelDimension = (IJsonObject) jsonModelDimensions.get(i);

            InaDimensionFactory dimFactory = new InaDimensionFactory(jsonModelDimension);

            // True means the entry is dropped. With three entries and the second skipped, the list
            // holds the first and third dimensions in JSON order.
            if (this.exitCondition(dimFactory))
            {
                continue;
            }

            dims.add(dimFactory.newDimension(dimensionFactory));
        }
        return dims;
    }

    /// <summary>
    /// Subclasses choose which dimensions to leave out; it is called once per JSON entry, before
    /// any dimension is built.
    /// </summary>
    protected internal abstract bool exitCondition(InaDimensionFactory idf);

    protected internal IJsonObject querySetupResponse
    {
        [HideFromJava] get
        {
            return con;
        }
        internal set
        {
            con = value;
        }
    }
}
}
