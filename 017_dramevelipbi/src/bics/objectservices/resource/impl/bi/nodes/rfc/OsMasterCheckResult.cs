/*
 * Holds the outcome of an object check read from an RFC structure: overall result, existence,
 * technical-name validity, authorization, lock state and the locking user. The constructor reads
 * the six fields once through the setters. Afterwards the values can be read or replaced through
 * the public getters and setters.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;
using java.awt;
using dramevel.ip.bi.@base.application.service.rfcproxy;


namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc{
    [IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterCheckResult"})]
    public class OsMasterCheckResult : java.lang.Object, IOsMasterCheckResult {
        // The fields are internal, so other code in the assembly can change them without going
        // through the setters.
        internal bool authorized;
        
        internal bool locked;
        
        internal string lockuser;
        
        internal bool objExists;
        
        internal bool overallOk;
        
        internal bool technameOk;
        
        // Each value is read by field name once here, so later changes to the structure are not
        // reflected. The setters are virtual, so a subclass override runs during construction,
        // before the subclass's own constructor body.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 177, 104, 113, 113, 113, 113, 113, 113})]
        internal OsMasterCheckResult(IRfcStructure a) {
            OsMasterCheckResult b = this;
            setOverallOk(a.getBoolean("OVERALL_OK"));
            setObjExists(a.getBoolean("OBJ_EXISTS"));
            setTechnameOk(a.getBoolean("TECHNAME_OK"));
            setAuthorized(a.getBoolean("AUTHORIZED"));
            setLocked(a.getBoolean("LOCKED"));
            setLockuser(a.getString("LOCKUSER"));
        }

        // The flag passes through an int and back unchanged; the other boolean setters follow the
        // same pattern.
        public virtual void setOverallOk(bool overallOk) {
            int a = overallOk ? 1 : 0;
            this.overallOk = a != 0;
        }

        public virtual void setObjExists(bool objExists) {
            int a = objExists ? 1 : 0;
            this.objExists = a != 0;
        }

        public virtual void setTechnameOk(bool technameOk) {
            int a = technameOk ? 1 : 0;
            this.technameOk = a != 0;
        }

        public virtual void setAuthorized(bool authorized) {
            int a = authorized ? 1 : 0;
            this.authorized = a != 0;
        }

        public virtual void setLocked(bool locked) {
            int a = locked ? 1 : 0;
            this.locked = a != 0;
        }

        // Stores the string as given, including null.
        public virtual void setLockuser(string lockuser) {
            this.lockuser = lockuser;
        }

        public virtual bool getAuthorized() {
            return authorized;
        }

        public virtual bool getLocked() {
            return locked;
        }

        public virtual string getLockuser() {
            return lockuser;
        }

        public virtual bool getObjExists() {
            return objExists;
        }

        public virtual bool getOverallOk() {
            return overallOk;
        }

        public virtual bool getTechnameOk() {
            return technameOk;
        }

    }
}
