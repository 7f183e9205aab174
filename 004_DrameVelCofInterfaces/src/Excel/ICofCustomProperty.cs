/*
 * Declares a single disposable named property whose untyped value is readable and writable, and
 * which can delete itself.
 */
using System;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofCustomProperty : IDisposable
    {

        void Delete();

        string Name { get; }


        object Value { get; set; }
    }


}
