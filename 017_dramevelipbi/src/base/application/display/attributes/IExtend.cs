using System;
using System;
namespace dramevel.ip.bi.@base.application.display.attributes
{
    /// <summary>
    /// Value object that represents the extendable size of display items. 
    /// Contains only size, no information on unit. 
    /// No unit means contextual. 
    /// Means, you are handles the unit and the meaning.
    /// <seealso cref="GenericSizeUnit"/>
    /// @version r7.0, 02/04
    /// 
    /// Revision:     $Revision: #1 $ $Date: 2014/12/04 $
    /// </summary>
    public interface IExtend
    {
        /// <summary>
        /// static 100% value
        /// </summary>
public const string FULL = "100%";

        /// <summary>
        /// Clears size and unit back to the initial state. Implementations decide what that state
        /// is, so callers should not assume a size of 0 or a particular unit afterwards.
        /// </summary>
        void reset();
        /// <summary>
        /// Parses a size given as text, such as FULL ("100%"), into size and unit.
        /// </summary>
        void set(string s);
        /// <summary>
        /// Sets size and unit together. This is the replacement named for the deprecated setType,
        /// and it keeps the unit and size pair consistent.
        /// </summary>
        void set(GenericSizeUnit gsu, int i);

        /// <summary>
        /// set(int i)
        /// 
        /// Sets the size property to i. Sets the unit to px.
        /// </summary>
        /// <param name="i"> int value of the new size </param>
        void set(int i);

        /// <summary>
        /// set(IExtend ie)
        /// 
        /// Sets the size property to the size property of given object. Sets the unit to the unit property
        /// of the given object.
        /// </summary>
        /// <param name="ie">  IExtend object with the vaules to set. </param>
        void set(IExtend ie);

        /// <summary>
        /// Returns the size object as String.
        /// If the unit is px, returns the size value.
        /// If not, returns size value and unit.
        /// 
        /// </summary>
        /// <returns>  size of the object as String. </returns>
        string htmlValue();
        /// <summary>
        /// Returns only the numeric size, with no unit. A value of 50 reads the same whether it was
        /// "50px" or "50%", so check getUnit before comparing sizes.
        /// </summary>
        int intValue();

        /// <summary>
        /// Returns the size type.
        /// 
        /// This property is deprecated as it is not meaningful anymore.
        /// It is only removed from base model because it does not seem worthwhile to migrate all iViews right away.
        /// Just make sure not to use it when implementing new features.
        /// Usage of the type property can very likely be solved in a better way.
        /// 
        /// </summary>
        GenericExtendType getType();
        /// <summary>
        /// Sets the type. Because the invariantness of the properties
        /// in this class, this method resets the unit to given GenericExtendType and 
        /// sets the size to 0.
        /// <p>
        /// - Method to be deleted as soon as the modes of operation of this
        /// object (unit/size vs. type) are separated into combined proper subclasses.
        /// </p>
        /// 
        /// This method is deprecated as it is not meaningful anymore.
        /// It is only removed from base model because it does not seem worthwhile to migrate all iViews right away.
        /// Just make sure not to use it when implementing new features.
        /// Please use set(GenericSizeUnit unit, int size) instead
        /// 
        /// </summary>
        /// <param name="get"> to be set. </param>
        void setType(GenericExtendType get);
        /// <summary>
        /// Returns the actual size unit.
        /// </summary>
        /// <returns> the actual size unit. </returns>
        GenericSizeUnit getUnit();
    }
}
