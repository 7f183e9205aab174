/*
 * Holds string constants, each a camel-case metadata property key such as the name, identifier,
 * owner, timestamps, data source, schema or model list.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.model
{

public class MetadataConstants : java.lang.Object
{
    /// <summary>
    /// Being const, these values are copied into every compiled caller. Changing one only takes
    /// effect in code that is rebuilt.
    /// </summary>
    public const string NAME = "name";

    public const string DESCRIPTION = "description";

    public const string ID = "id";

    public const string TYPE = "type";

    public const string CREATED_TIME = "createdTime";

    public const string MODIFIED_TIME = "modifiedTime";

    public const string OWNER = "owner";

    public const string DATA_SOURCE = "dataSource";

    public const string SUPPORTED_FEATURES = "supportedFeatures";

    public const string CATEGORIES = "categories";

    public const string TECHNICAL_QUERY_VARIABLES = "technicalQueryVariables";

    public const string SCHEMA = "schema";

    public const string PACKAGE = "package";

    public const string OBJECT = "object";

    public const string MODELS = "models";
    /// <summary>
    /// The class has no instance state, so an instance carries nothing beyond what java.lang.Object
    /// provides.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable((ushort)3)]
    public MetadataConstants()
    {
    }
}
}
