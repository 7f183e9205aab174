/*
 * Event data for a validation: a pass or fail flag plus message collections. The formula dialog
 * reads only the flag.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.message;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   /// <summary>
   /// Carries the result of a validation.
   /// </summary>
   public class ValidationEventArgs : EventArgs
   {
      public bool ValidationResult { get; set; }

      public MessageEnumeration BicsMessages { get; set; }

      public List<string> FurtherMessages { get; set; }
   }
}
