/*
 * Reflection helpers for walking the call stack, checking access and hiding members.
 * getCallerClass and the access-flag lookup delegate to native code. filterFields and
 * filterMethods take a per-class list of hidden names from a static map and pass it to filter,
 * which returns a new array without those names. When a map is null, or has no entry for the
 * class, the input array comes back unchanged.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class Reflection
    {
        private static global::java.util.Map fieldFilterMap;
        
        private static global::java.util.Map methodFilterMap;
        
        public static global::java.lang.Class getCallerClass(int i)
        {
            // Passes the depth unchanged to native code and casts the result to Class.
            return ((global::java.lang.Class)(global::IKVM.NativeCode.sun.reflect.Reflection.getCallerClass(i)));
        }
        
        public static global::java.lang.reflect.Field[] filterFields(global::java.lang.Class containingClass, global::java.lang.reflect.Field[] fields)
        {
            // With no map, nothing is hidden. Otherwise Map.get returns null for a class with no
            // entry, and filter then returns the input array.
            if ((global::sun.reflect.Reflection.fieldFilterMap == null))
            {
                return fields;
            }
            
            global::java.lang.reflect.Member[] a = fields;
            // The cast back to Field[] works because filter builds its array with the runtime
            // class of the first member as the element type.
            return ((global::java.lang.reflect.Field[])(((object)(global::sun.reflect.Reflection.filter(a, ((global::System.String[])(global::sun.reflect.Reflection.fieldFilterMap.get(containingClass))))))));
        }
        
        public static global::java.lang.reflect.Method[] filterMethods(global::java.lang.Class containingClass, global::java.lang.reflect.Method[] methods)
        {
            if ((global::sun.reflect.Reflection.methodFilterMap == null))
            {
                return methods;
            }
            
            global::java.lang.reflect.Member[] a = methods;
            return ((global::java.lang.reflect.Method[])(((object)(global::sun.reflect.Reflection.filter(a, ((global::System.String[])(global::sun.reflect.Reflection.methodFilterMap.get(containingClass))))))));
        }
        
        public static bool quickCheckMemberAccess(global::java.lang.Class memberClass, int modifiers)
        {
            // Masks the member modifiers with the class access flags, so the public bit survives
            // only if both have it. Example: class flags 0x1 and modifiers 0x9 give 0x1, which is
            // true; class flags 0x0 give false.
            return global::java.lang.reflect.Modifier.isPublic((global::sun.reflect.Reflection.getClassAccessFlags(memberClass) & modifiers));
        }
        
        private static global::java.lang.reflect.Member[] filter(global::java.lang.reflect.Member[] pMemberArray, global::System.String[] hiddenNames)
        {
            // This early return also keeps pMemberArray[0], read below, from being accessed on an
            // empty array.
            if (((hiddenNames == null) || (pMemberArray.Length == 0)))
            {
                return pMemberArray;
            }
            
            global::java.lang.reflect.Member member;
            global::java.lang.reflect.Member[] result = pMemberArray;
            // The first pass only counts the members to keep, so the result array can be allocated
            // at its exact size. Example: members a, b, c with hidden names ["b"] give keptCount 2
            // and a result of [a, c].
            int keptCount = 0;
            int memberCount = result.Length;
            for (int i = 0; (i < memberCount); i++)
            {
                member = result[i];
                bool hidden = false;
                for (int j = 0; (j < hiddenNames.Length); j++)
                {
                    if ((member.getName() == hiddenNames[j]))
                    {
                        hidden = true;
                        break;
                    }
                }
                if ((hidden == false))
                {
                    keptCount = (keptCount + 1);
                }
            }
            // Even when no name matches, this is a new array and not the input.
            result = ((global::java.lang.reflect.Member[])(((object)(global::java.lang.reflect.Array.newInstance(java.lang.Object.instancehelper_getClass(pMemberArray[0]), keptCount)))));
            int index = 0;
            // The second pass repeats the same name test and copies kept members in their original
            // order.
            for (int i = 0; (i < pMemberArray.Length); i = (i + 1))
            {
                member = pMemberArray[i];
                bool hidden = false;
                for (int j = 0; (j < hiddenNames.Length); j++)
                {
                    if ((member.getName() == hiddenNames[j]))
                    {
                        hidden = true;
                        break;
                    }
                }
                if ((hidden == false))
                {
                    result[index] = member;
                    index = (index + 1);
                }
            }
            return result;
        }
        
        private static int getClassAccessFlags(global::java.lang.Class classtoCheck)
        {
            return global::IKVM.NativeCode.sun.reflect.Reflection.getClassAccessFlags(classtoCheck);
        }
    }
}
