// Stand-in for the RFC client's element metadata: fields of structures and parameters of functions.
namespace SAP.Middleware.Connector
{
    public abstract class RfcElementMetadata
    {
        private readonly object _valueMetadata;

        protected RfcElementMetadata(string name, RfcDataType dataType, int nucLength, int ucLength, object valueMetadata = null)
        {
            Name = name;
            DataType = dataType;
            NucLength = nucLength;
            UcLength = ucLength;
            _valueMetadata = valueMetadata;
        }

        public string Name { get; }

        public RfcDataType DataType { get; }

        public int NucLength { get; }

        public int UcLength { get; }

        public string Documentation { get; set; }

        public RfcStructureMetadata ValueMetadataAsStructureMetadata => _valueMetadata as RfcStructureMetadata;

        public RfcTableMetadata ValueMetadataAsTableMetadata => _valueMetadata as RfcTableMetadata;

        public RfcAbapObjectMetadata ValueMetadataAsAbapObjectMetadata => _valueMetadata as RfcAbapObjectMetadata;

        /// <summary>The empty value an element of this type starts with.</summary>
        internal object CreateValue()
        {
            switch (DataType)
            {
                case RfcDataType.STRUCTURE: return ValueMetadataAsStructureMetadata.CreateStructure();
                case RfcDataType.TABLE: return ValueMetadataAsTableMetadata.CreateTable();
                // Scalar elements start as null in this stub, while SAP's connector gives each
                // type its initial value, such as an empty string for CHAR or 0 for INT.
                default: return null;
            }
        }
    }

    public class RfcFieldMetadata : RfcElementMetadata
    {
        /// <summary>
        /// The offsets are ignored in this stub, while SAP's connector keeps them as the field's
        /// position in the structure.
        /// </summary>
        public RfcFieldMetadata(string name, RfcDataType dataType, int nucLength, int nucOffset, int ucLength, int ucOffset)
            : base(name, dataType, nucLength, ucLength)
        {
        }

        public RfcFieldMetadata(string name, RfcStructureMetadata structureMetadata, int nucOffset, int ucOffset)
            : base(name, RfcDataType.STRUCTURE, structureMetadata.NucLength, structureMetadata.UcLength, structureMetadata)
        {
        }

        public RfcFieldMetadata(string name, RfcTableMetadata tableMetadata, int nucOffset, int ucOffset)
            : base(name, RfcDataType.TABLE, 8, 8, tableMetadata)
        {
        }

        public RfcFieldMetadata(string name, RfcAbapObjectMetadata abapObjectMetadata, int nucOffset, int ucOffset)
            : base(name, RfcDataType.ABAPOBJECT, 8, 8, abapObjectMetadata)
        {
        }
    }

    public class RfcParameterMetadata : RfcElementMetadata
    {
        public RfcParameterMetadata(string name, RfcDataType dataType, RfcDirection direction, int nucLength, int ucLength, object valueMetadata = null)
            : base(name, dataType, nucLength, ucLength, valueMetadata)
        {
            Direction = direction;
        }

        public RfcDirection Direction { get; }
    }
}
