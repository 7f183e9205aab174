/*
 * Holds string constants naming the fields of a metadata entry, such as name, cube, description,
 * context and the creation and last-update fields. getJsonName returns the literal "Metadata".
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection {

using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

public class InaConventionsMetadata : java.lang.Object {


[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(3)]
public InaConventionsMetadata()  {
    
}

public virtual string getJsonName(){
    return "Metadata";
}

public const string NAME = "Name";

public const string CUBE = "Cube";

public const string DESCRIPTION = "Description";

public const string CONTEXT = "Context";

public const string INSTANCE_ID = "InstanceId";

public const string OBJECT_NAME = "ObjectName";

public const string SCHEMA_NAME = "SchemaName";

public const string CREATED_ON = "CreatedOn";

/// <summary>
/// The values differ from the constant names: this one is "LastDataUpdateOn" and the next one is
/// "LastDataUpdateBy".
/// </summary>
public const string LAST_UPDATE_ON = "LastDataUpdateOn";

public const string LAST_UPDATE_BY = "LastDataUpdateBy";

public const string CREATED_BY = "CreatedBy";
}

}
