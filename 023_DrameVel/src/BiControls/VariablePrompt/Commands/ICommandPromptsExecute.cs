using BiControls.VariablePrompt.ViewModels;
using BiControls.VariablePrompt.ViewModels.Models;

namespace BiControls.VariablePrompt.Commands
{
    /// <summary>
    ///     Defines a command that triggers the execution of the <see cref="PromptsViewModel" />
    /// </summary>
    public interface ICommandPromptsExecute
    {
        /// <summary>
        ///     The view model that is the parent of this command
        /// </summary>
        PromptsViewModel Parent { get; set; }

        /// <summary>
        ///     If the execution is triggered by a single component variable, this variable is set to this particular component
        /// </summary>
        VariableSingleComponent SingleComponent { get; set; }

        /// <summary>
        /// Gets or sets the technical name of the variable
        /// </summary>
        string TechnicalName { get; set; }

        /// <summary>
        /// Gets or sets the context tag of the variable
        /// </summary>
        string ContextTag { get; set; }
    }
}
