/*
 * Represents a command as a parameter list whose BI_COMMAND_TYPE entry names its type. Static
 * factories build commands from existing lists, either reusing the list, copying it when it is
 * writable, or always copying it into a command made by the session-bound object factory. A
 * command that requires an interpreter goes through a fixed cycle. initializeInterpreter creates
 * and stores an interpreter service, interprete forwards results to it, and destroyInterpreter
 * releases it through the owning application and clears the stored reference.
 */
namespace dramevel.ip.bi.@base.command.impl {
    public class Command : dramevel.ip.bi.@base.parameter.impl.ParameterList, dramevel.ip.bi.@base.command.impl.ICommandBase, dramevel.ip.bi.@base.command.ICommand, dramevel.ip.bi.@base.command.ICommandParameterList, dramevel.ip.bi.@base.parameter.IParameterList, dramevel.ip.bi.@base.parameter.impl.IParameterListBase {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void euu()
        {
        }


        /// <summary>
        /// Starts false and is only set to true by setMixedWithDefaults; no shown code clears it
        /// again.
        /// </summary>
        private bool mixedWithDefaults;

        /// <summary>
        /// Null until initializeInterpreter runs and again after destroyInterpreter; hasInterpreter
        /// tests it, and interprete and destroyInterpreter throw when it is null.
        /// </summary>
        private dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterService interpreterService;

        /// <summary>
        /// Stores the type under BI_COMMAND_TYPE, the key that getCommandType and
        /// requiresInterpreter read.
        /// </summary>
        public Command(string type) {
            this.set("BI_COMMAND_TYPE", type);
        }

        /// <summary>
        /// Unlike create, never calls copy() on the list.
        /// </summary>
        public static dramevel.ip.bi.@base.command.ICommand createWithoutCopying(dramevel.ip.bi.@base.parameter.IParameterList parameterList) {
            dramevel.ip.bi.@base.command.ICommand command;
            // A list that already is a command comes back as the same object, so changes through
            // either reference affect both.
            if (parameterList is dramevel.ip.bi.@base.command.ICommand) {
                command = (dramevel.ip.bi.@base.command.ICommand) parameterList;
                return command;
            }
            dramevel.ip.bi.@base.command.impl.Command command1 = new dramevel.ip.bi.@base.command.impl.Command(parameterList);
            // Carries the read-only state over; without this a read-only list would turn into a
            // writable command.
            if (parameterList.isUnmodifiable()) {
                command1.setUnmodifiable();
            }
            return command1;
        }

        public Command(dramevel.ip.bi.@base.parameter.IParameterList parameterList) :
                base(parameterList) {
        }

        public virtual bool requiresInterpreter() {
            // True only when both COMMAND_INTERPRETER and BI_COMMAND_TYPE exist and the stored
            // type equals the literal compared here; a missing key gives false.
            // getInterpreterName, initializeInterpreter and destroyInterpreter all depend on this
            // answer.
            if (this.exists("COMMAND_INTERPRETER") && this.exists("BI_COMMAND_TYPE") && this.getValue("BI_COMMAND_TYPE").Equals("")) {
                return true;
            }
            return false;
        }

        public Command() {
        }

        public string getCommandType() {
            return this.getValue("BI_COMMAND_TYPE");
        }

        public sealed override bool isMixedWithDefaults() {
            return this.mixedWithDefaults;
        }

        public void setMixedWithDefaults() {
            this.mixedWithDefaults = true;
        }

        public static dramevel.ip.bi.@base.command.ICommand create(dramevel.ip.bi.@base.parameter.IParameterList parameterList) {
            // A writable list is copied so later edits to it do not reach the command; a read-only
            // list is used as it is.
            dramevel.ip.bi.@base.parameter.IParameterList parameterList1 = !parameterList.isUnmodifiable() ? parameterList.copy() : parameterList;
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(parameterList1);
            return command;
        }

        public static dramevel.ip.bi.@base.command.ICommand create(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, dramevel.ip.bi.@base.parameter.IParameterList parameterList) {
            // Always copies, whether or not the list is read-only.
            dramevel.ip.bi.@base.parameter.IParameterList parameterList1 = parameterList.copy();
            // The command is made by the object factory for the given session anchor instead of by
            // a constructor, then filled with the copied parameters.
            dramevel.ip.bi.@base.command.impl.ICommandBase command = (dramevel.ip.bi.@base.command.impl.ICommandBase) dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.command.impl.Command).TypeHandle));
            command.setupParameterList(parameterList1);
            return command;
        }

        public static dramevel.ip.bi.@base.command.impl.Command create(string commandType) {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(commandType);
            return command;
        }

        public virtual string getInterpreterName() {
            if (!this.requiresInterpreter()) {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Command does not require interpreter!");
            }
            // The name comes from the same COMMAND_INTERPRETER entry that requiresInterpreter
            // checks.
            return this.getValue("COMMAND_INTERPRETER");
        }

        /// <summary>
        /// The application must also be an ISessionBoundObject and an IServiceManagement, because
        /// both casts below assume it.
        /// </summary>
        public virtual void initializeInterpreter(dramevel.ip.bi.@base.application.IApplication application, dramevel.ip.bi.@base.command.resolver.ICommandResolverProvider interpreterObjectProvider) {
            if (!this.requiresInterpreter()) {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Command does not require interpreter!");
            }
            dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterServiceDescription iCommandInterpreterServiceDescription = (dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterServiceDescription) dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterService.SERVICE_TYPE.createServiceDescription(((dramevel.ip.bi.@base.service.session.ISessionBoundObject) application).getSessionAnchor());
            // The description gets both this command and the resolver provider, and the same
            // provider is passed to createService.
            iCommandInterpreterServiceDescription.setCommand(this);
            iCommandInterpreterServiceDescription.setCommandResolverProvider(interpreterObjectProvider);
            this.interpreterService = (dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterService) ((dramevel.ip.bi.@base.application.service.IServiceDescription) iCommandInterpreterServiceDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement) application, interpreterObjectProvider);
        }

        public virtual void destroyInterpreter() {
            // The requirement is checked before the null check, so a command that needs no
            // interpreter reports that error even when no service exists.
            if (!this.requiresInterpreter()) {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Command does not require interpreter!");
            }
            if (this.interpreterService == null) {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Command interpreter is null!");
            }
            dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement = (dramevel.ip.bi.@base.application.service.IServiceManagement) this.interpreterService.getApplication();
            dramevel.ip.bi.@base.application.service.IService iService = (dramevel.ip.bi.@base.application.service.IService) this.interpreterService;
            // Releases through the application that owns the service, with the service's own
            // resolver provider.
            serviceManagement.releaseService(iService, this.interpreterService.getCommandResolverProvider());
            // Clearing the field makes hasInterpreter return false, and interprete throws until
            // initializeInterpreter runs again.
            this.interpreterService = null;
        }

        public virtual dramevel.ip.bi.@base.command.ICommandResult interprete(dramevel.ip.bi.@base.command.ICommandResult resultFromLastExecution) {
            // Only the stored service is checked here, not requiresInterpreter.
            if (this.interpreterService == null) {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Command interpreter is null!");
            }
            // The result of the previous execution goes to the service, and its answer is returned
            // unchanged.
            return this.interpreterService.interprete(resultFromLastExecution);
        }

        public virtual bool hasInterpreter() {
            if (this.interpreterService != null) {
                return true;
            }
            return false;
        }
    }
}
