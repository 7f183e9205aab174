/*
 * Holds one level of a hierarchy: its number, name, unique name, caption and type, plus a list of
 * nodes that grows through addNode. The type arrives as an integer code and is mapped once in the
 * constructor through INALevelType.getLevelType. Equality and hashing use the level number, type,
 * unique name and node list but not the name or caption, so two levels that differ only in those
 * compare equal.
 */
using System;
using System.Collections.Generic;
using java;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy
{
[IKVM.Attributes.ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel"})]
public class INALevel
        : java.lang.Object
        , dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel
{
    internal string name;
    internal string levelUniqueName;
    internal int level;
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
    private string levelCaption;
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
    private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType
        levelType;
    // Nodes in insertion order. The constructor creates the list empty, and getNodes returns the
    // live list itself, so callers see and can change it.
    [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/query" +
        "view/hierarchy/INAQvNode;>;")]
    internal java.util.List nodes;

    public virtual string getLevelUniqueName ()
    {
        return levelUniqueName;
    }

    public virtual string getName ()
    {
        return name;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 22, (byte) 109
        })]
    public virtual void addNode (
        dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode
        node)
    {
        // Duplicates are kept. Because nodes feed equals and hashCode, adding a node changes both
        // results.
        nodes.add(node);
    }

    public virtual int getLevelNumber ()
    {
        return level;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 159, (byte) 173, (byte) 104, (byte) 104, 
        (byte) 103, (byte) 103, (byte) 103, (byte) 109, (byte) 107
        })]
    public INALevel(int level, string levelUniqueName,
	string levelCaption, string levelName, int levelType)
        : base()
    {
        {
            this.name = levelName;
        }
        {
            this.levelUniqueName = levelUniqueName;
        }
        this.level = level;
        {
            this.levelCaption = levelCaption;
        }
        {
            // The integer code is converted here; equals later compares the resulting object by
            // reference.
            this.levelType = INALevelType.getLevelType(levelType);
        }
        {
            this.nodes = new java.util.ArrayList();
        }
    }

    public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType
        getLevelType()
    {
        return levelType;
    }

    public virtual string getLevelText()
    {
        return levelCaption;
    }

    public virtual java.util.List getNodes()
    {
        return nodes;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 28, (byte) 98, (byte) 108, (byte) 127, 
        (byte) 3, (byte) 127, (byte) 3, (byte) 127, (byte) 3
        })]
    public override int hashCode()
    {
		// 31-based accumulation over level, type, unique name and nodes, with 0 for a null field.
		// For example, level 2 with every other field null steps through 33, 1023 and 31713 to
		// 983103.
		int result = 1;
        {
			int
				index0 = 31 * result;
			result = index0 + level;
        }
        {
			int
				index1 = 31 * result;
			result = index1 + (levelType == null ? 0 : levelType.GetHashCode
				());
        }
        {
			int
				index2 = 31 * result;
			result = index2 + (levelUniqueName == null ? 0 : levelUniqueName.GetHashCode());
        }
        {
			int
				index3 = 31 * result;
			// The node list is hashed, so the hash changes whenever a node is added; a level kept
			// in a hash-based collection must not gain nodes afterwards.
			result = index3 + (nodes == null ? 0 : ((java.lang.Object)nodes).GetHashCode
			());
        }
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 38, (byte) 103, (byte) 130, (byte) 102, 
        (byte) 130, (byte) 113, (byte) 130, (byte) 103, (byte) 113, (byte) 130, (byte) 113, (byte) 130, 
        (byte) 107, (byte) 107, (byte) 130, (byte) 118, (byte) 130, (byte) 107, (byte) 107, (byte) 130, 
        (byte) 118, (byte) 130
        })]
    public override bool equals(object obj)
    {
        if (this == obj)
        {
            return true;
        }
        if (obj == null)
        {
            return false;
        }
        // Requires an exact class match, so an instance of a subclass never equals an INALevel.
        if (this.getClass() != java.lang.Object.instancehelper_getClass(obj))
        {
            return false;
        }
		INALevel other = (INALevel) obj;
		if( level != ((INALevel) obj).level) {
			return false;
		}
		// Types compare by reference, not through equals.
		if( levelType != ((INALevel)  obj).levelType) {
			return false;
		}
        if (levelUniqueName == null)
        {
            if (other.levelUniqueName != null)
            {
                return false;
            }
        }
        else
        {
            if (
                !java.lang.String.instancehelper_equals(levelUniqueName, other.levelUniqueName
                ))
            {
                return false;
            }
        }
        if (nodes == null)
        {
            if (other.nodes != null)
            {
                return false;
            }
        }
        else
        {
            // Node lists compare through their own Equals.
            if (!((java.lang.Object)nodes).Equals(other.nodes
                ))
            {
                return false;
            }
        }
        return true;
    }
}
}
