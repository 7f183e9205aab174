using DrameVel.Cof.ApplicationBuilder.Model;
using System.ComponentModel;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Utils
{
    /// <summary>
    /// Subclass of PropertyChangedEventArgs that holds the an artefact information.
    /// </summary>
    internal class CofElementPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        private readonly CofArtefact _artefact;

        /// <summary>
        /// Initializes a new instance of the <see cref="CofElementPropertyChangedEventArgs" /> class.
        /// </summary>
        /// <param name="propertyType">Name of the property.</param>
        /// <param name="artefact">The artefact to be stored.</param>
        public CofElementPropertyChangedEventArgs(string propertyType, CofArtefact artefact)
            : base(propertyType)
        {
            this._artefact = artefact;
        }

        /// <summary>
        /// Gets the artefact information.
        /// </summary>
        /// <value>The artefact.</value>
        public CofArtefact Artefact
        {
            get { return this._artefact; }
        }
    }
}
