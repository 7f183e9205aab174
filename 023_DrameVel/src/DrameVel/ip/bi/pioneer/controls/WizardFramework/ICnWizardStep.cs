namespace dramevel.ip.bi.pioneer.controls.WizardFramework
{
    /// <summary>
    /// A page of a <see cref="CnWizardLogic"/> wizard: a user control that the wizard hosts in
    /// one of its tab pages.
    /// </summary>
    public interface ICnWizardStep
    {
    }
}
