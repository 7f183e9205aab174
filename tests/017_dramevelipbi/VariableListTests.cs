/*
 * Tests three unrelated rules of the variable layer: equality and hash codes of a VariableList
 * through the java.util interfaces, the event type tree for variable submits, and distinct
 * VariantContextType codes. The last test builds a variable container with two fake text variables
 * and a listener that reads the variables when it hears of a setup change, then checks that the
 * count stays at two.
 */
using System.Linq;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.impl;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.@event;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    public class VariableListTests
    {
        [Fact]
        public void ListsWithEqualElementsAreEqualThroughTheListInterface()
        {
            // The two lists are filled in the same order with the same names, so they are equal
            // element for element.
            var first = new VariableList();
            var second = new VariableList();
            foreach (var list in new[] { first, second })
            {
                list.add("0CALMONTH");
                list.add("0COUNTRY");
            }

            // The casts route Equals and GetHashCode through the java.util interfaces, so the
            // check covers the list comparison rather than reference equality.
            Assert.True(((java.util.List)first).Equals(second));
            // Equal lists must also give equal hash codes, so first is hashed as a Collection and
            // second as a List and the two results must match.
            Assert.Equal(((java.util.Collection)first).GetHashCode(), ((java.util.List)second).GetHashCode());
            // A third name makes second longer than first, so the same comparison must now fail.
            second.add("0MATERIAL");
            Assert.False(((java.util.Collection)first).Equals(second));
        }

        [Fact]
        public void TheSubmitBaseEventTypeIsAVariableEvent()
        {
            // isDescendant walks the event type tree, so the submit-base type counts as a kind of
            // the general variables type.
            Assert.True(IVariableProcessor.VARIABLES_SUBMIT_BASE.isDescendant(IVariableProcessor.VARIABLES_BASE));
        }

        [Fact]
        public void EachVariantContextTypeHasACodeOfItsOwn()
        {
            string[] codes = VariantContextType.getAllConstants().Select(type => type.getCode()).ToArray();

            // If any two constants shared a code, Distinct would drop one and the counts would
            // differ.
            Assert.Equal(codes.Length, codes.Distinct().Count());
        }

        /// <summary>
        /// Holds only the members the container calls in the test; it is handed to the container
        /// through InterfaceFake as an IVariableBase.
        /// </summary>
        private sealed class TextVariable
        {
            private readonly string name;

            internal TextVariable(string name) { this.name = name; }

            public string getTechnicalName() => name;
            public int getProcessingPriority() => 0;
            public VariableType getVariableType() => VariableType.TEXT;
            public bool isInputEnabled() => true;
            public void registerEventListener(EventType type, IEventListener listener) { }
        }

        private sealed class ReadingListener : java.lang.Object, IEventListener
        {
            internal IVariableContainer Container;
            /// <summary>
            /// Set before the read, so a setup-change event raised during that read does not start
            /// a second read.
            /// </summary>
            private bool reading;

            public void onEvent(IEvent ie)
            {
                // Only the first event triggers a read; later events are ignored.
                if (!reading)
                {
                    reading = true;
                    Container.getVariables();
                }
            }
        }

        /// <summary>
        /// A listener of the setup changes that reads the variables while the container builds its
        /// lists starts no second build, so each variable is in them once.
        /// </summary>
        [Fact]
        public void AListenerThatReadsTheVariablesDuringTheirSetupLeavesEachVariableOnce()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationBase application = ApplicationFactory.createApplication(ApplicationFactory.createApplicationServiceDescription());
            var container = (IVariableContainer)IVariableContainer.SERVICE_TYPE.createService(application, application);
            container.addVariable(InterfaceFake<IVariableBase>.Of(new TextVariable("0CALMONTH")));
            container.addVariable(InterfaceFake<IVariableBase>.Of(new TextVariable("0COUNTRY")));
            var listener = new ReadingListener { Container = container };
            container.registerEventListener(IVariableProcessor.VARIABLE_SETUP_CHANGE, listener);

            // Two variables were added, so any duplicate from a second build during the listener's
            // read would push the count above two.
            Assert.Equal(2, container.getVariables().size());
        }
    }
}
