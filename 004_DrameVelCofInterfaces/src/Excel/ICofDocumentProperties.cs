/*
 * Declares a disposable, enumerable collection of document properties with lookup by name or
 * index. Unlike the custom-property collection, its Add accepts only string values.
 */
using System;
using System.Collections;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofDocumentProperties : IEnumerable, IDisposable
    {

        int Count { get; }

        ICofDocumentProperty GetItem(string name);


        ICofDocumentProperty GetItem(int index);


        ICofDocumentProperty Add(string name, string value);
    }


}
