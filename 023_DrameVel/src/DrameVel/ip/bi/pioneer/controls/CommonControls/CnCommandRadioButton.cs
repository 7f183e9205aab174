/*
 * Holds a property object for the radio button; CnCommandRadioButtonGroup reads it when the button
 * becomes checked and puts it into its multi-property before running a command.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.commands;


namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	public class CnCommandRadioButton : CnRadioButton
	{
        private CoPropertyBase mProperty = null;

        public CoPropertyBase Property
        {
            get { return mProperty; }
            set { mProperty = value; }
        }

        public CnCommandRadioButton()
        {
        }
	}
}
