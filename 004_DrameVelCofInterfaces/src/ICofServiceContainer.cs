using System;

namespace DrameVel.Cof.Interfaces
{
    /// <summary>
    /// A simple service container a.k.a application container, which is attached with Add-In application's life time.
    /// </summary>
    public interface ICofServiceContainer
    {
        /// <summary>
        /// Occurs when a new service is added to the container.
        /// </summary>
        event EventHandler ServiceAdded;
        /// <summary>
        /// Occurs when a  service is removed from the container.
        /// </summary>
        event EventHandler ServiceRemoved;

        /// <summary>
        /// Removes an existing service of a certain type.
        /// </summary>
        /// <typeparam name="T">The type of service to remove.</typeparam>
        void RemoveService<T>();
        /// <summary>
        /// Adds the service to the container. 
        /// </summary>
        /// <typeparam name="T">The type of service to add.</typeparam>
        /// <param name="factory">A method to get/generate the service object.</param>
        void AddService<T>(Func<IServiceProvider, T> factory);

        /// <summary>
        /// Gets the service from the container if service with the type T is available.
        /// </summary>
        /// <typeparam name="T">The type of service to get.</typeparam>
        /// <returns></returns>
        T GetService<T>();
    }
}
