// Stand-in office host: the open documents of the word processor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Word
{
    public class Documents : IEnumerable
    {
        private readonly List<Document> _documents = new List<Document>();
        private readonly Application _application;
        private int _created;

        internal Documents(Application application)
        {
            _application = application;
        }

        public int Count => _documents.Count;

        /// <summary>By position from 1, or by name.</summary>
        public Document Item(object index) =>
            index is string name ? _documents.First(d => d.Name == name) : _documents[Convert.ToInt32(index) - 1];

        /// <summary>A new empty document, which becomes the active one.</summary>
        public Document Add()
        {
            var document = new Document(_application, "Document" + ++_created);
            _documents.Add(document);
            _application.ActiveDocument = document;
            _application.Raise("NewDocument", document);
            return document;
        }

        internal void Close(Document document)
        {
            object[] args = { document, false };
            _application.Raise("DocumentBeforeClose", args);
            if ((bool)args[1])
            {
                return;
            }
            // Saved is not consulted here, so a changed document closes unsaved. Word asks whether
            // to save it when no save option is given.
            _documents.Remove(document);
            if (_application.ActiveDocument == document)
            {
                _application.ActiveDocument = _documents.LastOrDefault();
            }
        }

        public IEnumerator GetEnumerator() => _documents.GetEnumerator();
    }
}
