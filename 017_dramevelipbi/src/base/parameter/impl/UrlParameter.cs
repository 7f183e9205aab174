/*
 * Splits a hierarchical parameter name into its parent path, its own name and an optional numeric
 * index, and keeps them with the value, a modification type and a path flag. The constructor does
 * all of the parsing; the getters only return what it stored. nameParts keeps the ancestors in
 * order, so getLevel is their count and getNamePartsEnumeration walks them from the top.
 */
namespace dramevel.ip.bi.@base.parameter.impl{
    public  class UrlParameter : java.lang.Object
    {
  /// <summary>
  /// Stays 0 when the name has no numeric index suffix; ToString treats 0 as having no index.
  /// </summary>
  private int index;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private string fullName;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private string value;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private dramevel.ip.bi.@base.parameter.ModificationType modificationType;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private bool pathValue;

  /// <summary>
  /// Holds only the ancestor segments, because the constructor moves the last segment into name.
  /// </summary>
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private dramevel.ip.bi.util.OrderedStringStorage nameParts;

  private string name;

  public virtual  string getName()
  {
    return this.name;
  }

  public virtual  string getValue()
  {
    return this.value;
  }

  public virtual  dramevel.ip.bi.@base.parameter.ModificationType getModificationType()
  {
    return this.modificationType;
  }

  public virtual  bool isPathValue()
  {
    return this.pathValue;
  }

  public virtual  int getIndex()
  {
    return this.index;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(170)]
  public virtual  int getLevel()
  {
    return this.nameParts.size();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 127, 99, 232, 47, 231, 82, 103, 103, 103, 167, 139, 113, 137, 101, 103, 12, 232, 70, 111, 115, 110, 133, 199, 143, 104, 191, 2, 108, 108, 190})]
  public  UrlParameter(string fullName, string value, dramevel.ip.bi.@base.parameter.ModificationType modificationType, bool isPathValue, string childSeparator, string indexSeparator)
  {
    this.index = 0;
    this.fullName = fullName;
    this.value = value;
    this.modificationType = modificationType;
    this.pathValue = isPathValue;
    this.nameParts = new dramevel.ip.bi.util.OrderedStringStorage();
    java.util.StringTokenizer tokenizer;
    string token;
    int lastIndex;
    if (java.lang.String.instancehelper_length(this.fullName) > 0)
    {
      // StringTokenizer treats every character of childSeparator as a delimiter and skips empty
      // segments, so "a..b" gives the parts a and b.
      tokenizer = new java.util.StringTokenizer(fullName, childSeparator);
      while (tokenizer.hasMoreTokens())
      {
        token = tokenizer.nextToken();
        this.nameParts.addElement(token);
      }

      // Example with childSeparator "." and indexSeparator "_": "a.b.c_3" tokenizes to a, b, c_3;
      // name becomes "c_3" and nameParts keeps a and b, so getLevel returns 2.
      lastIndex = this.nameParts.size() - 1;
      this.name = this.nameParts.elementAt(lastIndex);
      this.nameParts.removeElementAt(lastIndex);
    }
    else
    {
      // An empty full name produces no parts, so getLevel returns 0.
      this.name = fullName;
    }

    // The last occurrence is used, so only the final suffix can become the index.
    int separatorPosition = java.lang.String.instancehelper_lastIndexOf(this.name, indexSeparator);
    if (separatorPosition != -1)
    {
      string suffix = java.lang.String.instancehelper_substring(this.name, separatorPosition + java.lang.String.instancehelper_length(indexSeparator), java.lang.String.instancehelper_length(this.name));
      // A non-numeric suffix leaves the name and index 0 unchanged, e.g. "c_x" stays "c_x".
      if (dramevel.ip.bi.@base.parameter.impl.Parameter.isInt(suffix, 0))
      {
        this.index = dramevel.ip.bi.@base.parameter.impl.Parameter.stringToInt(suffix);
        // Continuing the example, "3" becomes index 3 and the name is cut to "c", dropping the
        // separator and suffix.
        this.name = java.lang.String.instancehelper_substring(this.name, 0, separatorPosition - java.lang.String.instancehelper_length(indexSeparator) + 1);
      }

    }

  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(161)]
  public virtual  dramevel.ip.bi.util.StringEnumeration getNamePartsEnumeration()
  {
    return this.nameParts.stringEnumeration();
  }

  public virtual  string getFullName()
  {
    return this.fullName;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{160, 64, 159, 12, 107, 191, 7, 112, 191, 12, 107, 187})]
  [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
  public override string ToString()
  {
    // Example: name "c", value "x", index 3, MERGE and no path flag give "c=x - 3"; each
    // non-default part is appended after " - ".
    string result = new java.lang.StringBuilder(java.lang.String.valueOf(this.name)).append("=").append(this.value).ToString();
    if (this.index != 0)
    {
      result = new java.lang.StringBuilder(java.lang.String.valueOf(result)).append(" - ").append(this.index).ToString();
    }

    // MERGE is treated as the default type and is left out of the text.
    if ((object)this.modificationType != (object)dramevel.ip.bi.@base.parameter.ModificationType.MERGE)
    {
      result = new java.lang.StringBuilder(java.lang.String.valueOf(result)).append(" - ").append(this.modificationType.ToString()).ToString();
    }

    if (this.pathValue)
    {
      result = new java.lang.StringBuilder(java.lang.String.valueOf(result)).append(" - path").ToString();
    }

    return result;
  }

    }
}
