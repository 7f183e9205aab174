/*
 * Declares a disposable, enumerable collection of custom properties. Entries are looked up by name
 * or index, and Add returns the entry it creates.
 */
using System;
using System.Collections;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofCustomProperties : IEnumerable, IDisposable
    {

        int Count { get; }


        ICofCustomProperty GetItem(string name);


        ICofCustomProperty GetItem(int index);


        ICofCustomProperty Add(string name, object value);
    }


}
