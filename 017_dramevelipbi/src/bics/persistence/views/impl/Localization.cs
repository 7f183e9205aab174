/*
 * Holds one string constant naming a function-module execution error. The class has no other
 * behavior.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.persistence.views.impl
{
    public class Localization : java.lang.Object
    {
        [LineNumberTable(8)]
        public Localization()
        {
        }

        
        public const string _FUNCTION_MODULE_EXECUTION_ERROR = "Function_Module_Execution_Error";
    }
}
