/*
 * Bit flags for property validation errors, so that several errors can be combined in one value,
 * and NoError (0) means that no flag is set.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    [Flags]
    enum PropertyValidationStatus
    {
        NoError                         = 0,
        /// <summary>
        /// Each error has its own bit, so DuplicatedIdentifier | ValueIsTooLong equals 1 | 4 = 5.
        /// </summary>
        DuplicatedIdentifier            = 1 << 0,
        EmptyMandatoryValue             = 1 << 1,
        ValueIsTooLong                  = 1 << 2,
        ValueIsInvalid                  = 1 << 3,
        ContainsInvalidElement          = 1 << 4,
        ContainsInvalidControlType      = 1 << 5
    };
}
