/*
 * Flag and condition enumerations. In the Flags enums some named values are unions of other
 * values, so test bits with masks or HasFlag rather than equality.
 */
namespace dramevel.ip.bi.pioneer.core.Annotations {
    
    
    [System.Flags]
    public enum CollectionAccessType {
        
        None = 0,
        
        Read = 1,
        
        ModifyExistingContent = 2,
        
        /// <summary>
        /// Six is 2|4: it holds the ModifyExistingContent bit plus bit 4, which has no name of its
        /// own.
        /// </summary>
        UpdatedContent = 6,
    }
    
    [System.Flags]
    public enum ImplicitUseKindFlags {
        
        /// <summary>
        /// Seven is Access|Assign|InstantiatedWithFixedConstructorSignature, so Default leaves out
        /// the 8 bit.
        /// </summary>
        Default = 7,
        
        Access = 1,
        
        Assign = 2,
        
        InstantiatedWithFixedConstructorSignature = 4,
        
        InstantiatedNoFixedConstructorSignature = 8,
    }
    
    [System.Flags]
    public enum ImplicitUseTargetFlags {
        
        Default = 1,
        
        Itself = 1,
        
        Members = 2,
        
        /// <summary>
        /// Three is Itself|Members. Default and Itself share the value 1.
        /// </summary>
        WithMembers = 3,
    }
    
    public enum AssertionConditionType {
        
        IS_TRUE = 0,
        
        IS_FALSE = 1,
        
        IS_NULL = 2,
        
        IS_NOT_NULL = 3,
    }
}
