using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.analysis.api.document;

namespace dramevel.ip.bi.pioneer.core.api
{
    /// <summary>
    /// Wrapper class for processor variable to be used via OM.
    /// </summary>
    public class CrApiVariable : IVariable
    {
        private IProcessorVariable _variable;
        private IDataSource _ds;
        private IDocument _doc;

        internal CrApiVariable(IProcessorVariable iVariable, IDataSource iDs, IDocument iDoc)
        {
            _variable = iVariable;
            _ds = iDs;
            _doc = iDoc;
        }

        /// <summary>
        /// Returns the name of the wrapped processor variable
        /// </summary>
        /// <returns>A unique identifier</returns>
        public string GetName()
        {
            return _variable.getText();
        }

        /// <summary>
        /// Returns the technical name of the wrapped processor variable
        /// </summary>
        /// <returns>A unique technical identifier</returns>
        public string GetTechnicalName()
        {
            return _variable.getTechnicalName();
        }

        /// <summary>
        /// Returns the datasource of the wrapped processor variable.
        /// </summary>
        /// <returns>The datsource this prompt refers to, e.g. c2k9_dsV0Wizard</returns>
        public IDataSource GetDataSource()
        {
            return _ds;
        }

        /// <summary>
        /// Returns the document of the wrapped processor variable.
        /// </summary>
        /// <returns>the document of the wrapped processor variable</returns>
        public IDocument GetDocument()
        {
            return _doc;
        }

        /// <summary>
        /// Gets the current selection of the wrapped processor variable.
        /// </summary>
        /// <returns>e.g. Top10</returns>
        public string GetInputString()
        {
            return _variable.getInputString();
        }

        /// <summary>
        /// Sets the current selection of the wrapped processor variable.
        /// </summary>
        /// <param name="iInputString">The new selection</param>
        /// <returns>A boolean indicating success</returns>
        public bool SetInputString(string iInputString)
        {
            // The flag is raised only while the BeforeFirstPromptsDisplay callback is running and
            // only for CrApiDocument instances, so the document can tell that a script changed
            // prompts during that callback; in any other callback or outside one the value is set
            // without marking the document.
            if (!string.IsNullOrEmpty(CrSession.Instance.NetApiCallbackRunning) && (CrSession.Instance.NetApiCallbackRunning == "BeforeFirstPromptsDisplay"))
            {
                // Indicate that processor variables got changed via API call
                if (_doc is CrApiDocument apiDocument)
                {
                    apiDocument.IsPromptsChangedViaApiCallback = true;
                }
            }

            // The processor's own result is passed back unchanged, so a rejected selection returns
            // false even when the document flag was already set above.
            return _variable.setInputString(iInputString);
        }

        /// <summary>
        /// Returns if the wrapped user specific variable can be displayed on a prompting page.
        /// </summary>
        public bool IsInputEnabled()
        {
            return _variable.isInputEnabled();
        }

        /// <summary>
        /// Returns if a user specific variable is mandatory.
        /// </summary>
        public bool IsMandatory()
        {
            return _variable.isMandatory();
        }

        /// <summary>
        /// Get the base Info Objects, e.g. 2LIS_02_HDR
        /// </summary>
        public string GetBaseInfoObjectName()
        {
            // Only characteristic member variables carry a base info object; every other variable
            // type, and a member variable without a characteristic, yields null rather than an
            // exception.
            if (_variable is ICharacteristicMemberVariable cMemberVar && cMemberVar.getCharacteristic() != null)
            {
                return cMemberVar.getCharacteristic().getBaseInfoObjectName();
            }

            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when no processor is given, so callers must tell "no
        /// processor" apart from "no input variables".
        /// </summary>
        internal static List<IVariable> BuildListFromProcessor(IVariableProcessor iVariableProcessor, IDataSource iDs, IDocument iDoc)
        {
            if (iVariableProcessor == null)
            {
                return null;
            }

            List<IVariable> apiVariableList = new List<IVariable>();
            var itVars = iVariableProcessor.getInputVariables().iterator();
            while (itVars.hasNext())
            {
                // An element that is not an IProcessorVariable becomes null through the cast and
                // is still wrapped, giving a CrApiVariable whose calls would fail on first use.
                var variable = itVars.next() as IProcessorVariable;
                apiVariableList.Add(new CrApiVariable(variable, iDs, iDoc));
            }

            return apiVariableList;
        }
    }
}
