/*
 * Serves as the base for formula variables bound to one fixed point address, holding that address
 * and an optional location comment. Subclasses supply the variable type and how the result point
 * is found. getResult turns that point into a single-point variable result. serializeAddress
 * writes the type, address and comment to XML, and internalDeserialize reads them back and hands
 * them to a Factory that builds the concrete subclass.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using Java=java.util;
    using dramevel.ip.bi.@base.service.xml;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using TdDomAttributes=dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;


    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.ITdFormulaVariable", "dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.ITdLocationCommentSupport" })]
public abstract class AbstractTdStaticVariable : java.lang.Object, ITdFormulaVariable, ITdLocationCommentSupport{
    // Backing field for the staticPointAddress property, which reads it and lets code in the same
    // assembly replace it.
    internal TdStaticPointAddress pointAddress;

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private TdLocationComment locationComment;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal  AbstractTdStaticVariable(TdStaticPointAddress staticPointAddress,TdLocationComment locationComment)
    {
        pointAddress=staticPointAddress;
        this.locationComment=locationComment;
    }

    protected internal TdStaticPointAddress staticPointAddress
    {
         [HideFromJava]
        get
        {
            return pointAddress;
        }
        internal set { pointAddress = value; }
    }
    // Wraps the text in a new TdLocationComment, so variables built this way always have a comment
    // object.
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal  AbstractTdStaticVariable(TdStaticPointAddress staticPointAddress,string locationCommentText):this(staticPointAddress,new TdLocationComment(locationCommentText))
{
}


    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual ITdVariableResult getResult(TdMxGridMatrixEngine engine,TdAxis inputAxis,TdPoint inputPoint)
    {
        // A missing point, or one equal to the input point, yields null, so a variable never
        // resolves to the cell it is evaluated for.
        TdPoint p=getResultPoint(engine,inputAxis,inputPoint);
        if(p==null||inputPoint.equals(p))
        {
            return null;
        }
        // The result holds exactly the one resolved point, together with this variable and the
        // engine's table design manager.
        return new TdVariableResult(java.util.Collections.singletonList(p),this,engine.getMatrixInformation().getTableDesignManager());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void serializeAddress(IDomWriter domWriter)
    {
        AbstractTdStaticVariable self=this;
        // The type attribute goes on the current node. The address is written inside a child
        // ADDRESS node that nodeCompleted closes, and the comment, if any, follows after it.
        domWriter.addNodeAttribute(TdDomAttributes.type.ToString(),getVariableType().ToString());

        domWriter.addNode("ADDRESS");
        self.staticPointAddress.serializeAddress(domWriter);
        domWriter.nodeCompleted();
        if(locationComment!=null) {
            locationComment.serialize(domWriter);
        }
    }

    [HideFromReflection]
    public abstract TdVariableType getVariableType();


    [MethodImpl(MethodImplOptions.NoInlining),Signature("<T:Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/AbstractTdStaticVariable;>(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/AbstractTdStaticVariable$Factory<TT;>;Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)TT;")]
    protected internal static AbstractTdStaticVariable internalDeserialize(AbstractTdStaticVariable.Factory factory,IDomReader domReader,Java.Map addLineOperationsMap)
    {
        TdStaticPointAddress address=null;
        TdLocationComment locationComment=null;
        // Children with names other than ADDRESS or LOCATION_COMMENT are skipped. If a name
        // appears twice, the later child wins.
        if(domReader.hasChildren())
        {
            domReader.firstChild();
            do
            {
                string name=domReader.getName();
                if(java.lang.String.instancehelper_equals(name,"ADDRESS"))
                {
                    ITdPointAddress pa=TdAddressDeserializer.getPointAddress(domReader,addLineOperationsMap);
                    // A point address that is not static is dropped, so address stays null unless
                    // another ADDRESS child supplies one.
                    if(pa is TdStaticPointAddress)
                    {
                     address=(TdStaticPointAddress)pa;
                    }
                }
                else if(java.lang.String.instancehelper_equals(name,"LOCATION_COMMENT"))
                {
                    locationComment=TdLocationComment.deserialize(domReader);
                }

            }while(domReader.next());
            domReader.childrenCompleted();
        }
        // Without a static address nothing is built and null is returned, even when a location
        // comment was read.
        if(address!=null)
        {
            return factory.build(address,locationComment);
        }
        return null;
    }

    /**
     * Factory
     */
    [SourceFile("AbstractTdStaticVariable.java")]
    [Signature("<T:Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/AbstractTdStaticVariable;>Ljava/lang/Object;")]
    [InnerClass((string)null,Modifiers.Protected | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract)]
    public interface Factory{
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/TdStaticPointAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdLocationComment;)TT;")]
        AbstractTdStaticVariable build(TdStaticPointAddress tspa,TdLocationComment tlc);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual TdPoint getIntersectionPoint(TdMxGridMatrixEngine engine)
    {
        AbstractTdStaticVariable self=this;
        // Only the first location the address resolves to in the engine is used. The method
        // returns null when the address resolves to none.
        Java.List pts=self.staticPointAddress.getPointLocations(engine);
        if(pts.isEmpty())
            return null;

        return (TdPoint)(object)pts.get(0);
    }

    protected internal abstract TdPoint getResultPoint(TdMxGridMatrixEngine engine,TdAxis ta,TdPoint tp);


    public virtual ITdAddress getAddress()
    {
        AbstractTdStaticVariable self=this;
        return self.staticPointAddress;
    }

    [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(103)]
    public virtual string getLocationCommenText()
    {
        // Returns null when the variable was created without a comment object.
        return locationComment==null?null:locationComment.getText();
    }
}
}
