/*
 * Holds a type and the argument array for its constructor; both are set by the constructor and can
 * be replaced later through the properties.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.utils
{
  public class CoActivatorInfo
  {
    private Type mType;
    private Object[] mConstructorArgs;

    public CoActivatorInfo(Type iType, Object[] iArgs)
    {
      mType = iType;
      mConstructorArgs = iArgs;
    }

    public Type Type
    {
      get { return mType; }
      set { mType = value; }
    }

    public Object[] ConstructorArgs
    {
      get { return mConstructorArgs; }
      set { mConstructorArgs = value; }
    }
  }
}
