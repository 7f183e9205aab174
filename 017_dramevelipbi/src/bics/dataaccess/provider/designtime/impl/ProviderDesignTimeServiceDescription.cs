/*
 * Describes a request for the provider design-time service, registered under that service's
 * SERVICE_TYPE, and carries two options for what should be read. Hierarchies are read by default
 * and members are not; the setters only flip these flags, and their meaning is up to the code that
 * consumes the description.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.impl{
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDesignTimeService;>;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDesignTimeServiceDescription;")]
    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeServiceDescription"})]

    public  class ProviderDesignTimeServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeServiceDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
  // Starts as true in the constructor.
  private bool readHierarchies;

  // Starts as false, so members must be requested explicitly with setReadMembers(true).
  private bool readMembers;

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 163, 237, 56, 135, 231, 71})]
  public  ProviderDesignTimeServiceDescription() : base(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeService.SERVICE_TYPE)
  {
    this.readHierarchies = true;
    this.readMembers = false;
  }

  public virtual  void setReadHierarchies(bool readHierarchies)
  {
    this.readHierarchies = readHierarchies;
  }

  public virtual  bool areHierarchiesRead()
  {
    return this.readHierarchies;
  }

  public virtual  void setReadMembers(bool readMembers)
  {
    this.readMembers = readMembers;
  }

  public virtual  bool areMembersRead()
  {
    return this.readMembers;
  }

    }
}
