/*
 * Holds an element's properties as a read-only collection and receives an initial property set
 * through InitializeProperties.
 */
using System.Collections.Generic;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface IPropertiesContainer
    {
        IReadOnlyCollection<Property> Properties { get; }
        void InitializeProperties(IReadOnlyCollection<Property> readOnlyCollection);
    }
}
