using System;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Utils
{
    /// <summary>
    /// Indicates if a property can be changed on the fly (without closing the editor).
    /// This attribute can be applied to properties and classes
    /// <c>true</c> if OnTheFly mode is activated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Enum, AllowMultiple = false)]
    internal class OnTheFlyAttribute : Attribute
    {
        private readonly string[] _compatibleArtefcats;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnTheFlyAttribute"/> class.
        /// </summary>
        public OnTheFlyAttribute()
        {
            // A null list is what the parameterless form produces.
            this._compatibleArtefcats = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnTheFlyAttribute"/> class.
        /// </summary>
        /// <param name="artefact">The artefact.</param>
        public OnTheFlyAttribute(string artefact)
        {
            this._compatibleArtefcats = new[] { artefact };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnTheFlyAttribute"/> class.
        /// </summary>
        /// <param name="artefact1">The artefact1.</param>
        /// <param name="artefact2">The artefact2.</param>
        public OnTheFlyAttribute(string artefact1, string artefact2)
        {
            this._compatibleArtefcats = new[] { artefact1, artefact2 };
        }

        public string[] CompatibleArtefacts
        {
            get => this._compatibleArtefcats;
        }
    }
}
