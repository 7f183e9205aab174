// Stand-in office host: the COM add-ins registered with an office program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost
{
    public class ComAddIns : HostItem, IEnumerable
    {
        private readonly List<ComAddIn> _addIns = new List<ComAddIn>();
        private readonly OfficeApplication _application;

        internal ComAddIns(OfficeApplication application) : base(typeof(Microsoft.Office.Core.COMAddIns))
        {
            _application = application;
        }

        public int Count => _addIns.Count;

        /// <summary>By position from 1, or by ProgId.</summary>
        public ComAddIn Item(ref object index) =>
            index is string progId ? _addIns.First(a => a.ProgId == progId) : _addIns[Convert.ToInt32(index) - 1];

        /// <summary>The registrations are the ones made through Register: there is nothing to read again.</summary>
        public void Update()
        {
        }

        public IEnumerator GetEnumerator() => _addIns.Select(HostObject.Wrap).GetEnumerator();

        /// <summary>Registers the add-in of an assembly under its ProgId, as the add-in's installation does.</summary>
        public ComAddIn Register(string progId, string assemblyPath)
        {
            var addIn = new ComAddIn(_application, progId, assemblyPath);
            _addIns.Add(addIn);
            return addIn;
        }
    }
}
