using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;
using System.Reflection;
using System.Security;
using System.Xml;
using System.IO;
using System.Globalization;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Framework.Utils {
  public class CommonUtils {
    /// <summary>
    /// Liest den Wert des RegistryKeys. Fehler werden ig. geschluckt
    /// </summary>
    public static string RegistryGet(string iKey, string iSubKey) {
      // Every failure, including a missing key or value, comes back as an empty string, so callers
      // cannot tell "absent" from "unreadable" or from a stored empty value.
      try {
        RegistryKey vMachineLocalKey = Registry.CurrentUser;
        // Opened read-only under the current user hive; a null key means the path does not exist.
        RegistryKey vSubKey = vMachineLocalKey.OpenSubKey(iKey, false);
        if (vSubKey == null) {
          return "";
        }

        if (vSubKey.GetValue(iSubKey) == null) {
          return "";
        }

        return vSubKey.GetValue(iSubKey).ToString();
      } catch (SecurityException ex) {
        ex.ToString();
      } catch (UnauthorizedAccessException ex) {
        ex.ToString();
      } catch (Exception ex) {
        ex.ToString();
      }

      return "";
    }

    // GetMethodFromStack gibt den MethodBase-Wert einer bestimmten Methode aus dem Stack zurück
    // Eingabeparameter Wert ist um welche Methode aus dem Stack es sich handelt
    // 1 den nächsten in Vaterrichtung
    public static MethodBase GetMethodFromStack(int iCalls) {
      var vST = new StackTrace();
      // The +1 skips this method's own frame, so 0 is the direct caller and 1 the caller's caller.
      // A depth past the top of the stack gives a null frame and the next line throws.
      var vSF = vST.GetFrame(iCalls + 1);

      return vSF.GetMethod();
    }

    // Wir geben Klasse::Methode zurück, leider als string
    // Es wird eine Methode in der Callstackhierarchie vorher gesucht, z.B. die aufrufende Methode
    public static string DisplayClassAndMethod() {
      // Depth 1 from here is the method that called DisplayClassAndMethod, not this method itself.
      var vMB = GetMethodFromStack(1);
      return String.Format("{0}::{1} ", vMB.ReflectedType.Name, vMB.Name);
    }


    // CheckCaller prüft ob die aufrufende Funktion bestimmten Kriterien gleicht
    // An Kriterien gibt es den Tyh der Aufrufenden Klasse den Typ des Parameters
    // iCheckSubClasses, sowie den Methodennamen
    // Der Vorteil ist es, dass man im Debugger genau weiß was abgelaufen ist
    public static bool CheckCaller(Type iClass, bool iCheckSubClasses, string iMethodName) {
      bool vCheckCaller = true;
      // Depth 2 skips this method and its direct caller, so the check applies to whoever called
      // the method that asked.
      var vMB = GetMethodFromStack(2);

      vCheckCaller = (vMB.ReflectedType == iClass);
      if (!vCheckCaller && iCheckSubClasses) {
        vCheckCaller = (vMB.ReflectedType.IsSubclassOf(iClass));
      }

      // An empty method name means any method of the matching type passes.
      if (vCheckCaller && (iMethodName != "")) {
        vCheckCaller = (vMB.Name == iMethodName);
      }



      return vCheckCaller;
    }

    public static XmlNode XMLSelectSingleNode(XmlNode iXmlNode, string iNodeName) {
      // Always returns null, so XMLSelectSingleNodeAndReturnInnerText always returns null as well.
      return null;
    }

    public static string XMLSelectSingleNodeAndReturnInnerText(XmlNode iXmlNode, string iNodeName) {
      string vReturn = null;

      var vXmlNode = XMLSelectSingleNode(iXmlNode, iNodeName);
      if (vXmlNode != null) {
        vReturn = vXmlNode.InnerText;
      }

      return vReturn;
    }

    public static XmlNodeList XMLSelectNodes(XmlNode iXmlNode, string iNodeName) {
      return null;
    }

    // Eine Methode zum umdrehen eines Strings

    public static string Reverse(string source) {
      if (source == null) {
        // A null source throws here with a null message, rather than an ArgumentNullException.
        throw new NullReferenceException(source);
      }

      var vReversed = new char[source.Length];
      for (var vI = 0; vI < source.Length; vI++) {
        // Reverses by UTF-16 code unit, so a surrogate pair comes out with its halves swapped.
        vReversed[vI] = source[(source.Length - 1) - vI];
      }

      return new string(vReversed);
    }

    // Eine Methode um 2 String-Arrays zu vergleichen

    /// <summary>
    /// Compares two arrays of string if they're equal/do contain the same values
    /// Example: ['foo', 'bar'] vs. ['foo', 'bar'] -> TRUE
    /// Example: ['foo', 'bar'] vs. ['foo', 'bar', 'baz'] -> FALSE
    /// </summary>
    /// <param name="source">The array one has as a "master" so to speak</param>
    /// <param name="targets">The array is the same as the source or not</param>
    /// <returns>true/false depending on the comparison</returns>
    public static bool AreEqual(string[] source, string[] targets) {
      var vEqual = true;

      // if both arrays are empty, they're equal > exit
      if (IsEmpty(source) && IsEmpty(targets)) {
        vEqual = true;
      }
      // source is empty, targets is not > false
      else if (IsEmpty(source) && !IsEmpty(targets)) {
        vEqual = false;
      }
      // targets is empty, source is not > false
      else if (!IsEmpty(source) && IsEmpty(targets)) {
        vEqual = false;
      }
      // both arrays contain content
      // first check if the array lengths are the same
      else {
        if (source.Length != targets.Length) {
          vEqual = false;
        } else {
          for (var vN = 0; vN < source.Length; vN++) {
            // Elements are compared by position with ordinal string equality; two nulls at the
            // same index match.
            if (source[vN] == null && targets[vN] != null) {
              vEqual = false;
              break;
            }

            if (source[vN] != null && !source[vN].Equals(targets[vN])) {
              vEqual = false;
              break;
            }
          }
        }
      }


      return vEqual;
    }



    private static bool IsEmpty(string[] iValue) {
      var vEmpty = true;

      if ((iValue != null) && (iValue.Length != 0)) {
        vEmpty = false;
      }

      return vEmpty;
    }

    /// <summary>
    /// Accepts a drive letter or a leading backslash followed by backslash-separated segments.
    /// Example: "C:\dir\f.txt" matches, while a relative "dir\f.txt" does not.
    /// </summary>
    private static System.Text.RegularExpressions.Regex msPathRegex =
      new System.Text.RegularExpressions.Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$"
        , System.Text.RegularExpressions.RegexOptions.Compiled
        | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    /// <summary>
    /// Returns whether the given string is a valid file path or not
    /// </summary>
    public static bool IsValidFilePath(ref string iPath) {
      // The ref is only read here. A null path throws from IsMatch.
      return msPathRegex.IsMatch(iPath);
    }

    public static string GetNodeValueAsString(XmlNode iNode) {
      if (iNode == null) {
        throw new NullReferenceException("iNode is null");
      }

      // An element with no children, such as an empty tag, reads as null rather than "".
      if (iNode.FirstChild == null) {
        return null;
      }

      // Only the first child is read, and only when it is a plain text node; a CDATA or element
      // first child throws below.
      var vTextNode = iNode.FirstChild as XmlText;
      if (vTextNode != null) {
        return vTextNode.Data;
      }

      throw new Exception("Could not get the string value of node " + iNode.Name);
    }

    public static string GetNodeValueAsString(XmlNode iParentNode, string iSubNodeName) {
      if (iParentNode == null) {
        throw new NullReferenceException("iParentNode is null");
      }

      var vNode = GetNode(iSubNodeName, iParentNode);
      if (vNode != null) {
        return GetNodeValueAsString(vNode);
      }

      return null;
    }

    public static int GetNodeValueAsInt(XmlNode iParentNode, string iSubNodeName) {
      if (iParentNode == null) {
        throw new NullReferenceException("iParentNode is null");
      }

      var vNode = GetNode(iSubNodeName, iParentNode);
      if (vNode != null) {
        // A -1 return covers both a missing node and an unparsable value, and cannot be told apart
        // from a stored -1.
        var vValue = -1;
        if (GetValueNodeAsInt(vNode, out vValue)) {
          return vValue;
        }
      }

      return -1;
    }

    public static bool GetValueNodeAsInt(XmlNode iNode, out int oIntValue) {
      // A null string from an empty node makes TryParse return false and set the output to 0.
      return int.TryParse(GetNodeValueAsString(iNode), out oIntValue);
    }

    public static bool GetValueNodeAsBoolean(XmlNode iNode, out bool oBoolValue) {
      return bool.TryParse(GetNodeValueAsString(iNode), out oBoolValue);
    }

    public static bool GetValueNodeAsBoolean(XmlNode iParentNode, string iSubNodeName, out bool oBoolValue) {
      // A missing child gives a null node, and then false is returned with the output set to false.
      var vNode = GetNode(iSubNodeName, iParentNode);
      if (vNode == null) {
        oBoolValue = false;
        return false;
      }

      return GetValueNodeAsBoolean(vNode, out oBoolValue);
    }

    public static XmlNode GetNode(string name, XmlNode parent) {
      if (parent == null) {
        return null;
      }

      XmlNode mnode = null;
      // Only direct children are searched, by exact case-sensitive name; the first match wins.
      foreach (XmlNode curNode in parent.ChildNodes) {
        if (curNode.Name.Equals(name)) {
          mnode = curNode;
          break;
        }
      }

      return mnode;
    }

    public static XmlNode GetNode(string tagName, string attributeName, string attributeValue, XmlNode parent) {
      if (parent == null) {
        return null;
      }

      XmlNode mnode = null;
      var vParentChildNodes = parent.ChildNodes;
      foreach (XmlNode vCurNode in vParentChildNodes) {
        var vCurElement = vCurNode as XmlElement;
        if (vCurNode.Name.Equals(tagName) && (vCurElement != null) &&
            vCurElement.GetAttribute(attributeName).Equals(attributeValue)) {
          mnode = vCurNode;
          break;
        }
      }

      return mnode;
    }

    public static IEnumerable<T> GetEnumValues<T>() where T : struct, IConvertible {
      // The constraint alone cannot restrict T to enums, so this is checked at run time.
      if (!typeof(T).IsEnum) {
        throw new ArgumentException("T must be an Enum");
      }

      return Enum.GetValues(typeof(T)).Cast<T>();
    }



    public static int CountDecimalPlaces(double number) {
      // ToString uses the invariant culture, so the decimal separator is always ".".
      return CountDecimalPlaces(number.ToString(CultureInfo.InvariantCulture));
    }

    public static int CountDecimalPlaces(string doubleNumber) {
      // A string with no dot has no decimal places.
      // Example: "12.345" gives 3, "12" gives 0.
      var vDotIndex = doubleNumber.IndexOf(".");
      if (vDotIndex < 0) {
        return 0;
      }

      return doubleNumber.Substring(vDotIndex + 1).Length;
    }

    public static string CoGetServerFileNameWithoutExtension(string iServerFileName) {
      if (iServerFileName == null) {
        return null;
      }

      var vLastIndexOf = iServerFileName.LastIndexOf('.');
      // A dot at position 0 or no dot at all keeps the whole name, so ".profile" stays as it is.
      if (vLastIndexOf <= 0) {
        vLastIndexOf = iServerFileName.Length;
      }

      return iServerFileName.Substring(0, vLastIndexOf);
    }

    public static string CoGetExtension(string iPath) {
      if (string.IsNullOrEmpty(iPath)) {
        return "";
      }

      var vLastIndexOf = iPath.LastIndexOf('.');
      // The returned extension includes the dot. The last dot in the whole path is used, even one
      // inside a folder name.
      if (vLastIndexOf == -1) {
        return "";
      }

      var vExtension = iPath.Substring(vLastIndexOf);

      return vExtension;
    }

    public static string GetCodeBasePath(Assembly iAssembly = null) {
      // The code base is read as a URI so that escaped characters and the file: scheme are handled
      // before taking the folder.
      var vUri = new Uri((iAssembly ?? Assembly.GetExecutingAssembly()).EscapedCodeBase);
      var vFileInfo = new FileInfo(vUri.AbsolutePath);
      // Plus signs become spaces before unescaping, so a real "+" in the folder name is lost.
      return Uri.UnescapeDataString(vFileInfo.DirectoryName.Replace("+", " "));
    }

    /// <summary>
    /// CAUTION: Do not use this method in Runtime. It should only be used at design time to find the language folder of the solution being developed.
    /// Gets the language folder based on the given parameters
    /// </summary>
    /// <param name="iInstallerFilesLanguageFolderName">The name of the installer language folder which the method will search for if all other strategies fail</param>
    /// <param name="iDevEnvironmentVariableName">The name of the environment variable which has the path to the language folder (optional). Call Environment.GetEnvironmentVariable() to see which environment variables are available</param>
    /// <param name="iRelativeFolderForEnvVar">The relative folder of the language folder for the given environment variable (optional)</param>
    /// <param name="iSubFolder">An optional sub folder for the language folder in the code base path</param>
    public static string GetLanguageFolder(string iInstallerFilesLanguageFolderName, string iDevEnvironmentVariableName = null, string iRelativeFolderForEnvVar = null, string iSubFolder = null) {
      var vLangFolder = string.Empty;

      if (!string.IsNullOrEmpty(iDevEnvironmentVariableName)) {
        // If the environment variable points to an existing folder it wins, and no file-system
        // fallback is attempted.
        vLangFolder = GetEnvironmentVariableResolved(iDevEnvironmentVariableName);
      }

      if (!string.IsNullOrEmpty(vLangFolder) && Directory.Exists(vLangFolder)) {
        if (!string.IsNullOrEmpty(iRelativeFolderForEnvVar)) {
          vLangFolder = Path.Combine(vLangFolder, iRelativeFolderForEnvVar);

        }
      } else {
        // GetCallingAssembly refers to the assembly that called this method, so the search starts
        // next to the caller, not this framework.
        var vPath = GetCodeBasePath(Assembly.GetCallingAssembly());
        if (!string.IsNullOrEmpty(iSubFolder)) {
          vLangFolder = Path.Combine(vPath, iSubFolder, "Language");
        }
        else {
          vLangFolder = Path.Combine(vPath, "Language");
        }

        if (!Directory.Exists(vLangFolder)) {
          TraceLog.Warn(FrameworkLogCategory.Default, "Language folder: " + vLangFolder + " does not exist!");
          // This fallback uses this framework's own code base, not the caller's.
          vLangFolder = Path.Combine(GetCodeBasePath(), "InstallerFiles", iInstallerFilesLanguageFolderName);

        }
        else {
          TraceLog.Info(FrameworkLogCategory.Default, "Language folder: " + vLangFolder + " exists.");
        }

        if (!Directory.Exists(vLangFolder)) {
          TraceLog.Warn(FrameworkLogCategory.Default, "Language folder fallback 1: " + vLangFolder + " does not exist!");
          // Later fallbacks depend on the process working directory, which varies between hosts.
          vLangFolder = Path.Combine(Environment.CurrentDirectory, "Language");
          if (!Directory.Exists(vLangFolder)) {
            TraceLog.Warn(FrameworkLogCategory.Default, "Language folder fallback 2: " + vLangFolder + " does not exist!");
            vLangFolder = Path.Combine(Environment.CurrentDirectory, "InstallerFiles", iInstallerFilesLanguageFolderName);
            if (!Directory.Exists(vLangFolder) && vLangFolder.Contains("Plugins")) {
              TraceLog.Warn(FrameworkLogCategory.Default, "Language folder fallback 3: " + vLangFolder + " does not exist!");
              // Applies only when the working-directory path contains "Plugins"; it climbs two
              // levels before looking again.
              vLangFolder = Path.Combine(Environment.CurrentDirectory, "..\\..\\", "InstallerFiles", iInstallerFilesLanguageFolderName);
            }
          }
        }
      }

      // Any path that exists nowhere is still returned in full form, so callers must check it
      // exists.
      var vFinalLanguageFolder = Path.GetFullPath(vLangFolder);
      if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Trace)) {
        TraceLog.Info(FrameworkLogCategory.Default, "Final language folder: " + vLangFolder + " " + Directory.Exists(vFinalLanguageFolder));
      }

      return vFinalLanguageFolder;
    }

    /// <summary>
    /// This method is intentionally not a generic and would not provide any advantage for the caller besides extra code size.
    /// </summary>
    public static string GetEnvironmentVariableResolved(string iEnvironmentVar, EnvironmentVariableTarget iTarget = EnvironmentVariableTarget.Process) {

      var vEnvVar = Environment.GetEnvironmentVariable(iEnvironmentVar, iTarget);
      if (!string.IsNullOrEmpty(vEnvVar)) {
        // Expands %NAME% references within the value, so one variable may be set in terms of
        // others.
        vEnvVar = Environment.ExpandEnvironmentVariables(vEnvVar);
      }

      return vEnvVar;
    }
  }
}
