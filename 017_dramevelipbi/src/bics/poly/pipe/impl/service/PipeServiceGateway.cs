/*
 * Provides a single enum constant, INSTANCE, as the service gateway. Its getService always returns
 * the shared PipeResponseFactoryContainer.INSTANCE, whether called through the typed method or
 * through the IPolyServiceGateway interface.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.service
{
    using dramevel.ip.bi.bics.poly.api.service;
    using dramevel.ip.bi.bics.poly.pipe.api.response;
    using dramevel.ip.bi.bics.poly.pipe.impl.conn;
    using IKVM.Attributes;

    /// <summary>
    /// Single-constant enum that acts as the singleton gateway to the pipe response factory
    /// container.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway" }), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/pipe/impl/service/PipeServiceGateway;>;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeResponseFactoryContainer;>;"), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class PipeServiceGateway : java.lang.Enum, IPolyServiceGateway
    {
        // The only constant, created by the static initializer with name "INSTANCE" and ordinal 0.
        private static readonly PipeServiceGateway instance = new PipeServiceGateway("INSTANCE", 0);

        private PipeServiceGateway(string name, int ordinal) : base(name, ordinal)
        {
        }

        public static PipeServiceGateway INSTANCE
        {
            [HideFromJava]
            get
            {
                return instance;
            }
        }

        public IPipeResponseFactoryContainer getService()
        {
            return PipeResponseFactoryContainer.INSTANCE;
        }

        // The explicit interface form returns the same container, widened to IPolyService.
        [HideFromJava]
        IPolyService IPolyServiceGateway.getService()
        {
            return getService();
        }

        // Builds a new one-element array on each call, so changing the result does not affect the
        // gateway.
        public static PipeServiceGateway[] values()
        {
            return new PipeServiceGateway[] { instance };
        }
    }
}
