/*
 * Keeps named, indexed parameters in a map whose keys are upper-cased names, so lookups ignore
 * case, and each key points to an entry that holds the parameters stored at their indices. Every
 * write goes through set(IParameter, int), which creates the map on first use, wraps foreign
 * parameters and stores whatever entry the old entry hands back. Removals also go back through the
 * entry, and the map is dropped again when it becomes empty, so a null map is read as an empty
 * list. An unmodifiable flag blocks the set, remove, modify and complete operations and is passed
 * down to the contained parameters. Static recursive helpers walk a second list name by name and
 * index by index to merge or delete values, fill gaps from defaults, or strip equal parameters.
 */
using dramevel.ip.bi.@base.parameter.impl;
namespace dramevel.ip.bi.@base.parameter.impl
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.base.parameter.impl.IParameterListBase" })]
    public class ParameterList : java.lang.Object, IParameterListBase, IParameterList
    {
        // Shared zero-length arrays; the typed getters hand out clones of them, so callers never
        // receive the shared instance.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] EMPTY_STRING_ARRAY;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static int[] EMPTY_INT_ARRAY;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static double[] EMPTY_DOUBLE_ARRAY;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static bool[] EMPTY_BOOLEAN_ARRAY;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static dramevel.ip.bi.util.OrderedStringStorage EMPTY_ORDERED_STRING_STORAGE;
        // Empty list given to ParameterEnumeration when the list, or the requested name, has no
        // entries.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;")]
        private static java.util.List EMPTY_COLLECTION;
        // Upper-cased name mapped to its entry. Null means uninitialized, and every reader then
        // answers as for an empty list. initialize creates it as a TreeMap, so names then
        // enumerate in sorted key order, and reset sets it back to null when the last entry goes.
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;")]
        private java.util.Map parameters;
        // While true, the set, remove, removeAll, modify and complete methods throw
        // UnsupportedOperationException before touching the map; setUnmodifiable and setModifiable
        // flip it.
        private bool unmodifiable;
        // Carried over by copyTo and completeRecursive and exposed through its getter and setter;
        // no other member of this class reads it.
        private bool mixedWithDefaults;
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void ctj()
        {
        }

        // Stores a new string parameter at index 0 through the three-argument overload and returns
        // it. Checking the flag here as well means the exception is thrown before any Parameter is
        // built.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0xa4, 0x80, 0x8b, 0xab
         })]
        public virtual IParameter set(string name, string value)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.set(name, value, 0);
        }

        // The bool goes through an int and back unchanged; the parameter is stored at index 0.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x9e, 0x3b, 0x43, 0x8b, 0xab
         })]
        public virtual IParameter set(string name, bool value)
        {
            int value2 = value ? 1 : 0;
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.set(name, value2 != 0, 0);
        }

        // Int variant of the index-0 setter; it builds the parameter through set(name, int, 0).
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa4, 0x9e, 0x8b, 0xab
         })]
        public virtual IParameter set(string name, int value)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.set(name, value, 0);
        }

        // Double variant of the index-0 setter, with the same flag check before delegating.
        public virtual IParameter set(string name, double value)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.set(name, value, 0);
        }

        // Puts an existing parameter at index 0. The object may be wrapped by set(IParameter,
        // int), so the stored object is not always the one passed in.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa4, 0x45, 0x8b, 0xab, 0x68
         })]
        public virtual void set(IParameter parameter)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            this.set(parameter, 0);
        }

        // Returns the entry's own index array rather than a copy, so callers must not change it.
        // The name must already be upper-cased because it goes straight to the map; a missing map
        // or an unknown key gives a fresh empty array.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0xc2, 0x6b, 0xb0, 0x72, 0x86, 0xb0
         })]
        public virtual int[] getIndicesWithoutCopyingWithUpperCaseName(string upperCaseName)
        {
            if (!this.isInitialized())
            {
                return (int[]) EMPTY_INT_ARRAY.Clone();
            }
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperCaseName);
            if (entry == null)
            {
                return (int[]) EMPTY_INT_ARRAY.Clone();
            }
            return entry.getIndexes();
        }

        // Upper-cases the name and delegates, so "a" and "A" reach the same parameter. A missing
        // name or index throws ParameterList_0007 and never yields null.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x2c, 0x87, 0x89
         })]
        public virtual IParameter getParameter(string name, int index)
        {
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            return this.getParameterWithUpperCaseName(upperParameterName, index);
        }

        // Serializes the whole list to XML through ParameterConverter. The lookup failures below
        // embed this text in their exceptions, so a failed lookup on a large list builds a large
        // message.
        [LineNumberTable(new byte[] { 0xa5, 0x29, 0x8b }), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            string xml = ParameterConverter.convertToXmlString(this, true, true, 0, false);
            return xml;
        }

        // Takes over the other list's map reference, so both objects share one map and writes
        // through either become visible in the other. Only the map is taken; the flags keep their
        // own values, and an argument that is not a ParameterList fails the cast.
        [LineNumberTable(new byte[] { 0x23, 0x67, 0x6c })]
        public virtual void setupParameterList(IParameterList parameterList)
        {
            ParameterList list = (ParameterList)parameterList;
            this.parameters = list.parameters;
        }

        // A list counts as initialized exactly when its map exists, whether or not the map holds
        // any entries.
        public virtual bool isInitialized()
        {
            if (this.parameters != null)
            {
                return true;
            }
            return false;
        }

        // Drops the map, which returns the list to the uninitialized state that all readers treat
        // as empty.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x30, 0x6b, 0xa1, 0x67
         })]
        private void reset()
        {
            if (!this.isInitialized())
            {
                return;
            }
            this.parameters = null;
        }

        // Hands the map's entry values to ParameterEnumeration in map order; an uninitialized list
        // yields an enumeration over the shared empty list.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x4c, 0x6b, 0xad
         })]
        public virtual ParameterEnumeration getParameters()
        {
            if (!this.isInitialized())
            {
                return new ParameterEnumeration(EMPTY_COLLECTION);
            }
            return new ParameterEnumeration(this.parameters.values());
        }

        // True when there is no map or the map has no keys; an entry left in the map counts as
        // content.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa3, 0xb2, 0x6b, 0xa2
         })]
        public virtual bool isEmpty()
        {
            if (!this.isInitialized())
            {
                return true;
            }
            return this.parameters.isEmpty();
        }

        // For each name and index of the modification list that also exists in the original, it
        // picks one action. A null modifying value (except under DELETE_IF_COMMAND_TYPE_NOT_EQUAL)
        // only recurses into the children when both sides have them. MERGE overwrites the value,
        // DELETE removes, and the two conditional types merge on a match and delete otherwise. Any
        // other type throws ParameterList_0016. Indices found only in the modification list are
        // skipped, so this never adds parameters.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa0, 0x65, 0x66, 0xa7, 0x67, 0x87, 0x65, 0x67,
            0x88, 0xb6, 0x6e, 0x6b, 0xab, 0x69, 0x69, 0x89,
            0x69, 0xd3, 0x6c, 0x6c, 0x64, 100, 0xc9, 0xa5,
            0x6c, 0x69, 0x71, 0x68, 0xb1, 0x69, 0x89, 0x9f,
            4, 0x69, 0x85, 0x88, 0xb1, 0x63, 0x67, 0xae,
            0x63, 0x67, 0xae, 0x9f, 4, 0x69, 0x85, 0x88,
            0x65, 0xff, 0x10, 0x9f, 190, 0xef, 60, 0xeb,
            160, 0x4c
         })]
        private static void modifyRecursive(IParameterList originalList, IParameterList modificationList)
        {
            // A null modification list becomes an empty one, so the loop below runs zero times
            // instead of failing.
            if (modificationList == null)
            {
                modificationList = ParameterFactory.createParameterList();
            }
            // The cast gives access to the index lookup that skips copying; a modification list
            // that does not implement IParameterListBase fails here.
            IParameterListBase base2 = (IParameterListBase) modificationList;
            dramevel.ip.bi.util.StringEnumeration names = modificationList.getNameEnumeration();
            while (names.hasMoreElements())
            {
                string name = names.nextElement();
                // For a ParameterList the enumerated names are its upper-cased map keys, which is
                // the form this uncopied lookup needs.
                int[] indices = base2.getIndicesWithoutCopyingWithUpperCaseName(name);
                int[] numArray2 = indices;
                int length = numArray2.Length;
                    int index =0;
                for (; index < length; index++)
                {
                    int id = numArray2[index];
                    // Only positions present in both lists are touched; for example, modification
                    // A[0], A[2] against original A[0] changes A[0] alone.
                    if (originalList.exists(name, id))
                    {
                        IParameter modifyingParameter, parameterToModify = originalList.getParameter(name, id);
                        modifyingParameter = modificationList.getParameter(name, id);
                        ModificationType modificationType = modifyingParameter.getModificationType();
                        IParameterList childList = parameterToModify.getChildList();
                        IParameterList list3 = modifyingParameter.getChildList();
                        string str = modifyingParameter.getValue();
                        // A null modifying value carries no value to apply, so the parameter acts
                        // only as a path to its children; without children on both sides, nothing
                        // happens.
                        if ((str == null) && (modificationType != ModificationType.DELETE_IF_COMMAND_TYPE_NOT_EQUAL))
                        {
                            if (modifyingParameter.hasChildren() && parameterToModify.hasChildren())
                            {
                                IParameterList originalList2 = childList;
                                IParameterList modificationList2 = list3;
                                modifyRecursive(originalList2, modificationList2);
                                continue;
                            }
                            continue;
                        }
                        // Merge copies the modifying value and path flag onto the original and
                        // then merges the children.
                        if (modificationType == ModificationType.MERGE)
                        {
                            executeMerge(parameterToModify, modifyingParameter);
                            continue;
                        }
                        if (modificationType == ModificationType.DELETE)
                        {
                            // Removes the original parameter from its list at this position.
                            executeDelete(originalList, parameterToModify);
                            continue;
                        }
                        if (modificationType == ModificationType.DELETE_IF_VALUE_NOT_EQUAL)
                        {
                            string comparingValue = parameterToModify.getValue();
                            string str3 = modifyingParameter.getValue();
                            // A match means both values are null or the strings are equal.
                            // Example: original "X" and modifying "X" merge, while original "X"
                            // and modifying "Y" delete the original.
                            if (((comparingValue == null) && (str3 == null))
                                    || ((comparingValue != null) && java.lang.String.instancehelper_equals(comparingValue, str3)))
                            {
                                executeMerge(parameterToModify, modifyingParameter);
                                continue;
                            }
                            executeDelete(originalList, parameterToModify);
                            continue;
                        }
                        else
                        {
                            // After the three other types, only the command-type comparison
                            // remains valid; any other enum value throws with the type's name in
                            // the message.
                            if (modificationType != ModificationType.DELETE_IF_COMMAND_TYPE_NOT_EQUAL)
                            {
                                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterList).TypeHandle), "ParameterList_0016", new object[] {
                        modificationType.ToString()
                     }));
                            }
                            // A missing child list counts as a null command type. If a child list
                            // is a ParameterList without BI_COMMAND_TYPE, getValue throws instead
                            // of returning null.
                            string str5 = null;
                            if (childList != null)
                            {
                                str5 = childList.getValue("BI_COMMAND_TYPE");
                            }
                            string comparingValue = null;
                            if (list3 != null)
                            {
                                comparingValue = list3.getValue("BI_COMMAND_TYPE");
                            }
                            // Same rule as the value comparison: both null or equal strings merge,
                            // and any other combination deletes the original parameter.
                            if (((str5 == null) && (comparingValue == null))
                                    || ((str5 != null) && java.lang.String.instancehelper_equals(str5, comparingValue)))
                            {
                                executeMerge(parameterToModify, modifyingParameter);
                                continue;
                            }
                            executeDelete(originalList, parameterToModify);
                            continue;
                        }
                    }
                }
            }
        }

        // Writes the modifying value and path flag onto the original through modifyInternal, then
        // merges children only when both sides have them. Children that exist only on the
        // modifying side are not added.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            160, 0x4e, 0x67, 0x67, 0xa8, 0x6b, 0x6b, 0x67,
            0x67, 0xa7
         })]
        private static void executeMerge(IParameter parameterToModify, IParameter modifyingParameter)
        {
            string str = modifyingParameter.getValue();
            bool isPathValue = modifyingParameter.isPathValue();
            parameterToModify.modifyInternal(str, isPathValue);
            if (modifyingParameter.hasChildren() && parameterToModify.hasChildren())
            {
                IParameterList childList = parameterToModify.getChildList();
                IParameterList list2 = modifyingParameter.getChildList();
                modifyRecursive(childList, list2);
            }
        }

        // Removes the given parameter object from the list passed in, which is the list it was
        // read from.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 0x61, 0x67 })]
        private static void executeDelete(IParameterList originalList, IParameter parameterToModify)
        {
            originalList.remove(parameterToModify);
        }

        // Fills the original list from a defaults list. Each name and index missing in the
        // original gets a copy of the default at the same index. Parameters already present keep
        // their own value, and only their children are completed when the default has children.
        // Example: original A[0] and defaults A[0], A[1], B[0] add A[1] and B[0].
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            160, 200, 0x76, 0xb6, 0x87, 0x71, 0x8a, 0x97,
            0x8f, 0x91, 0x6a, 0x65, 0x6c, 0xac, 0x6c, 0xf8,
            0x33, 0xec, 0x3d, 0xeb, 0x55
         })]
        private static void completeRecursive(IParameterList originalList, IParameterListBase completingList)
        {
            // When both sides are ParameterList, the defaults' mixedWithDefaults flag replaces the
            // original's before any parameters are added.
            if ((originalList is ParameterList) && (completingList is ParameterList))
            {
                ((ParameterList)originalList).setMixedWithDefaults(((ParameterList)completingList).isMixedWithDefaults());
            }
            string[] names = completingList.getNames();
            string[] strArray2 = names;
            int length = strArray2.Length;
            int index = 0;
            for (; index < length; index++)
            {
                string str2 = strArray2[index];
                int[] indices = completingList.getIndicesWithoutCopyingWithUpperCaseName(str2);
                int[] numArray2 = indices;
                int indexCount = numArray2.Length;
                int indexPosition = 0;
                for (; indexPosition < indexCount; indexPosition++)
                {
                    int position = numArray2[indexPosition];
                    IParameter parameterToComplete;
                    if (!originalList.exists(str2, position))
                    {
                        // Copying keeps the original list from sharing parameter objects with the
                        // defaults, so later changes to one do not reach the other.
                        parameterToComplete = ((IParameterList) completingList).getParameter(str2, position).copy();
                        originalList.set(parameterToComplete, position);
                    }
                    else
                    {
                        parameterToComplete = originalList.getParameter(str2, position);
                        IParameter parameterDefault = ((IParameterList) completingList).getParameter(str2, position);
                        if (parameterDefault.hasChildren())
                        {
                            // Recursion happens only for parameters that already exist; the child
                            // list of the existing parameter receives the defaults' child list.
                            completeRecursive(parameterToComplete.getChildList(), (IParameterListBase) parameterDefault.getChildList());
                        }
                    }
                }
            }
        }

        // Plain getter for the flag that copyTo and completeRecursive carry along.
        public virtual bool isMixedWithDefaults()
        {
            return this.mixedWithDefaults;
        }

        // Plain setter; unlike the other writers it ignores the unmodifiable flag.
        public virtual void setMixedWithDefaults(bool mixedWithDefaults)
        {
            this.mixedWithDefaults = mixedWithDefaults;
        }

        // False when uninitialized; otherwise the name is upper-cased and the entry must hold a
        // parameter at exactly this index.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            160, 0xf6, 0x6b, 0xc2, 0x87, 0x89
         })]
        public virtual bool exists(string name, int index)
        {
            if (!this.isInitialized())
            {
                return false;
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            return this.existsWithUpperCaseName(upperCaseParameterName, index);
        }

        // Expects an upper-cased name. The name must have an entry, and that entry must return a
        // non-null parameter for this index.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 3, 0x6b, 0xa2, 0x72, 0x86, 130
         })]
        private bool existsWithUpperCaseName(string upperCaseParameterName, int index)
        {
            if (!this.isInitialized())
            {
                return false;
            }
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperCaseParameterName);
            if (entry == null)
            {
                return false;
            }
            if (entry.get(index) != null)
            {
                return true;
            }
            return false;
        }

        // Never returns null. An uninitialized list, an unknown name or an empty index all throw
        // ParameterList_0007 with the name, the index as text, and the list's XML on a new line.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x34, 130, 0x6b, 0x72, 0x66, 200, 0x66,
            0x67, 0x9b, 0xbf, 0x12
         })]
        private IParameter getParameterWithUpperCaseName(string upperCaseParameterName, int index)
        {
            IParameter parameter = null;
            if (this.isInitialized())
            {
                IParamterListEntry storedEntry = (IParamterListEntry) this.parameters.get(upperCaseParameterName);
                if (storedEntry != null)
                {
                    parameter = storedEntry.get(index);
                }
            }
            if (parameter == null)
            {
                string indexText = java.lang.Integer.ToString(index);
                string listText = new java.lang.StringBuilder("\n").append(this.ToString()).ToString();
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterList).TypeHandle), "ParameterList_0007", new object[] {
            upperCaseParameterName,
            indexText,
            listText
         }));
            }
            return parameter;
        }

        // Counts the indices of the entry, not the highest index; for example, indices 0 and 5
        // give 2. It is 0 when uninitialized or when the name is unknown.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x91, 0x6b, 0xa2, 0x72, 0x86, 0xa2, 0x87,
            0x83
         })]
        private int getNumberOfParametersWithUpperCaseName(string upperCaseParameterName)
        {
            if (!this.isInitialized())
            {
                return 0;
            }
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperCaseParameterName);
            if (entry == null)
            {
                return 0;
            }
            return entry.getIndexes().Length;
        }

        // The map stays null until the first write, so a new list is empty and uninitialized.
        [LineNumberTable(new byte[] { 13, 0x86 }), MethodImpl(MethodImplOptions.NoInlining)]
        public ParameterList()
        {
           
        }

        // Idempotent: a second call keeps the existing map, so calling it before each write costs
        // nothing and loses no data.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            40, 0x6b, 0xa1, 0x7f, 4
         })]
        private void initialize()
        {
            if (!this.isInitialized())
            {
                ParameterList list1 = this;
                java.util.TreeMap tm = new java.util.TreeMap();
                java.util.Map locthis1 = ((java.util.Map) tm);
                if ((!(tm is java.util.Map) && (tm != null)))
                    throw new java.lang.IncompatibleClassChangeError("java.util.Map");

                 list1.parameters = locthis1;
            }
        }

        // Copies each parameter of each entry through copy() and stores it at the same index in
        // the target, then carries over mixedWithDefaults. The unmodifiable flag is not carried
        // over. It reads the map directly, so callers must first make sure this list is
        // initialized.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x57, 0x6c, 120, 0x67, 0x76, 0x6a, 15,
            12, 0xe8, 0x48, 0x6c
         })]
        private void copyTo(ParameterList copy)
        {
            java.util.Collection entries = this.parameters.values();
            java.util.Iterator iterator2 = entries.iterator();
            while (iterator2.hasNext())
            {
                IParamterListEntry item = (IParamterListEntry) iterator2.next();
                int[] indices = item.getIndexes();
                int[] numArray2 = indices;
                int length = numArray2.Length;
                int index = 0;
                for (; index < length; index++)
                {
                    int i = numArray2[index];
                    IParameter parameter = item.get(i);
                    copy.set(parameter.copy(), i);
                }
            }
            copy.mixedWithDefaults = this.mixedWithDefaults;
        }

        // Core writer used by every other setter. A parameter that is not an IParamterListEntry is
        // wrapped in a new Parameter, so the map only stores entries. For a new name, index 0 uses
        // the parameter itself as the entry, and any other index starts a
        // SparseParameterListEntry. The entry's set returns the entry to keep, which replaces the
        // map value when it differs; a null return removes the key.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x9e, 0x5d, 0x43, 0x8b, 0x8b, 0x70, 0xac, 0x86,
            0x7f, 5, 0x72, 0x63, 0x6c, 0x66, 0x68, 0x65,
            0xc7, 0x7f, 0x2a, 0x68, 0x67, 0x6d, 0x65, 0xaf
         })]
        public virtual void set(IParameter parameter, int index)
        {
            object parameter1 = parameter;
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (!(parameter1 is IParamterListEntry))
            {
                parameter1 = new Parameter((IParameter) parameter1);
            }
            // Runs after the wrap and before the lookup, so the first write on a fresh list finds
            // a map to read and write.
            this.initialize();
            object castSource = parameter1;
            IParameter param1 =  castSource as IParameter;
            if ((!(castSource is IParameter)  && (castSource != null)))
                throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.parameter.IParameter");
            // The key is the upper-cased name, so writing "a" and then "A" at the same index hits
            // the same entry.
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(param1.getName());
            IParamterListEntry paramterListEntry = (IParamterListEntry) this.parameters.get(str);
            object entry = paramterListEntry;
            if (entry == null)
            {
                // With no entry yet, index 0 needs no container because the parameter is its own
                // entry; other indices need the sparse entry to record the gap.
                if (index == 0)
                {
                    entry = (IParamterListEntry) parameter1;
                }
                else
                {
                    entry = new SparseParameterListEntry();
                }
            }
            object entryToSet =  entry;
            IParameter paramFObj2 = (IParameter)parameter1;
            castSource = entryToSet;
            IParamterListEntry param4B = castSource as IParamterListEntry;
            if ((!(castSource is IParamterListEntry) && (castSource != null)))
                throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.parameter.IParamterListEntry");
            IParamterListEntry newEntry = ( param4B).set(paramFObj2, index);
            // Reference comparison: the map is only written when the entry object itself changed,
            // so updates inside the same entry cost no map write.
            if (newEntry != paramterListEntry)
            {
                if (newEntry == null)
                {
                    this.parameters.remove(str);
                }
                else
                {
                    this.parameters.put(str, newEntry);
                }
            }
        }

        // Upper-cases the name and returns the stored value. A missing parameter throws, while a
        // present parameter with a null value returns null.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 0xa2, 0x74, 0x87, 0x89 })]
        public virtual string getValue(string name, int index)
        {
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            string paramterValue = this.getValueWithUpperCaseName(upperParameterName, index);
            return paramterValue;
        }

        // Shares the lookup of getParameterWithUpperCaseName, so it throws on the same conditions.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0xa2, 0x7c, 0x89, 0x87
         })]
        private string getValueWithUpperCaseName(string upperCaseParameterName, int index)
        {
            IParameter parameter = this.getParameterWithUpperCaseName(upperCaseParameterName, index);
            string str = parameter.getValue();
            return str;
        }

        // Checking existence first turns a missing parameter into the default rather than an
        // exception. A parameter that exists but holds a null value still returns null, not the
        // default.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x90, 0xa2, 0x87, 0x6d, 0x69, 0x65, 0xa2
         })]
        public virtual string getValueWithDefault(string name, int index, string defaultValue)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            string constant;
            if (this.existsWithUpperCaseName(str, index))
            {
                constant = this.getValueWithUpperCaseName(str, index);
            }
            else
            {
                constant = defaultValue;
            }
            return constant;
        }

        // Throws ParameterList_0007 when missing; the conversion to bool is left to the parameter.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0xac, 0x87, 0x89
         })]
        public virtual bool getBooleanValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.getBooleanValue();
        }

        // The same default covers two cases: a missing parameter returns it directly, and a
        // present one passes it to the parameter's own getter with a default.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x9e, 0xc1, 0x63, 0x87, 0x6d, 0x69, 0x68, 0x65,
            0xa2
         })]
        public virtual bool getBooleanValueWithDefault(string name, int index, bool defaultValue)
        {
            int fallback = defaultValue ? 1 : 0;
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            int result;
            if (this.existsWithUpperCaseName(str, index))
            {
                IParameter parameter = this.getParameterWithUpperCaseName(str, index);
                result = parameter.getBooleanValueWithDefault(fallback != 0) ? 1 : 0;
            }
            else
            {
                result = fallback;
            }
            return result != 0;
        }

        // Throws when missing; the parameter does the int conversion.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0xdd, 0x87, 0x89
         })]
        public virtual int getIntValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.getIntValue();
        }

        // A missing parameter returns the default; a present one gets the same default for its own
        // fallback.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0xf4, 0x87, 0x6d, 0x69, 0x68, 0x65, 0xa2
         })]
        public virtual int getIntValueWithDefault(string name, int index, int defaultValue)
        {
            int result;
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            if (this.existsWithUpperCaseName(str, index))
            {
                IParameter parameter = this.getParameterWithUpperCaseName(str, index);
                result = parameter.getIntValueWithDefault(defaultValue);
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }

        // Throws when missing; the parameter does the double conversion.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa3, 14, 0x87, 0x89
         })]
        public virtual double getDoubleValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.getDoubleValue();
        }

        // Same pattern as the int version: a missing parameter returns the default, and a present
        // one forwards it to the parameter.
        public virtual double getDoubleValueWithDefault(string name, int index, double defaultValue)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            if (this.existsWithUpperCaseName(str, index))
            {
                return this.getParameterWithUpperCaseName(str, index).getDoubleValueWithDefault(defaultValue);
            }
            return defaultValue;
        }

        // Index-0 form of the double getter with a default.
        public virtual double getDoubleValueWithDefault(string name, double defaultValue)
        {
            return this.getDoubleValueWithDefault(name, 0, defaultValue);
        }

        // Finds the index by reference identity (==), not by value, so an equal but separate
        // parameter object gives -1. It is also -1 when uninitialized.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x23, 0x6b, 0xa2, 0x67, 0x88, 0x73, 0x8b,
            0x68, 0xe3, 60, 0xeb, 0x48
         })]
        public virtual int getIndex(IParameter parameter)
        {
            if (!this.isInitialized())
            {
                return -1;
            }
            string name = parameter.getName();
            int[] indices = this.getIndicesWithoutCopyingWithUpperCaseName(name);
            int[] numArray2 = indices;
            int length = numArray2.Length;
            int index = 0;
            for (; index < length; index++)
            {
                int i = numArray2[index];
                IParameter parameterToCheck = this.getParameterWithUpperCaseName(name, i);
                if (parameter == parameterToCheck)
                {
                    return i;
                }
            }
            return -1;
        }

        // Returns null when uninitialized or when the name has no entry. If the name exists but
        // the index is empty, it throws ParameterList_0007. Otherwise it asks the entry to clear
        // the index by setting null and stores the entry it returns, then drops the map if it
        // became empty.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa3, 0xf1, 0x8b, 0xab, 0x6b, 130, 0x8b, 0x8b,
            0x62, 0x6b, 0x72, 0x66, 0x68, 0x66, 0x67, 0x9b,
            0x9f, 0x12, 0xcf, 0x86
         })]
        private IParameter removeWithUpperCaseName(string upperCaseParameterName, int index)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (!this.isInitialized())
            {
                return null;
            }
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            IParameter param = null;
            if (this.isInitialized())
            {
                IParamterListEntry storedEntry = (IParamterListEntry) this.parameters.get(upperCaseParameterName);
                if (storedEntry != null)
                {
                    param = storedEntry.get(index);
                    if (param == null)
                    {
                        string indexText = java.lang.Integer.ToString(index);
                        string listText = new java.lang.StringBuilder("\n").append(this.ToString()).ToString();
                        dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                        throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterList).TypeHandle), "ParameterList_0007", new object[] {
                upperCaseParameterName,
                indexText,
                listText
             }));
                    }
                    // The entry's set(null, index) may return a different entry or null, and
                    // updateParamters records that result in the map.
                    this.updateParamters(upperCaseParameterName, storedEntry.set(null, index));
                }
            }
            // Returns the list to the uninitialized state after the last removal, so isInitialized
            // stays false for an emptied list.
            this.resetIfEmpty();
            return param;
        }

        // Does nothing without a map; with an empty map, it resets the map to null.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x38, 0x6b, 0xa1, 0x70, 0x86
         })]
        private void resetIfEmpty()
        {
            if (!this.isInitialized())
            {
                return;
            }
            if (this.parameters.isEmpty())
            {
                this.reset();
            }
        }

        // A null entry removes the key. After that removal the lookup returns null, so the
        // comparison does not put the null back. A non-null entry is put only when it differs from
        // the stored one.
        [LineNumberTable(new byte[] {
            0xa4, 0x72, 0x66, 0x8d, 0x72, 0x67, 0x8e
         }), MethodImpl(MethodImplOptions.NoInlining)]
        private void updateParamters(string upperCaseParameterName, IParamterListEntry newEntry)
        {
            if (newEntry == null)
            {
                this.parameters.remove(upperCaseParameterName);
            }
            IParamterListEntry entry2 = (IParamterListEntry) this.parameters.get(upperCaseParameterName);
            if (newEntry != entry2)
            {
                this.parameters.put(upperCaseParameterName, newEntry);
            }
        }

        // Upper-cases the name and removes one index. An unknown name returns null, but a known
        // name with an empty index throws.
        [LineNumberTable(new byte[] {
            0xa3, 0xe3, 0x8b, 0xcb, 0x87, 0x89
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter remove(string name, int index)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter removedParameter = this.removeWithUpperCaseName(upperCaseParameterName, index);
            return removedParameter;
        }

        // Builds a new Parameter from name and value, stores it through the core setter and
        // returns the built object. Example: set("a", "x", 2) on an empty list creates key "A"
        // with a sparse entry holding index 2.
        [LineNumberTable(new byte[] {
            0xa4, 0x8d, 0x8b, 0xab, 0x88, 0x88
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter set(string name, string value, int index)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            Parameter param = new Parameter(name, value);
            this.set(param, index);
            return param;
        }

        // Int form of the indexed setter; it builds a new Parameter and stores it through
        // set(IParameter, int).
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa4, 0xab, 0x8b, 0xab, 0x88, 0x88
         })]
        public virtual IParameter set(string name, int value, int index)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            Parameter param = new Parameter(name, value);
            this.set(param, index);
            return param;
        }

        // Double form of the indexed setter, with the same flag check and delegation.
        public virtual IParameter set(string name, double value, int index)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            Parameter param = new Parameter(name, value);
            this.set(param, index);
            return param;
        }

        // Bool form; the value goes through an int and back unchanged before the Parameter is
        // built.
        [LineNumberTable(new byte[] {
            0x9e, 0x38, 0x63, 0x8b, 0xab, 0x88, 0x88
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter set(string name, bool value, int index)
        {
            int param = value ? 1 : 0;
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            Parameter parameter = new Parameter(name, param != 0);
            this.set(parameter, index);
            return parameter;
        }

        // Walks both lists' enumerations in lockstep, so order matters and the counts must match.
        // It is false as soon as one side ends early, on the first pair that differs, or when the
        // compared list has elements left. A null argument gives false.
        [LineNumberTable(new byte[] {
            0x9e, 0x35, 0x83, 0x66, 0xa2, 0x67, 0x87, 0x65,
            0x6b, 130, 0x67, 0x68, 0x6d, 130, 0x66, 0x6d,
            0xa2, 0x6d, 0xe2, 0x31, 0xe8, 0x53, 0x6b, 0xa2
         }), MethodImpl(MethodImplOptions.NoInlining)]
        private bool isEqual(IParameterList parameterListToCompare, bool considerModificationType)
        {
            int considerType = considerModificationType ? 1 : 0;
            if (parameterListToCompare == null)
            {
                return false;
            }
            ParameterEnumeration originalParameters = this.getParameters();
            dramevel.ip.bi.@base.parameter.ParameterEnumeration parameterListToCompareParameters = parameterListToCompare.getParameters();
            while (originalParameters.hasMoreElements())
            {
                if (!parameterListToCompareParameters.hasMoreElements())
                {
                    return false;
                }
                IParameter param2 = originalParameters.nextElement();
                IParameter param3 = parameterListToCompareParameters.nextElement();
                // This first check ignores modification type. The branch below adds the
                // modification type only when considerModificationType says so.
                if (!param2.isEqualIgnoreModificationType(param3))
                {
                    return false;
                }
                if (considerType != 0)
                {
                    if (!param2.isEqual( param3))
                    {
                        return false;
                    }
                }
                else if (!param2.isEqualIgnoreModificationType(param3) )
                {
                    return false;
                }
            }
            // Elements left on the compared side mean it is longer, so the lists are not equal.
            if (parameterListToCompareParameters.hasMoreElements())
            {
                return false;
            }
            return true;
        }

        // Throws when missing; otherwise it reports whether the parameter holds a bool value.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 60, 0x87, 0x89
         })]
        public virtual bool hasBooleanValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.hasBooleanValue();
        }

        // Throws when missing; otherwise it reports whether the parameter holds an int value.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 0x51, 0x87, 0x89
         })]
        public virtual bool hasIntValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.hasIntValue();
        }

        // Throws when missing; otherwise it reports whether the parameter holds a double value.
        [LineNumberTable(new byte[] {
            0xa5, 0x66, 0x87, 0x89
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasDoubleValue(string name, int index)
        {
            string str = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParameter parameter = this.getParameterWithUpperCaseName(str, index);
            return parameter.hasDoubleValue();
        }

        // An uninitialized source gives a fresh uninitialized list. Otherwise every parameter is
        // copied to the same index. The copy's own unmodifiable flag starts false, whatever this
        // list's flag is.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x49, 0x86, 0x6b, 0xa2, 0x66, 0x87
         })]
        public virtual IParameterList copy()
        {
            ParameterList copy = new ParameterList();
            if (!this.isInitialized())
            {
                return copy;
            }
            copy.initialize();
            this.copyTo(copy);
            return copy;
        }

        // Removes from list1 each parameter that matches the one at the same name and index in
        // list2, ignoring modification type. If they do not match but both have children and equal
        // values (two nulls count as equal), it recurses into the children, so only the matching
        // children are removed. A null or empty list on either side stops it at once.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 0x77, 0x7f, 3, 0xa1, 0x67, 0x71, 0x6a, 
            0x77, 0x6f, 0xa5, 0x6c, 140, 0x8e, 0x6b, 0x65, 
            0x98, 0x69, 0x89, 0x9e, 0x69, 0x89, 0xe9, 0x2a, 
            15, 0xeb, 0x5e
         })]
        private static void subtractEqualParametersRecursive(IParameterList list1, IParameterList list2)
        {
            if (((list1 == null) || (list2 == null)) || (list1.isEmpty() || list2.isEmpty()))
            {
                return;
            }
            string[] names = list2.getNames();
            string[] strArray2 = names;
            int length = strArray2.Length;
            int index = 0;
            for (; index < length; index++)
            {
                string str2 = strArray2[index];
                // getIndices returns a copy, so removals from list1 cannot disturb this iteration
                // over list2.
                int[] indices = list2.getIndices(str2);
                int[] numArray2 = indices;
                int indexCount = numArray2.Length;
                int indexPosition = 0;
                for (; indexPosition < indexCount; indexPosition++)
                {
                    int position = numArray2[indexPosition];
                    if (list1.exists(str2, position))
                    {
                        IParameter param2;
                        IParameter param3 = list2.getParameter(str2, position);
                        if ((param2 = list1.getParameter(str2, position)).isEqualIgnoreModificationType(param3))
                        {
                            list1.remove(str2, position);
                        }
                        else if (param2.hasChildren() && param3.hasChildren())
                        {
                            string str = param2.getValue();
                            string str3 = param3.getValue();
                            // The reference test covers two null values, and the string comparison
                            // covers equal text.
                            if (((object) str == (object) str3) || ((str != null) && java.lang.String.instancehelper_equals(str, str3)))
                            {
                                IParameterList childList = param2.getChildList();
                                IParameterList list3 = param3.getChildList();
                                subtractEqualParametersRecursive(childList, list3);
                            }
                        }
                    }
                }
            }
        }

        // A parameter whose name equals the searched name exactly (case-sensitive) gives "/name".
        // Otherwise it prefixes its own name to the first path found in its children, and gives
        // null when nothing is found. Example: A with child B, searched for "B", gives "/A/B".
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 0xac, 0x71, 120, 0x6b, 0x67, 0x68, 0x6b,
            0x62, 0x6c, 0xbf, 15, 0xbf, 15
         })]
        private string getPathForRecursive(IParameter parameterToCheck, string parameterName)
        {
            if (java.lang.String.instancehelper_equals(parameterToCheck.getName(), parameterName))
            {
                return new java.lang.StringBuilder("/").append(parameterName).ToString();
            }
            if (parameterToCheck.hasChildren())
            {
                IParameterList childList = parameterToCheck.getChildList();
                java.util.ArrayList paths = childList.getPathsFor(parameterName);
                if (paths.size() == 0)
                {
                    return null;
                }
                if (paths.size() == 1)
                {
                    return new java.lang.StringBuilder("/").append(parameterToCheck.getName()).append((string) paths.get(0)).ToString();
                }
                return new java.lang.StringBuilder("/").append(parameterToCheck.getName()).append((string)paths.get(0)).ToString();
            }
            return null;
        }

        // Returns null when uninitialized.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 0xd7, 0x6b, 130, 0x66, 0x67
         })]
        public virtual UniqueParameterStorage getParametersBase()
        {
            if (!this.isInitialized())
            {
                return null;
            }
            ParameterList baseList = new ParameterList();
            this.copyTo(baseList);
            return baseList.getParametersBase();
        }

        // Enumerates a single-element list holding the name's entry; an unknown name or an
        // uninitialized list gives an empty enumeration.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x58, 0x6b, 0xcd, 0x67, 0x72, 0x66, 0xad
         })]
        public virtual ParameterEnumeration getParameters(string name)
        {
            if (!this.isInitialized())
            {
                return new ParameterEnumeration(EMPTY_COLLECTION);
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return new ParameterEnumeration(EMPTY_COLLECTION);
            }
            return new ParameterEnumeration(java.util.Collections.singletonList(entry));
        }

        // Creates the shared empty values once, before any instance is used.
        [LineNumberTable(new byte[] {
            0x9f, 0xaf, 0x8b, 0x8b, 0x8b, 0x8b, 0x8a
         })]
        static ParameterList()
        {
            EMPTY_STRING_ARRAY = new string[0];
            EMPTY_INT_ARRAY = new int[0];
            EMPTY_DOUBLE_ARRAY = new double[0];
            EMPTY_BOOLEAN_ARRAY = new bool[0];
            EMPTY_ORDERED_STRING_STORAGE = new dramevel.ip.bi.util.OrderedStringStorage();
            EMPTY_COLLECTION = java.util.Collections.emptyList();
        }
        // Shares the map of the given list through setupParameterList, so the two objects see the
        // same entries.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 0x16, 0x68, 0x67 })]
        public ParameterList(IParameterList parameterList)
        {
            this.setupParameterList(parameterList);
        }

        // Reports the flag that setUnmodifiable and setModifiable change.
        public virtual bool isUnmodifiable()
        {
            return this.unmodifiable;
        }

        // Idempotent, and returns this for chaining. The flag is set before the walk, so an empty
        // list is locked too. Each enumerated item gets setUnmodifiable, locking the parameters as
        // well as the list.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0x4e, 0x8b, 0xa2, 0x87, 0x6b, 0xc2, 0x67, 0x65,
            0x67, 7, 0xe8, 0x45
         })]
        public virtual IParameterList setUnmodifiable()
        {
            if (this.unmodifiable)
            {
                return this;
            }
            this.unmodifiable = true;
            if (!this.isInitialized())
            {
                return this;
            }
            ParameterEnumeration parameters = this.getParameters();
            while (parameters.hasMoreElements())
            {
                IParameter parameter = parameters.nextElement();
                parameter.setUnmodifiable();
            }
            return this;
        }

        // Clears the flag and unlocks only items that are Parameter instances; items of other
        // IParameter types keep their own state. It returns this for chaining.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            100, 0x8b, 0xa2, 0x87, 0x6b, 0xc2, 0x67, 0x65,
            0x67, 0x6b, 0xec, 0x3d, 0xe8, 70
         })]
        public virtual ParameterList setModifiable()
        {
            if (!this.unmodifiable)
            {
                return this;
            }
            this.unmodifiable = false;
            if (!this.isInitialized())
            {
                return this;
            }
            ParameterEnumeration parameters = this.getParameters();
            while (parameters.hasMoreElements())
            {
                IParameter parameter = parameters.nextElement();
                if (parameter is Parameter)
                {
                    ((Parameter)parameter).setModifiable();
                }
            }
            return this;
        }

        // Applies modifyRecursive only when both lists have content, so modifying an empty list
        // changes nothing.
        [LineNumberTable(new byte[] { 0x7f, 0x8b, 0xab, 0x76, 0x87 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void modify(IParameterList modifyingParameterList)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (!this.isEmpty() && (!modifyingParameterList.isEmpty()))
            {
                modifyRecursive(this, modifyingParameterList);
            }
        }

        // Unlike modify, this also runs on an empty list, and the first added default creates the
        // map. The argument must implement IParameterListBase for the cast.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            160, 0xbf, 0x8b, 0xab, 0x6c
         })]
        public virtual void complete(IParameterList completingParameterList)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            completeRecursive(this, (IParameterListBase) completingParameterList);
        }

        // Checks index 0 only, so a name stored only at index 3 gives false here but true from
        // existsAny.
        [LineNumberTable(new byte[] { 160, 0xea, 0x6b, 0xa2 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool exists(string name)
        {
            if (!this.isInitialized())
            {
                return false;
            }
            return this.exists(name, 0);
        }

        // True when the name has any entry, whatever its indices.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 20, 0x6b, 0xc2, 0x67
         })]
        public virtual bool existsAny(string name)
        {
            if (!this.isInitialized())
            {
                return false;
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            return this.parameters.containsKey(upperCaseParameterName);
        }

        // More than one stored index counts as multi-valued; for example, indices 0 and 3 give
        // true, and index 3 alone gives false.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x3a, 0x6b, 0xc2, 0x87
         })]
        public virtual bool isMultiValued(string name)
        {
            if (!this.isInitialized())
            {
                return false;
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            if (this.getNumberOfParametersWithUpperCaseName(upperCaseParameterName) > 1)
            {
                return true;
            }
            return false;
        }

        // Builds a new list holding the canonical form of each parameter at its original index.
        // Parameters whose canonical form is null are left out. Neither flag is carried over.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0x68, 0x86, 0x6b, 0xc2, 0x86, 0x6c, 120,
            0x68, 0x77, 0x6a, 0x69, 0x67, 0xea, 60, 12,
            0xe8, 0x4a
         })]
        public virtual IParameterList canonicalize()
        {
            ParameterList parameterList = new ParameterList();
            if (!this.isInitialized())
            {
                return parameterList;
            }
            parameterList.initialize();
            java.util.Collection entries = this.parameters.values();
            java.util.Iterator iterator2 = entries.iterator();
            while (iterator2.hasNext())
            {
                IParamterListEntry item = (IParamterListEntry) iterator2.next();
                int[] indices = item.getIndexes();
                int[] numArray2 = indices;
                int length = numArray2.Length;
                int index = 0;
                for (; index < length; index++)
                {
                    int i = numArray2[index];
                    IParameter parameter2 = item.get(i);
                    IParameter parameter = parameter2.canonicalize();
                    if (parameter != null)
                    {
                        parameterList.set(parameter, i);
                    }
                }
            }
            return parameterList;
        }

        // Number of indices stored under the name, after upper-casing; 0 when uninitialized or
        // unknown.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            161, 0x84, 0x6b, 0xc2, 0x87, 0x88
         })]
        public virtual int getNumberOfParameters(string name)
        {
            if (!this.isInitialized())
            {
                return 0;
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            int cnt = this.getNumberOfParametersWithUpperCaseName(upperCaseParameterName);
            return cnt;
        }

        // Unlike the uncopied lookup, it upper-cases the name and returns a fresh array, so
        // callers may change the result freely.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0xa7, 0x6b, 0xd0, 0x87, 0x88, 0x63, 0x87, 
            0x8a
         })]
        public virtual int[] getIndices(string name)
        {
            if (!this.isInitialized())
            {
                return (int[]) EMPTY_INT_ARRAY.Clone();
            }
            string upperCaseParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            int[] origIndices = this.getIndicesWithoutCopyingWithUpperCaseName(upperCaseParameterName);
            int length = origIndices.Length;
            int[] indices = new int[length];
            java.lang.System2.arraycopy(origIndices, 0, indices, 0, length);
            return indices;
        }

        // Treats the first element of the entry's index array as the minimum, so it relies on the
        // entry listing indices in ascending order. It is -1 when uninitialized, unknown or
        // without indices.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa1, 0xd4, 0x6b, 0xc2, 0x87, 0x72, 0x86, 0xa2, 
            0x67, 0x67, 0xa2, 0x84
         })]
        public virtual int getMinimumIndex(string name)
        {
            if (!this.isInitialized())
            {
                return -1;
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return -1;
            }
            int[] indices = entry.getIndexes();
            if (indices.Length == 0)
            {
                return -1;
            }
            int result = indices[0];
            return result;
        }

        // Takes the last element of the same array as the maximum, with the same -1 cases.
        [LineNumberTable(new byte[] {
            0xa1, 240, 0x6b, 0xc2, 0x87, 0x72, 0x86, 0xa2, 
            0x67, 0x67, 0xa2, 0x87
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getMaximumIndex(string name)
        {
            if (!this.isInitialized())
            {
                return -1;
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return -1;
            }
            int[] indices = entry.getIndexes();
            if (indices.Length == 0)
            {
                return -1;
            }
            int result = indices[indices.Length - 1];
            return result;
        }

        // Enumerates the map keys, which are the upper-cased names rather than the spelling used
        // when writing.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 12, 0x6b, 0x8d
         })]
        public virtual dramevel.ip.bi.util.StringEnumeration getNameEnumeration()
        {
            if (!this.isInitialized())
            {
                return EMPTY_ORDERED_STRING_STORAGE.stringEnumeration();
            }
            return new dramevel.ip.bi.util.StringEnumeration(this.parameters.keySet());
        }

        // Returns the upper-cased keys as a new array in map order; an uninitialized list gives an
        // empty clone.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa2, 0x17, 0x6b, 0x90, 0x6c
         })]
        public virtual string[] getNames()
        {
            if (!this.isInitialized())
            {
                return (string[]) EMPTY_STRING_ARRAY.Clone();
            }
            java.util.Set keys = this.parameters.keySet();
            return (string[]) keys.toArray(new string[keys.size()]);
        }

        // Index-0 shortcut; it throws like the indexed form when absent.
        [LineNumberTable(0x295), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter getParameter(string name)
        {
            return this.getParameter(name, 0);
        }

        // Index-0 shortcut for the string value.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x2dd)]
        public virtual string getValue(string name)
        {
            return this.getValue(name, 0);
        }

        // Index-0 shortcut for the string value with a default.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x2fa)]
        public virtual string getValueWithDefault(string name, string defaultValue)
        {
            return this.getValueWithDefault(name, 0, defaultValue);
        }

        // Index-0 shortcut for the bool value.
        [LineNumberTable(0x315), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanValue(string name)
        {
            return this.getBooleanValue(name, 0);
        }

        // Index-0 shortcut for the bool value with a default.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x32a)]
        public virtual bool getBooleanValueWithDefault(string name, bool defaultValue)
        {
            return this.getBooleanValueWithDefault(name, 0, defaultValue);
        }

        // Index-0 shortcut for the int value.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x346)]
        public virtual int getIntValue(string name)
        {
            return this.getIntValue(name, 0);
        }

        // Index-0 shortcut for the int value with a default.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x35b)]
        public virtual int getIntValueWithDefault(string name, int defaultValue)
        {
            return this.getIntValueWithDefault(name, 0, defaultValue);
        }

        // Index-0 shortcut for the double value.
        [LineNumberTable(0x377), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDoubleValue(string name)
        {
            return this.getDoubleValue(name, 0);
        }

        // Collects the value of each parameter in the entry's collection order into a new list and
        // enumerates it. An uninitialized list or an unknown name gives an empty enumeration.
        [LineNumberTable(new byte[] {
            0xa3, 0x36, 0x6b, 0xcd, 0x67, 0x72, 0x66, 0xad, 
            0x67, 0x6c, 0x7b, 0x2e, 0xa9
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.util.StringEnumeration getValueEnumeration(string name)
        {
            if (!this.isInitialized())
            {
                return EMPTY_ORDERED_STRING_STORAGE.stringEnumeration();
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return EMPTY_ORDERED_STRING_STORAGE.stringEnumeration();
            }
            java.util.Collection paramterCollection = entry.getParameters();
            java.util.ArrayList paramterList = new java.util.ArrayList(paramterCollection.size());
            java.util.Iterator iterator2 = paramterCollection.iterator();
            while (iterator2.hasNext())
            {
                IParameter parameter = (IParameter) iterator2.next();
                paramterList.add(parameter.getValue());
            }
            return new dramevel.ip.bi.util.StringEnumeration(paramterList);
        }

        // Sizes the array from the entry's parameter collection and fills it in iteration order,
        // so position in the array follows that order, not the stored index. Example: indices 0
        // and 4 give a two-element array.
        [LineNumberTable(new byte[] {
            0xa3, 0x4e, 0x6b, 0xd0, 0x67, 0x72, 0x66, 0x90, 
            0x67, 0x6c, 0x63, 0x7b, 0x6b, 6, 0xc9
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string[] getValues(string name)
        {
            if (!this.isInitialized())
            {
                return (string[]) EMPTY_STRING_ARRAY.Clone();
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return (string[]) EMPTY_STRING_ARRAY.Clone();
            }
            java.util.Collection paramterCollection = entry.getParameters();
            string[] parameterValues = new string[paramterCollection.size()];
            int index = 0;
            java.util.Iterator iterator2 = paramterCollection.iterator();
            while (iterator2.hasNext())
            {
                IParameter parameter = (IParameter) iterator2.next();
                parameterValues[index] = parameter.getValue();
                index++;
            }
            return parameterValues;
        }

        // Same walk as getValues, but each value comes from the parameter's int getter.
        [LineNumberTable(new byte[] {
            0xa3, 0x67, 0x6b, 0xd0, 0x67, 0x72, 0x66, 0x90, 
            0x67, 0x6c, 0x63, 0x7b, 0x6b, 6, 0xc9
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int[] getIntValues(string name)
        {
            if (!this.isInitialized())
            {
                return (int[]) EMPTY_INT_ARRAY.Clone();
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return (int[]) EMPTY_INT_ARRAY.Clone();
            }
            java.util.Collection paramterCollection = entry.getParameters();
            int[] parameterValues = new int[paramterCollection.size()];
            int index = 0;
            java.util.Iterator iterator2 = paramterCollection.iterator();
            while (iterator2.hasNext())
            {
                IParameter parameter = (IParameter) iterator2.next();
                parameterValues[index] = parameter.getIntValue();
                index++;
            }
            return parameterValues;
        }

        // Same walk as getValues, but each value comes from the parameter's double getter.
        [LineNumberTable(new byte[] {
            0xa3, 0x80, 0x6b, 0xd0, 0x67, 0x72, 0x66, 0x90, 
            0x67, 0x6c, 0x63, 0x7b, 0x70, 6, 0xc9
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double[] getDoubleValues(string name)
        {
            if (!this.isInitialized())
            {
                return (double[]) EMPTY_DOUBLE_ARRAY.Clone();
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return (double[]) EMPTY_DOUBLE_ARRAY.Clone();
            }
            java.util.Collection paramterCollection = entry.getParameters();
            double[] parameterValues = new double[paramterCollection.size()];
            int index = 0;
            java.util.Iterator iterator2 = paramterCollection.iterator();
            while (iterator2.hasNext())
            {
                IParameter parameter = (IParameter) iterator2.next();
                parameterValues[index] = parameter.getDoubleValue();
                index++;
            }
            return parameterValues;
        }

        // Same walk as getValues, but each value comes from the parameter's bool getter.
        [LineNumberTable(new byte[] {
            0xa3, 0x99, 0x6b, 0xd0, 0x67, 0x72, 0x66, 0x90, 
            0x67, 0x6c, 0x63, 0x7b, 0x6b, 6, 0xc9
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool[] getBooleanValues(string name)
        {
            if (!this.isInitialized())
            {
                return (bool[]) EMPTY_BOOLEAN_ARRAY.Clone();
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            IParamterListEntry entry = (IParamterListEntry) this.parameters.get(upperParameterName);
            if (entry == null)
            {
                return (bool[]) EMPTY_BOOLEAN_ARRAY.Clone();
            }
            java.util.Collection paramterCollection = entry.getParameters();
            bool[] parameterValues = new bool[paramterCollection.size()];
            int index = 0;
            java.util.Iterator iterator2 = paramterCollection.iterator();
            while (iterator2.hasNext())
            {
                IParameter parameter = (IParameter) iterator2.next();
                parameterValues[index] = parameter.getBooleanValue();
                index++;
            }
            return parameterValues;
        }

        // Adds up the parameter count of every entry, so a name with three indices adds 3.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa3, 0xbb, 0x6b, 130, 0x62, 0x7f, 3, 0x2e, 
            200
         })]
        public virtual int getNumberOfParameters()
        {
            if (!this.isInitialized())
            {
                return 0;
            }
            int count = 0;
            java.util.Iterator iterator2 = this.parameters.values().iterator();
            while (iterator2.hasNext())
            {
                IParamterListEntry entry = (IParamterListEntry) iterator2.next();
                count += entry.getParameters().size();
            }
            return count;
        }

        // Finds the parameter by reference identity through getIndex. If it is not stored in this
        // list, it throws ParameterList_0008 with the name and the list's XML.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa3, 0xcb, 0x8b, 0xab, 0x67, 0x88, 0x67, 0x9b, 
            0xbf, 14, 0x89, 0x66
         })]
        public virtual void remove(IParameter parameter)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            string name = parameter.getName();
            int index = this.getIndex(parameter);
            if (index == -1)
            {
                string value = new java.lang.StringBuilder("\n").append(this.ToString()).ToString();
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterList).TypeHandle), "ParameterList_0008", new object[] {
            name,
            value
         }));
            }
            this.removeWithUpperCaseName(name, index);
            this.resetIfEmpty();
        }

        // Removes only index 0. It returns null when the name is unknown and throws when the name
        // exists without index 0.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa4, 0x16, 0x8b, 0xab
         })]
        public virtual IParameter remove(string name)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.remove(name, 0);
        }

        // Drops the whole entry, so every index of that name goes at once, then resets the map if
        // nothing is left.
        [LineNumberTable(new byte[] {
            0xa4, 0x23, 0x8b, 0xab, 0x6b, 0xc1, 0x67, 0x8d, 
            0x66
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeAll(string name)
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (!this.isInitialized())
            {
                return;
            }
            string upperParameterName = dramevel.ip.bi.util.StringUtils.toUpperCase(name);
            this.parameters.remove(upperParameterName);
            this.resetIfEmpty();
        }

        // Drops the map outright, leaving an uninitialized list.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa4, 0x38, 0x8b, 0xab, 0x66
         })]
        public virtual void removeAll()
        {
            if (this.unmodifiable)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            this.reset();
        }

        // Compares with modification types taken into account.
        [LineNumberTable(0x58c), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEqual(IParameterList parameterListToCompare)
        {
            return this.isEqual(parameterListToCompare, true);
        }

        // Compares while ignoring modification types.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x591)]
        public virtual bool isEqualIgnoreModificationType(IParameterList parameterListToCompare)
        {
            return this.isEqual(parameterListToCompare, false);
        }

        // Index-0 shortcut for the bool check.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x5a5)]
        public virtual bool hasBooleanValue(string name)
        {
            return this.hasBooleanValue(name, 0);
        }

        // Index-0 shortcut for the int check.
        [LineNumberTable(0x5ba), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasIntValue(string name)
        {
            return this.hasIntValue(name, 0);
        }

        // Index-0 shortcut for the double check.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x5cf)]
        public virtual bool hasDoubleValue(string name)
        {
            return this.hasDoubleValue(name, 0);
        }

        // Subtracts from a copy, so this list stays unchanged and the result holds only what
        // differs from the argument.
        [LineNumberTable(new byte[] { 
            0xa5, 0x6f, 0x87, 0x87
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameterList subtractEqualParameters(IParameterList parameterListToSubtract)
        {
            IParameterList list = this.copy();
            subtractEqualParametersRecursive(list, parameterListToSubtract);
            return list;
        }

        // Gives each top-level parameter at most one path, so the result lists one path per
        // top-level branch that contains the name.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            0xa5, 0x9e, 0x66, 0x67, 0x65, 0x87, 0x69, 0x66, 
            0xe8, 0x3b, 0xe8, 0x48
         }), Signature("(Ljava/lang/String;)Ljava/util/ArrayList<Ljava/lang/String;>;")]
        public virtual java.util.ArrayList getPathsFor(string parameterName)
        {
            java.util.ArrayList paths = new java.util.ArrayList();
            ParameterEnumeration parameterList = this.getParameters();
            while (parameterList.hasMoreElements())
            {
                IParameter parameter = parameterList.nextElement();
                string path = this.getPathForRecursive(parameter, parameterName);
                if (path != null)
                {
                    paths.add(path);
                }
            }
            return paths;
        }

        // Maps each upper-cased name to the entry's own index array, not a copy. Unlike the other
        // getters, an uninitialized list gives null here rather than an empty map.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0xa5, 0xc2, 0x6b, 0xa2, 0x71, 0x7f, 3, 0x3f, 
            3, 0xa8
         }), Signature("()Ljava/util/Map<Ljava/lang/String;[I>;")]
        public virtual java.util.Map getIndices()
        {
            if (!this.isInitialized())
            {
                return null;
            }
            java.util.HashMap copy = new java.util.HashMap(this.parameters.size());
            java.util.Iterator iterator2 = this.parameters.entrySet().iterator();
            while (iterator2.hasNext())
            {
                java.util.MapEntry entry = (java.util.MapEntry) iterator2.next();
                copy.put((string) entry.getKey(), ((IParamterListEntry) entry.getValue()).getIndexes());
            }
            return copy;
        }

        // Forwards to getParameters(string) under the interface's return type.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), NameSig("getParameters", "(Ljava.lang.String;)Ldramevel.ip.bi.base.parameter.ParameterEnumeration;")]
        public virtual dramevel.ip.bi.@base.parameter.ParameterEnumeration getParametersBridge(string s)
        {
            return this.getParameters(s);
        }

        // Forwards to getParameters() under the interface's return type.
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), NameSig("getParameters", "()Ldramevel.ip.bi.base.parameter.ParameterEnumeration;")]
        public virtual dramevel.ip.bi.@base.parameter.ParameterEnumeration getParametersBridge()
        {
            return this.getParameters();
        }

        // The explicit interface method reaches the class overload through the forwarder.
        [HideFromJava]
        dramevel.ip.bi.@base.parameter.ParameterEnumeration IParameterList.getParameters(string name)
        {
            return this.getParametersBridge(name);
        }

        // The explicit interface method reaches the class overload through the forwarder.
        [HideFromJava]
        dramevel.ip.bi.@base.parameter.ParameterEnumeration IParameterList.getParameters()
        {
            return this.getParametersBridge();
        }
    }
}
