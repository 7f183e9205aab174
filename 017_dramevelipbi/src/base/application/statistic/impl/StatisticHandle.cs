/*
 * Pairs a fixed key, which supplies the handle's type and number, with an object name that can be
 * changed and stays null until setObjectName is called.
 */
namespace dramevel.ip.bi.@base.application.statistic.impl {
    public class StatisticHandle : java.lang.Object, dramevel.ip.bi.@base.application.statistic.IStatisticHandle {
        private readonly StatisticHandleKey key;
        private string name;

        /// <summary>
        /// The key is set only here. Later calls can change just the name.
        /// </summary>
        internal StatisticHandle(StatisticHandleKey key) {
            this.key = key;
        }

        public virtual StatisticHandleType getHandleType() {
            return key.type;
        }

        public virtual int getHandleNumber() {
            return key.number;
        }

        public virtual string getObjectName() {
            return name;
        }

        public virtual void setObjectName(string name) {
            this.name = name;
        }
    }
}
