/*
 * Declares read and write access to four data area settings (model, environment, value locking and
 * runtime license), plus two checks, supportsValueLocking and supportsEnvironmentModel. Value
 * locking uses the DataAreaConstants.ValueLocking type and the other three settings are strings.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    public interface IDataAreaProperties {
        bool supportsValueLocking();
        DataAreaConstants.ValueLocking getValueLocking();
        bool supportsEnvironmentModel();
        string getModel();
        string getEnvironment();
        void setModel(string s);
        void setEnvironment(string s);
        void setValueLocking(DataAreaConstants.ValueLocking dacvl);
        void setRuntimeLicense(string s);
        string getRuntimeLicense();
    }
}
