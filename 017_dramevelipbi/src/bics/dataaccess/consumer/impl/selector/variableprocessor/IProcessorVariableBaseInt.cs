using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{

  using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;

  using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;

  using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;

  using IOException = java.io.IOException;

  using IObject = dramevel.ip.bi.@base.application.@base.IObject;

  using IProcessorVariable = dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable;

  using IProcessorVariableBase = dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase;

  using IVariable = dramevel.ip.bi.@base.application.variables.IVariable;

  using IVariableBase = dramevel.ip.bi.@base.application.variables.IVariableBase;

  using OutputStream = java.io.OutputStream;



  /// <summary>
  /// IProcessorVariableBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IProcessorVariableBase" })]
  public interface IProcessorVariableBaseInt : IProcessorVariableBase
  {
    /// <summary>
    /// set up
    /// </summary>
    void setup(IVariableProcessorBaseSelector ivpbs, IProcessorVariableBase ipvb);

  }
}
