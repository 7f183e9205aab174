namespace DrameVel.Cof.Core.Serializing
{
    /// <summary>
    /// Interface for custom persistence
    /// </summary>
    public interface IApplicationPersistence    {

        /// <summary>
        /// Method writes serialized objects
        /// </summary>
        /// <param name="data">data as string</param>
        void Write(string data);

        /// <summary>
        /// Methode reads the serialized objects 
        /// </summary>
        /// <returns>data as string</returns>
        string Read();

    }
}
