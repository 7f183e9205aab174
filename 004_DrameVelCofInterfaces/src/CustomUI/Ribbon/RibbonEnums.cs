namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Write-once value: only the first assignment takes effect and later ones are silently
    /// ignored. Initialized tells an unset value apart from an assigned default(T).
    /// </summary>
    public abstract class FixedPropertyBase<T>
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set
            {
                if (!Initialized)
                {
                    _value = value;
                    Initialized = true;
                }
            }
        }

        public bool Initialized { get; private set; }
    }

    /// <summary>
    /// This is a current workaround for a common IName interface. We need for our CustomUIActions a property 
    /// of type IImageProperty which can be accessed from all Cof Plugins. Also we need for RibbonImages a common
    /// IImageMso property type in Cof for addint out-of-the-box Images from Excel ImageMso collection.
    /// </summary>
    public class ImageMsoProperty : FixedPropertyBase<ImageMsoEnum>
    {
    }
}
