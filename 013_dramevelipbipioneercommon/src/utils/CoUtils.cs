/*
 * Static helpers for reading a value from the current user's registry, for naming or checking the
 * calling method from the call stack, and for reading and writing XML nodes. XMLSelectSingleNode
 * and XMLSelectNodes run XPath and take the namespace prefix and manager from the CoSession
 * singleton. GetNode instead walks direct children by exact name, and GetNodeValueAsString,
 * GetValueNodeAsInt and GetValueNodeAsBoolean all end by reading a node's first text or CDATA
 * child. The remaining helpers handle file names, extensions, decimal places, formula prefixes and
 * Excel column letters. The only shared state is a precompiled path regex and two constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using dramevel.ip.bi.pioneer.common.main;
using Microsoft.Win32;

namespace dramevel.ip.bi.pioneer.common.utils
{
   public static class CoUtils
   {
      /// <summary>
      /// Serves as the digit table for the base-26 conversion in GetExcelColumnName: index 0 is 'A'
      /// and index 25 is 'Z'.
      /// </summary>
      public const string EXCEL_COLUMN_LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
      /// <summary>
      /// The highest 1-based column index that GetExcelColumnName accepts; larger values throw.
      /// </summary>
      public const uint MAX_EXCEL_COLUMN_COUNT = 16384;
      #region Fields
      /// <summary>
      /// Accepts a drive letter followed by a colon, or a leading backslash, and then either a
      /// single backslash or one or more backslash-led segments. Each segment must not start with a
      /// backslash and must not contain / : * ? &lt; &gt; " or |. "C:\", "C:\dir\a.txt" and
      /// "\\server\share" match; "C:" alone and relative "dir\a.txt" do not.
      /// </summary>
      private static Regex msPathRegex = new Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

      /// <summary>
      /// Evaluates to 26 and is the base used when dividing and taking remainders in
      /// GetExcelColumnName.
      /// </summary>
      private static readonly uint ExcelColumnLettersCount = (uint)EXCEL_COLUMN_LETTERS.Length;
      #endregion

      /// <summary>
      /// Opens iKey under HKEY_CURRENT_USER read-only and returns the named value as a string. An
      /// empty string is returned when the key is missing, the value is missing, or any exception
      /// is thrown, so callers cannot tell these cases apart.
      /// </summary>
      public static string registryGet(string iKey, string iSubKey)
      {
         try
         {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(iKey, false);

            if (key == null)
               return "";

            // GetValue returns null for a missing value name, and that null is checked before
            // ToString is called.
            if (key.GetValue(iSubKey) == null)
               return "";

            return (key.GetValue(iSubKey).ToString());
         }
         catch (System.Security.SecurityException eSecurity)
         {
            eSecurity.ToString();
         }
         catch (UnauthorizedAccessException eAccess)
         {
            eAccess.ToString();
         }
         catch (Exception e)
         {
            e.ToString();
         }

         return "";
      }

      /// <summary>
      /// Frame 0 is this method itself, so adding 1 makes iCalls count from the caller: 0 gives the
      /// method that called this one, 1 gives that method's caller, and so on.
      /// </summary>
      public static MethodBase GetMethodFromStack(int iCalls)
      {
         StackTrace stack = new StackTrace();
         StackFrame frame = stack.GetFrame(iCalls + 1);

          return (frame.GetMethod());
      }


       /// <summary>
       /// Passes 1 so that the frame read is the method that called DisplayClassAndMethod, not
       /// DisplayClassAndMethod itself. The result has the form "Class::Method " and ends with a
       /// space.
       /// </summary>
       public static string DisplayClassAndMethod()
       {
           var method = GetMethodFromStack(1);
           return $"{method.ReflectedType.Name}::{method.Name} ";
       }

      /// <summary>
      /// Check if method has been called from iClass::iMethod.
      /// </summary>
      /// <param name="iClass">Class that should call this method</param>
      /// <param name="iCheckSubClasses">allow subclasses of iClass as valid caller</param>
      /// <param name="iMethodName">Method name that should call this method. If NULL or empty any method will be alowed</param>
      /// <returns></returns>
      public static bool CheckCaller(Type iClass, bool iCheckSubClasses, string iMethodName)
      {
         bool lReturn = true;

         // Depth 2 skips CheckCaller and the method that invoked it, so the method checked is the
         // one that called the method using CheckCaller.
         MethodBase meth = GetMethodFromStack(2);

         // An exact type match is tried first. Subclasses are considered only when that fails and
         // iCheckSubClasses is set, and the method name is compared only after the type has
         // passed.
         lReturn = (meth.ReflectedType == iClass);

         if ((lReturn == false) && (iCheckSubClasses))
         {
            lReturn = (meth.ReflectedType.IsSubclassOf(iClass));
         }

         if (lReturn && !string.IsNullOrEmpty(iMethodName))
         {
            lReturn = (meth.Name == iMethodName);
         }

         return lReturn;
      }

      /// <summary>
      /// XPath 1.0 names without a prefix match only elements that have no namespace. So when the
      /// node has a namespace and the session supplies a manager, the name gets the session prefix,
      /// for example prefix "x" and "Item" give "x:Item". Only the start of iNodeName is prefixed,
      /// so a multi-step path such as "a/b" gets the prefix on its first step alone.
      /// </summary>
      public static XmlNode XMLSelectSingleNode(this XmlNode iXmlNode, string iNodeName)
      {
         XmlNamespaceManager namespaceManager = CoSession.Instance?.XmlNamespaceManager;
         XmlNode singleNode;
         if (iXmlNode.NamespaceURI != string.Empty && namespaceManager != null)
         {
            var xNamespace = CoSession.Instance?.XmlNamespace + ":";
            singleNode = iXmlNode.SelectSingleNode(xNamespace + iNodeName, namespaceManager);
         }
         else
         {
            singleNode = iXmlNode.SelectSingleNode(iNodeName);
         }

         return singleNode;
      }

      public static string XMLSelectSingleNodeAndReturnInnerText(this XmlNode xmlNode, string nodeName)
      {
         // Returns null instead of throwing when no node matches.
         return XMLSelectSingleNode(xmlNode, nodeName)?.InnerText;
      }

      public static XmlNodeList XMLSelectNodes(XmlNode iXmlNode, string iNodeName)
      {
         // Unlike XMLSelectSingleNode, this dereferences CoSession.Instance directly, so the
         // session must exist before the call.
         XmlNamespaceManager nmM = CoSession.Instance.XmlNamespaceManager;
         string Namespace = CoSession.Instance.XmlNamespace + ":";
         XmlNodeList singleNode = null;

         if (nmM != null
          && iXmlNode.NamespaceURI != "")
         {
            singleNode = iXmlNode.SelectNodes(Namespace + iNodeName, nmM);
         }
         else
         {
            singleNode = iXmlNode.SelectNodes(iNodeName);
         }

         return singleNode;
      }

      public static string Reverse(string source)
      {
          if (source == null)
          {
              throw new NullReferenceException(source);
          }

         // Fills the buffer from both ends, so "abc" becomes "cba" and an empty string becomes an
         // empty string.
         char[] reversed = new char[source.Length];

         for (int i = 0; i < source.Length; i++)
         {
            reversed[i] = source[source.Length - 1 - i];
         }

         return new string(reversed);
      }

      /// <summary>
      /// Treats null and a zero-length array as the same, so AreEqual(null, new string[0]) is true.
      /// Non-empty arrays must have equal length, and each pair of items must either both be null
      /// or be equal under ordinal string.Equals. For example {"a", null} equals {"a", null}, but
      /// {"a"} does not equal {"A"}.
      /// </summary>
      public static bool AreEqual(string[] source, string[] targets)
      {
         bool lRes = true;

         if (IsEmpty(source) && IsEmpty(targets)) lRes = true;
         else if (IsEmpty(source) && !IsEmpty(targets)) lRes = false;
         else if (!IsEmpty(source) && IsEmpty(targets)) lRes = false;
         else if (source.Length != targets.Length) lRes = false;
         else
         {
            for (int i = 0; i < source.Length; i++)
            {
               if (source[i] == null && targets[i] != null)
               {
                  lRes = false;
                  break;
               }

               // When source[i] is set and targets[i] is null, Equals(null) returns false, so that
               // case also ends the loop with false.
               if (source[i] != null && !source[i].Equals(targets[i]))
               {
                  lRes = false;
                  break;
               }
            }
         }

         return lRes;
      }

      public static bool IsValidFilePath(ref string iPath)
      {
         // Only tests the shape of the string against msPathRegex; it does not touch the file
         // system.
         return msPathRegex.IsMatch(iPath);
      }

      private static bool IsEmpty(string[] iValue)
      {
         bool empty = true;

         if (iValue != null && iValue.Length != 0) empty = false;

         return empty;
      }

      /// <summary>
      /// Null, empty and whitespace-only values produce no element at all, rather than an empty
      /// one. A null writer also writes nothing.
      /// </summary>
      public static void WriteElementStringIfNotEmpty(this XmlWriter writer, string elemLocalName, string value)
      {
         if (string.IsNullOrWhiteSpace(value))
         {
            return;
         }

         writer?.WriteElementString(elemLocalName, value);
      }

        /// <summary>
        /// Reads only the node's first child. That child's Data is returned when it is text or
        /// CDATA, null is returned when the node has no children, and any other first child, such
        /// as an element or a comment, throws ApplicationException.
        /// </summary>
        public static string GetNodeValueAsString(XmlNode iNode)
        {
            if (iNode == null)
            {
                throw new NullReferenceException("iNode is null");
            }

            if (iNode.FirstChild == null)
                return null;

            if (iNode.FirstChild is XmlText)
                return ((XmlText)iNode.FirstChild).Data;

            if (iNode.FirstChild is XmlCDataSection)
                return ((XmlCDataSection)iNode.FirstChild).Data;

            throw new ApplicationException("Could not get the string value of node " + iNode.Name);
        }




        /// <summary>
        /// Stricter than GetNodeValueAsString: only a CDATA first child is accepted, and a plain
        /// text child throws.
        /// </summary>
        public static string GetNodeCDataValueAsString(XmlNode iNode)
        {
            if (iNode == null)
            {
                throw new NullReferenceException("iNode is null");
            }

            if (iNode.FirstChild == null)
                return null;

            if (iNode.FirstChild is XmlCDataSection)
                return ((XmlCDataSection)iNode.FirstChild).Value;

            throw new Exception("Could not get the string value of node " + iNode.Name);
        }

        /// <summary>
        /// Finds the child through the XPath "./" + childNodeName, then converts it with
        /// Convert.ChangeType, which uses the current culture. A character-data node contributes
        /// its raw Data and an element contributes its concatenated InnerText. For example,
        /// &lt;n&gt;42&lt;/n&gt; read as int gives true and 42. A missing child or an unconvertible
        /// text such as "abc" gives false, with value left at default.
        /// </summary>
        public static bool TryGetChildNodeValue<T>(this XmlNode parent, string childNodeName, out T value)
        {
            value = default;
            XmlNode childNode = GetChildNode(parent, childNodeName);
            if (childNode == null)
            {
                return false;
            }

            try
            {
                string stringData = childNode is XmlCharacterData charNode ? charNode.Data : childNode.InnerText;
                value = (T)Convert.ChangeType(stringData, typeof(T));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // extension methods used in xml parsing.
        public static IList<T> GetChildNodeValuesAsList<T>(this System.Xml.XmlNode parentNode)
        {
            List<T> ret = new List<T>();

            // Each child is converted on its own, and children that fail conversion are silently
            // left out. For example, children "1", "x" and "3" read as int give [1, 3]. Comment
            // and preserved-whitespace nodes are child nodes too, so they are added whenever they
            // convert, which for string is always.
            IEnumerator xmlNodeListEnumerator = parentNode.ChildNodes.GetEnumerator();
            if (xmlNodeListEnumerator == null)
            {
                return ret;
            }

            while (xmlNodeListEnumerator.MoveNext())
            {
                if (!(xmlNodeListEnumerator.Current is System.Xml.XmlNode valueNode))
                {
                    break;
                }

                string stringValue = valueNode is XmlCharacterData charNode ? charNode.Data : valueNode.InnerText;

                try
                {
                    T value = (T)Convert.ChangeType(stringValue, typeof(T));
                    ret.Add(value);
                }
                catch
                {
                }
            }
            return ret;
        }

        public static string GetNodeValueAsString(this XmlNode iParentNode, string iSubNodeName)
        {
            if (iParentNode == null)
            {
                throw new NullReferenceException("iParentNode is null");
            }

            // GetNode compares the child's qualified Name exactly, including any prefix, and takes
            // the first match. A missing child gives null, while a child that is present but has a
            // non-text first child still throws.
            XmlNode subNode = GetNode(iSubNodeName, iParentNode);

            if (subNode != null)
            {
                return GetNodeValueAsString(subNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns -1 both when the child is missing and when its text is not accepted by
        /// int.TryParse.
        /// </summary>
        public static int GetNodeValueAsInt(XmlNode iParentNode, string iSubNodeName)
        {
            if (iParentNode == null)
            {
                throw new NullReferenceException("iParentNode is null");
            }

            XmlNode subNode = GetNode(iSubNodeName, iParentNode);

            if (subNode != null)
            {
                int myInt = -1;

                if (GetValueNodeAsInt(subNode, out myInt))
                {
                    return myInt;
                }
            }

            return -1;
        }

        public static bool GetValueNodeAsInt(this XmlNode iNode, out int oIntValue)
        {
          // An empty node yields a null string, which int.TryParse rejects, so the result is false
          // with oIntValue 0.
          return int.TryParse(GetNodeValueAsString(iNode), out oIntValue);
        }

        public static bool GetValueNodeAsBoolean(XmlNode iNode, out bool oBoolValue)
        {
            // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
            // whitespace; "1" and "yes" give false.
            return bool.TryParse(GetNodeValueAsString(iNode), out oBoolValue);
        }

        public static bool GetValueNodeAsBoolean(this XmlNode iParentNode, string iSubNodeName, out bool oBoolValue)
        {
            XmlNode subNode = GetNode(iSubNodeName, iParentNode);

            // A missing child is reported as false with oBoolValue false, the same as an
            // unparsable value.
            if (subNode == null)
            {
                oBoolValue = false;

                return false;
            }

            return GetValueNodeAsBoolean(subNode, out oBoolValue);
        }

        public static XmlNode GetChildNode(this XmlNode parent, string childNodeName)
        {
            // Uses XPath, so childNodeName may itself be an XPath step; a null parent gives null.
            return parent?.SelectSingleNode("./" + childNodeName);
        }

        public static XmlNode GetNode(string name, XmlNode parent)
        {
            if (parent == null)
            {
                return null;
            }

            XmlNode node = null;

            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child.Name.Equals(name))
                {
                    node = child;
                    break;
                }
            }

            return node;
        }

        public static XmlNode GetNode(string tagName, string attributeName, string attributeValue, XmlNode parent)
        {
            if (parent == null)
            {
                return null;
            }

            XmlNode node = null;

            foreach (XmlNode child in parent.ChildNodes)
            {
                // XmlElement.GetAttribute returns an empty string for a missing attribute, so an
                // attributeValue of "" also matches elements that lack the attribute. A null
                // attributeValue never matches.
                if (child.Name.Equals(tagName) && child is XmlElement element && element.GetAttribute(attributeName).Equals(attributeValue))
                {
                    node = child;
                    break;
                }
            }

            return node;
        }

        /// <summary>
        /// Counts decimal points of a double
        /// </summary>
        /// <param name="number"></param>
        /// <returns>decimalpoints</returns>
        public static int CountDecimalPlaces(double number)
        {
            // InvariantCulture guarantees '.' as the separator, for example 1.25 becomes "1.25"
            // and gives 2. Values that print in exponent form, such as 0.00001 printed as "1E-05",
            // have no '.' and give 0.
            return CountDecimalPlaces(number.ToString(CultureInfo.InvariantCulture));
        }

        public static int CountDecimalPlaces(string doubleNumber)
        {
            // Counts every character after the first '.', so "3.140" gives 3 and "12" gives 0.
            int dotIndex = doubleNumber.IndexOf(".");
            if (dotIndex < 0)
                return 0;

            return doubleNumber.Substring(dotIndex + 1).Length;
        }

        public static string CoGetServerFileNameWithoutExtension(string iServerFileName)
      {
         // don't process null input.
         if (iServerFileName == null)
            return null;

         // Everything from the last '.' onward is removed, so "a.b.xlsx" becomes "a.b". A name
         // whose only dot is at index 0, such as ".hidden", is kept whole because the check below
         // is <= 0 and not < 0.
         int iExtensionLen = iServerFileName.LastIndexOf('.');

         // name doesn't have an extension - return the name.
         if (iExtensionLen <= 0)
            iExtensionLen = iServerFileName.Length;

         return (iServerFileName.Substring(0, iExtensionLen));
      }

      /// <summary>
      /// The returned extension keeps its dot, for example "file.txt" gives ".txt". A name with no
      /// dot gives "", and ".hidden" gives ".hidden" in full.
      /// </summary>
      public static string CoGetExtension(string iPath)
      {
         // if the path is null or we were just given an empty string we can return early.
         if (string.IsNullOrEmpty(iPath))
            return "";
         // find the start of the extension
         int iStart = iPath.LastIndexOf('.');

         // name doesn't have an extension - return an empty string.
         if (iStart == -1)
            return "";
         else
            return iPath.Substring(iStart);
      }

      public static bool IsSapFormula(string iFormulaString)
      {
         if (string.IsNullOrEmpty(iFormulaString))
            return false;

         // Lower-casing makes the prefix test case-insensitive, so "=SAP(...)" and "BEx..." both
         // count. Any text that merely starts with "sap" or "bex" also counts.
         var formulaLower = iFormulaString.ToLower(System.Globalization.CultureInfo.CurrentCulture);

         var formulaPrefixList = new List<string>()
            {
               "_xll.sap",
               "sap",
               "=sap",
               "_xll.bex",
               "bex",
               "=bex"
            };

         return formulaPrefixList.Any(s => formulaLower.StartsWith(s));
      }


       /// <summary>
       /// Calculates excel column description from the indentification number
       /// </summary>
       /// <param name="iColumnIndex">Column number could potentially be up to 16384 (max excel column count)</param>
       /// <returns>Column description as letters (ie. A for first column, AA - 27th column)</returns>
       public static string GetExcelColumnName(uint iColumnIndex)
      {
         if (iColumnIndex == 0)
         {
            return null;
         }

         if (iColumnIndex > MAX_EXCEL_COLUMN_COUNT)
         {
            throw new ArgumentOutOfRangeException($"Provided {iColumnIndex} though supported maximum column index (1-based) is {MAX_EXCEL_COLUMN_COUNT}");
         }

         var wStringBuilder = new StringBuilder();

         // Converts to 0-based so the first remainder maps straight to a letter. Each further
         // digit takes one away before dividing because this numbering has no zero digit. For
         // example, 28 becomes 27: 27 % 26 = 1 gives 'B' and 27 / 26 = 1; then 1 - 1 = 0 gives
         // 'A', making "AB". The maximum, 16384, gives "XFD".
         iColumnIndex--;

         do
         {
            if (wStringBuilder.Length > 0)
            {
               iColumnIndex--;
            }

            // Letters are inserted at the front because the remainders come out least significant
            // first.
            wStringBuilder.Insert(0, EXCEL_COLUMN_LETTERS[(int)(iColumnIndex % ExcelColumnLettersCount)]);

            iColumnIndex /= ExcelColumnLettersCount;
         } while (iColumnIndex > 0);

         return wStringBuilder.ToString();
      }
   }
}
