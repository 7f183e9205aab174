/*
 * Contract for one step of a workspace wizard. A step takes an input parameter, exposes its output
 * and result, and has hooks before Next, Back and OK and after Back. It reports button states and
 * Enter or Esc presses through events, and returns or accepts its state as an ICnWizardStepState.
 */
namespace dramevel.ip.bi.pioneer.controls.workspaces
{
  /// <summary>
  /// Arguments give the enabled state of the Back, Next and OK buttons, in that order.
  /// </summary>
  public delegate void WsWizardStatusChangedHandler(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled);
  public delegate void WsWizardEnterPressedHandler();
  public delegate void WsWizardEscPressedHandler();

  public interface ICnWizardStepState
  {
    string Id { get; }
  }

  public interface ICnWsWizardStep
  {
    event WsWizardStatusChangedHandler WsWizardStatusChanged;
    event WsWizardEnterPressedHandler WsWizardEnterPressed;
    event WsWizardEscPressedHandler WsWizardEscPressed;

    string Id { get; set; }
    string StateId { get; }
    string HeaderText { get; set; }
    bool SetInputParamAndUpdate(object iInputParam);
    object OutputParam { get; }
    object Result { get; }
    bool BeforeNext();
    bool BeforeBack();
    bool BeforeOk();
    void AfterBack();
    ICnWizardStepState GetWizardStep();
    bool SetWizardStep(ICnWizardStepState iState);
  }
}
