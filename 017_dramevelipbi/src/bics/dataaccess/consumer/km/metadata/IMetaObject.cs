using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.metadata
{
  using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;

  using IObject = dramevel.ip.bi.@base.application.@base.IObject;

  using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;

  using MetaObjectType = dramevel.ip.bi.km.@base.MetaObjectType;

  /// <summary>
  /// MetaObject
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.base.ILifeCycleInformation", "dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled" })]
  public interface IMetaObject : IObject, ILifeCycleInformation, IDocumentsEnabled
  {
    /// <summary>
    /// Return the type of the objec
    /// </summary>
    MetaObjectType getType();
  }

}
