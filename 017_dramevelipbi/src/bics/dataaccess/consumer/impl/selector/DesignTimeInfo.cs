using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IDesignTimeInfoBase" })]
#endif
public class DesignTimeInfo : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IDesignTimeInfoBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.IObject
{
private dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector;
private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector providerSelector;
private dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo designTimeInfo;


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 177, 135, 123, 136 })]
public static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IDesignTimeInfoBase createDesignTimeInfo(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector providerSelector) 
  {
    dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = selector.getSessionAnchor();
    java.lang.@Class designTimeInfoClass = ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.DesignTimeInfo).TypeHandle);
    dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IDesignTimeInfoBase designTimeInfo = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IDesignTimeInfoBase) dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, designTimeInfoClass);
    designTimeInfo.setupDesignTimeInfo(selector, providerSelector);
    return designTimeInfo;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 4, 107, 182 })]
  private dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo getInfo()
  {
    if (this.designTimeInfo == null)
      this.designTimeInfo = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDesignTimeInfoProvider) this.providerSelector).getDesignTimeInfo();
    return this.designTimeInfo;
  }


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 19)]
public DesignTimeInfo() 
{
}


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 187, 103, 135, 107, 149 })]
public virtual void setupDesignTimeInfo(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector providerSelector) 
  {
    this.selector = selector;
    this.providerSelector = providerSelector;
    if (!(providerSelector is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDesignTimeInfoProvider)) {
      dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
      throw java.lang.Throwable.__unmap((System.Exception) new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("No Design Time Info Support"));
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 13, 112, 174 })]
  public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics()
  {
    if (!this.selector.hasVariables())
      return this.selector.getCharacteristicsExt();
    return this.getInfo().getCharacteristics();
  }

  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 22, 112, 174 })]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSelectableCharacteristics()
  {
    if (!this.selector.hasVariables())
      return this.selector.getSelectableCharacteristicsExt();
    return this.getInfo().getSelectableCharacteristics();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 112, 174 })]
  public virtual java.util.Date getCreatedOn()
  {
    if (!this.selector.hasVariables())
      return this.selector.getCreatedOn();
    return this.getInfo().getCreatedOn();
  }

  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 40, 112, 174 })]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual java.util.Date getUpdatedOn()
  {
    if (!this.selector.hasVariables())
      return this.selector.getUpdatedOn();
    return this.getInfo().getUpdatedOn();
  }

  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 49, 112, 174 })]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual string getUpdatedBy()
  {
    if (!this.selector.hasVariables())
      return this.selector.getUpdatedBy();
    return this.getInfo().getUpdatedBy();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 58, 112, 174 })]
  public virtual string getCreatedBy()
  {
    if (!this.selector.hasVariables())
      return this.selector.getCreatedBy();
    return this.getInfo().getCreatedBy();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 112, 174 })]
  public virtual string getName()
  {
    if (!this.selector.hasVariables())
      return ((dramevel.ip.bi.@base.application.@base.IObject) this.selector).getName();
    return this.getInfo().getName();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 76, 112, 174 })]
  public virtual bool hasAlternativeName()
  {
    if (!this.selector.hasVariables())
      return this.selector.hasAlternativeName();
    return this.getInfo().hasAlternativeName();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 85, 112, 174 })]
  public virtual string getAlternativeName()
  {
    if (!this.selector.hasVariables())
      return this.selector.getAlternativeName();
    return this.getInfo().getAlternativeName();
  }

  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 94, 112, 174 })]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual string getText()
  {
    if (!this.selector.hasVariables())
      return this.selector.getText();
    return this.getInfo().getText();
  }

  [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 103, 112, 174 })]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual dramevel.ip.bi.@base.application.@base.IObject getInfoProvider()
  {
    if (!this.selector.hasVariables())
      return this.selector.getInfoProvider();
    return this.getInfo().getInfoProvider();
  }
}

}
