/*
 * Answers query-setup requests by delegating each one to an IConnQuerySetup, adding the dimension
 * or measure factory given at construction where the connection call needs it. All three
 * collaborators are fixed in the constructor and shared by every method; nothing is cached, so
 * each call asks the query setup anew. Most methods return the query setup's result unchanged.
 * newMeasureSetup instead wraps its result in a PipeMeasureSetupResponse, and newDrillPaths maps
 * onto the query setup's newHierarchies. newDrillPaths and one newVariables overload take a
 * dimension list from the caller rather than building one.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{
   using System.Runtime.CompilerServices;

   using IKVM.Attributes;

   using java;
   using java.lang;
   using java.util;

   using dramevel.ip.bi.bics.poly.api.capabilities.query;
   using dramevel.ip.bi.bics.poly.api.factory;
   using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
   using dramevel.ip.bi.bics.poly.api.query;
   using dramevel.ip.bi.bics.poly.api.response.querySetup;
   using dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath;
   using dramevel.ip.bi.bics.poly.conn.api.factory;
   using dramevel.ip.bi.bics.poly.conn.api.querySetup;

   [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQuerySetupResponse" })]
   [Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQuerySetupResponse<TMeasureT;TDimensionT;>;")]
   public class PipeQuerySetupResponse : Object, IPolyQuerySetupResponse
   {
      // No argument is checked here. A null querySetup surfaces as soon as any method runs, and a
      // null measureFactory only in newMeasureSetup, which dereferences it; dimensionFactory is
      // only passed on.
      [LineNumberTable(new byte[] { 159, 174, 104, 103, 103, 103 })]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/conn/api/querySetup/IConnQuerySetup;)V")]
      public PipeQuerySetupResponse(IConnDimensionFactory dimensionFactory, IConnMeasureFactory measureFactory, IConnQuerySetup querySetup)
      {
         this.dimensionFactory = dimensionFactory;
         this.measureFactory = measureFactory;
         this.querySetup = querySetup;
            
      }
      
      [LineNumberTable(40)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;)Ljava/util/List<+TDimensionT;>;")]
      public virtual List newDimensions(IPolyQueryId queryId)
      {
         // The stored dimension factory builds the dimension objects; the query id is passed
         // through untouched.
         return querySetup.newDimensions(queryId, dimensionFactory);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("<DrillPathT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/drillPath/IPolyDrillPath;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyDrillPathFactory<TDimensionT;TDrillPathT;>;Ljava/util/List<+TDimensionT;>;)Ljava/util/List<+TDrillPathT;>;")]
      [LineNumberTable(45)]
      public virtual List newDrillPaths(IPolyQueryId queryId, IPolyDrillPathFactory drillPathFactory, List dimensions)
      {
         // Drill paths come from the query setup's newHierarchies, using the caller's factory and
         // dimension list; this class's own dimension factory plays no part here.
         return querySetup.newHierarchies(queryId, drillPathFactory,
                                                                                                             dimensions);
      }
      
      [LineNumberTable(50)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)TMetaDataT;")]
      public virtual IPolyQueryMetaData newMetaData(IPolyMetaDataFactory metaDataFactory)
      {
         // Needs no query id and no stored factory; only the caller's metadata factory reaches the
         // query setup.
         return querySetup.newMetaData(metaDataFactory);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(55)]
      [Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasureSetupResponse<TMeasureT;>;")]
      public virtual IPolyMeasureSetupResponse newMeasureSetup(IPolyQueryId queryId)
      {
         // Two steps: first the query setup builds a measure setup using the measure factory's
         // ancillary factory, then PipeMeasureSetupResponse wraps that result together with the
         // whole measure factory. getAncillaryFactory therefore runs before the wrapper is
         // constructed.
         return new PipeMeasureSetupResponse(measureFactory,
                                                                                                             querySetup.newMeasureSetup(
                                                                                                                                    queryId,
                                                                                                                                    measureFactory
            .getAncillaryFactory()));
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(60)]
      public virtual IPolyCapabilitiesFromQuery getQueryCapabilities()
      {
         // Takes no query id, unlike most methods here; the capabilities come from the query
         // setup's newQueryCapabilities.
         return querySetup.newQueryCapabilities();
      }
      
      [Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;)Ljava/util/List<+TT;>;")]
      [LineNumberTable(65)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory)
      {
         // Unlike the overload below, no dimension list is passed; the query setup receives the
         // caller's variable factory and the stored dimension factory.
         return querySetup.newVariables(queryId, variableFactory, dimensionFactory);
      }
      
      [Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TT;>;")]
      [LineNumberTable(70)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory, List dimensions)
      {
         // Same as the overload above, but a caller-supplied dimension list is forwarded as a
         // fourth argument.
         return querySetup.newVariables(queryId, variableFactory, dimensionFactory, dimensions);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
      [LineNumberTable(75)]
      public virtual List newSelectionComponents(IPolyQueryId queryId, IPolySelectionComponentFactory selectionComponentFactory)
      {
         // Selection components are tied to a query id here, while newSelectionSpaceComponents
         // below takes only the factory.
         return querySetup.newSelectionComponents(queryId, selectionComponentFactory);
      }
      
      [Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
      [LineNumberTable(80)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual List newSelectionSpaceComponents(IPolySelectionComponentFactory selectionComponentFactory)
      {
         return querySetup.newSelectionSpaceComponents(selectionComponentFactory);
      }
      
      // Shared by newDimensions and both newVariables overloads.
      [Modifiers(Modifiers.Private | Modifiers.Final)]
      [Signature("Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;")]
      private readonly IConnDimensionFactory dimensionFactory;
      
      // Used only in newMeasureSetup, both as a whole and through its ancillary factory.
      [Signature("Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;")]
      [Modifiers(Modifiers.Private | Modifiers.Final)]
      private readonly IConnMeasureFactory measureFactory;
      
      // Target of every delegated call in this class.
      [Modifiers(Modifiers.Private | Modifiers.Final)]
      private readonly IConnQuerySetup querySetup;
   }
}
