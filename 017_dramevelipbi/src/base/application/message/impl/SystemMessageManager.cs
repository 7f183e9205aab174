/*
 * Holds a system-message display flag that starts false. When the flag is set to a different
 * value, it also pushes the new value to a settings service created from the application for this
 * call and released afterwards.
 */
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using java;

namespace dramevel.ip.bi.@base.application.message.impl {
    public class SystemMessageManager : MessageManager, ISystemMessageManager, IMessageManager {
        private bool showMessagesOnceADay;

        public virtual void setDisplayOnceADay(bool onceADay) {
            // Setting the same value again skips the service round trip entirely.
            if (onceADay != showMessagesOnceADay) {
                showMessagesOnceADay = onceADay;
                IMasterSystemSettingsService service = (IMasterSystemSettingsService) IMasterSystemSettingsService.SERVICE_TYPE.createService((IServiceManagement) this.application, this);
                // When no service is available, only the in-memory flag changes.
                if (service != null) {
                    service.setSystemMessageDisplayOnceADay(onceADay);
                    ((IServiceManagement) this.application).releaseService((IService) service, this);
                }
            }
        }

        public virtual bool hasDisplayOnceADay() {
            return showMessagesOnceADay;
        }

        public SystemMessageManager(IApplication application) : base(application) {
            {
                this.showMessagesOnceADay = false;
            }
        }
    }
}
