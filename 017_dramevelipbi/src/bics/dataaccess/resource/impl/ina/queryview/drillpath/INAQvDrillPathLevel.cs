/*
 * Holds one level of a drill path: its level number and the characteristic drilled at that level.
 * Both are set by the constructor and returned unchanged by the getters.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.drillpath {
  using System.Runtime.CompilerServices;
  using java;
  using java.lang;
  using IKVM.Attributes;
  
  
  [Implements(new string[] {
    "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPathLevel"})]
  public partial class INAQvDrillPathLevel : Object, IProviderQvDrillPathLevel {
      // Internal rather than private, so other code in the assembly can replace the characteristic
      // after construction, unlike levelNumber.
      internal dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic characteristic;

    
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private int levelNumber;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] { 
          159, 165, 104, 103, 103
        })]
    public INAQvDrillPathLevel(int levelNumber, INAQvCharacteristic characteristic) : base() {
      this.levelNumber = levelNumber;
      // The narrower INAQvCharacteristic is stored as IProviderCharacteristic, the type
      // getCharacteristic returns.
      this.characteristic = characteristic;
    }
    
    public virtual int getLevelNumber() {
      return levelNumber;
    }
    
    public virtual IProviderCharacteristic getCharacteristic() {
      return characteristic;
    }
  }
}
