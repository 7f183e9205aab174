/*
 * Drives variable validation and submission through the variable manager taken from a query view.
 * Both submit paths first run prepareSubmit, which checks values without messages and saves the
 * current variables; the manager is marked submitted only when that succeeds. The reset path also
 * asks the query view to submit and returns the view that call produces, or null when checks fail.
 * checkValues adds a setVariables step when the query view's static capabilities say submission
 * resets the query.
 */
using System;
using System.Collections.Generic;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    public class MokuVariableManagerService : java.lang.Object, IMokuVariableManagerService
    {
    	private IMokuVariableManager manager;
    	
        public MokuVariableManagerService(IMokuQueryView qv)
        {
            manager = qv.getVariableManager();
        }

        /// <summary>
        /// When checkValues(true) returns false, nothing is saved and callers skip setSubmitted, so
        /// a failed check leaves the submitted state unchanged.
        /// </summary>
        private bool prepareSubmit() {
            if (!manager.checkValues(true))
                return false;
            manager.saveCurrentVariables();
            return true;
        }

        /**
	     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#isSubmissionResettingQuery()
	     */
	    virtual public bool isSubmissionResettingQuery() {
		    // The manager may have no query view, and in that case the answer is false.
		    IMokuQueryView qv = manager.getQueryView();
		    return qv != null && qv.getStaticCapabilities().getVariableCapabilities().isSubmissionResettingQuery();
	    }

        /**
         * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#submitVariablesWithQueryReset()
         */
        virtual public IMokuQueryView submitVariablesWithQueryReset() {
            if (prepareSubmit()) {
                // The query view submits only after the variables are saved, and setSubmitted runs
                // only after this call returns. Its result is what the caller gets back.
                IMokuQueryView qv = manager.getQueryView().submitVariables();
                manager.setSubmitted(true);
                return qv;
            }
            return null;
        }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#submitVariables()
     */
    virtual public bool submitVariables() {
        // Unlike the reset variant, no query view call is made here; the values are only checked,
        // saved and marked as submitted.
        bool @submit = prepareSubmit();
        if (@submit)
            manager.setSubmitted(true);
        return @submit;
    }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#getVariables()
     */
    virtual public List getVariables()
    {
        return manager.getCurrentVariables();
    }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#isSubmitted()
     */
    virtual public bool isSubmitted() {
        return manager.isSubmitted();
    }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#hasChangedValues()
     */
    virtual public bool hasChangedValues() {
        return manager.hasChangedValues();
    }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#cancel()
     */
    virtual public void cancel() {
        manager.cancel();
    }

    /**
     * @see dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManagerService#checkValues(boolean)
     */
    virtual public bool checkValues(bool noMessages) {
        if (manager.checkValues(noMessages)) {
            // If submission does not reset the query, passing the checks is enough. Otherwise
            // setVariables decides the result: checks that pass followed by setVariables returning
            // false give false.
            return !isSubmissionResettingQuery() || manager.setVariables(noMessages);
        }
        return false;
    }

    }
}
