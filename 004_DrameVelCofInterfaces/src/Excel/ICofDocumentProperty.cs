/*
 * Declares a single disposable named property; Add takes strings, yet Value reads and writes
 * object.
 */
using System;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofDocumentProperty : IDisposable
    {

        void Delete();

        string Name { get; }


        object Value { get; set; }
    }


}
