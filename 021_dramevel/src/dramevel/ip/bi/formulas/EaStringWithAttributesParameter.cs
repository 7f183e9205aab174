using System;
using System.Collections.Generic;
using System.Text;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// Added in 1.15
	/// Represents a string parameter that contains attributes.
	/// An attribute with name 'name' and value 'value' can be specified in the string parameter as follows:
	/// 'string parameter with attribute {name=value}'  
	/// Escaping can be done with a backslash as follows: \ (this is in followups redundant) 
	/// \{name1=value1\} This is NOT an attribute!
	/// Attributes are styled as a key value pair seperated with equal sign:
	/// 'string parameter with attribute {name=value}'   -->>  name: name, value: value
	/// 'string parameter with attribute {name==value}'  -->>  name: name, value: =value
	/// 'string parameter with attribute {name=\=value}' -->>  name: name, value: \=value
	/// </summary>
	public class EaStringWithAttributesParameter : EaStringParameter
	{
		// the escape characters definitions
		const char EscapeChar = '\\';
		// the attributes definitions
		const char OpenAttributeBracket = '{';
		const char CloseAttributeBracket = '}';
		const char EqualsSign = '=';

		// flag that indicates if the attributes have been parsed
		private bool _attributesParsed;
		// the value without the attributes (escaped)
		private string _valueWithoutAttribute;
		/// <summary>
		/// Same text as _valueWithoutAttribute, but escape characters outside attributes are kept.
		/// </summary>
		private string _unescapedValueWithoutAttribute;
		// the attributes dictionary
		private Dictionary<string, string> _attributes;
		/// <summary>
		/// Maps each name to its raw text between the braces so GetValueWithoutAttribute can remove
		/// that exact text again.
		/// </summary>
		private Dictionary<string, string> _attributeDefinitions;

		/// <summary>
		/// Ctr.
		/// </summary>
		public EaStringWithAttributesParameter()
		{
		}
		/// <summary>
		/// Ctr.
		/// </summary>
		public EaStringWithAttributesParameter(string value) : base(value)
		{
		}
		/// <summary>
		/// Returns true if attributes  are present in the StringValue.
		/// </summary>
		public bool HasAttributes()
		{
			ParseAttributes();
			return (_attributes != null && _attributes.Count > 0);
		}
		/// <summary>
		/// Returns true if the named attribute is present.
		/// </summary>
		public bool HasAttribute(string name)
		{
			if (!HasAttributes())
			{
				return false;
			}
			return _attributes.ContainsKey(name);
		}
		/// <summary>
		/// Gets the value of a named attribute. 
		/// Returns null if the attribute is not present in StringValue.
		/// </summary>
		public string GetAttribute(string name)
		{
			if (!HasAttribute(name))
			{
				return null;
			}
			return _attributes[name];
		}
		/// <summary>
		/// Gets the value of the StringValue without any attributes present.
		/// The value returned is the value with escapes ('\') removed!
		/// </summary>
		public string GetValueWithoutAttributes(bool ignoreEscapingForSlashHashAndSlashDoubleHash = false)
		{
			//
			// Must always call ParseAttributes() first!
			//
			ParseAttributes();
			//
			//Added in 1.18/4. We need this functionality to replace variables inner source code and store the result in
			// variables
			if (ignoreEscapingForSlashHashAndSlashDoubleHash && _unescapedValueWithoutAttribute != null)
			{
				// Only the exact values "\#" and "\##" are returned with their backslash; every
				// other value comes back with escapes removed.
				if (_unescapedValueWithoutAttribute.EndsWith("#")) //Early exit to save resources
				{
					if (_unescapedValueWithoutAttribute.Equals("\\#"))
					{
						return (string)_unescapedValueWithoutAttribute.Clone();
					}

					if (_unescapedValueWithoutAttribute.Equals("\\##"))
					{
						return (string)_unescapedValueWithoutAttribute.Clone();
					}
				}
			}

			return _valueWithoutAttribute;
		}
		/// <summary>
		/// Gets the value of a the StringValue without the specified attribute present. 
		/// If the attribute is not present the StringValue is returned.
		/// </summary>
		public string GetValueWithoutAttribute(string name)
		{
			//
			// Must always call ParseAttributes() first!
			//
			ParseAttributes();

			if (!HasAttribute(name))
			{
				return StringValue;
			}
			// Only the last definition of a repeated name is stored, so an earlier duplicate with
			// different text stays in the result.
			return StringValue.Replace(OpenAttributeBracket + _attributeDefinitions[name] + CloseAttributeBracket, string.Empty);
		}
		/// <summary>
		/// Performs the parsing of the attributes present in the string value.
		/// Performing the parse of the attribute is done lazy. It is done only on the first access of one of the methods in the public API.
		/// Type A, pseudo token { | } | \ | other  // parse ok
		/// Type B, pseudo token { | } | \ | end // parse error -> nothing is touched
		/// Type C, pseudo token { | } | end // parse error  -> nothing is touched
		/// Pseudotoken: '{' | '}' | '\' | x of 1..n x | end
		/// Example string: 'ab{attr1=1,attr2={effort=high}}nohhh\{anno=3\}suff\}end'
		/// </summary>
		private void ParseAttributes()
		{
			if (_attributesParsed == false)
			{
				// With a null or empty value no dictionaries are created, so HasAttributes returns
				// false and the private dictionaries stay null.
				if (String.IsNullOrEmpty(StringValue))
				{
					_valueWithoutAttribute = StringValue;
				}
				else
				{
					//
					// We must initialize the dictionary, because with no attributes specified it must have the Count 0 and not null.
					//
					_attributes = new Dictionary<string, string>();
					_attributeDefinitions = new Dictionary<string, string>();
					//Added for issue UI5-29652 (blocking)
					var escapedValue = new StringBuilder(StringValue.Length);
					var unescapedValue = new StringBuilder(StringValue.Length);
					var attributeDefinition = new StringBuilder(StringValue.Length);
					var escaped = false;
					var inAttribute = false;
					for (var i = 0; i < StringValue.Length; i++)
					{
						var c = StringValue[i];
						if (!escaped)
						{
							if (c == EscapeChar)
							{
								// Inside an attribute the backslash is dropped, except before '='
								// where it is re-added so ParseAttribute can tell an escaped '='
								// from the separator.
								if (!inAttribute)
								{
									unescapedValue.Append(c);
								}
								escaped = true;
								continue;
							}
							if (!inAttribute && c == OpenAttributeBracket)
							{
								inAttribute = true;
								continue;
							}

							// Braces do not nest: the first unescaped '}' closes the attribute, so
							// "{a={b=c}}" ends after "c" and leaves a literal "}".
							if (inAttribute && c == CloseAttributeBracket)
							{
								inAttribute = false;
								var attrDef = attributeDefinition.ToString();
								string name;
								string value;
								if (ParseAttribute(attrDef, out name, out value))
								{
									// A later attribute with the same name overwrites an earlier
									// one.
									_attributes[name] = value;
									_attributeDefinitions[name] = attrDef;
								}
								attributeDefinition.Clear();
								continue;
							}
						}
						else
						{
							escaped = false;
							if (inAttribute && c == EqualsSign)
							{
								//
								// Add escape sign to escape the equal sign. This style is required when parsing the attribute name and value
								//
								attributeDefinition.Append(EscapeChar);
							}
						}
						if (!inAttribute)
						{
							escapedValue.Append(c);
							unescapedValue.Append(c);
						}
						else
						{
							attributeDefinition.Append(c);
						}
					}
					_valueWithoutAttribute = escapedValue.ToString();
					_unescapedValueWithoutAttribute = unescapedValue.ToString();

					// An unclosed '{' is put back as literal text, e.g. "ab{x" still gives "ab{x";
					// escapes inside that tail stay removed.
					if (inAttribute)
					{
						//Issue UI5-29652 (blocking): Don't append the '\', don't touch the string
						_valueWithoutAttribute = _valueWithoutAttribute + OpenAttributeBracket + attributeDefinition.ToString();
					}
				}
				_attributesParsed = true;
			}
		}
		/// <summary>
		/// Parse Attributes style 'name1=val2'
		/// </summary>
		private bool ParseAttribute(string attributeDefinition, out string name, out string value)
		{
			name = null;
			value = null;
			if (string.IsNullOrEmpty(attributeDefinition))
			{
				return false;
			}

            //remove the attributes part, 1.18 fix huge string performance
			//Added 1.18/2 because the same part was called a lot (e.g. Cell split with string to array
		    var escaped = false;
		    // Index of the first unescaped '=' in the text with escapes removed; offset counts the
		    // backslashes skipped so far.
		    var equalPos = -1;
			var offset = 0;
			//Added in 1.18/2 because this is a entry point to a loop, that is used heavily		    
		    var valueBuilder = new StringBuilder(attributeDefinition.Length);

		    // Without '=' the builder stays empty, so name becomes "" and the definition is
		    // rejected.
		    if (attributeDefinition.Contains("="))
		    {
		        for (var i = 0; i < attributeDefinition.Length; i++)
		        {
		            var c = attributeDefinition[i];
		            if (!escaped)
		            {
		                if (c == EscapeChar)
		                {
		                    escaped = true;
		                    continue;
		                }
		                if (c == EqualsSign && equalPos < 0)
		                {
		                    equalPos = i - offset;
		                }
		            }
		            else
		            {
		                offset++;
		                escaped = false;
		            }
		            valueBuilder.Append(c);
		        }
			}

			var tmp = valueBuilder.ToString();
			// With no separator the whole text is the name and the value is null.
			if (equalPos < 0 || equalPos > tmp.Length)
			{
				name = tmp;
				value = null;
			}
			else
			{
				name = tmp.Substring(0, equalPos);
				value = tmp.Substring(equalPos + 1);
			}
			// Definitions with an empty name, such as "=x", are rejected.
			return !string.IsNullOrEmpty(name);
		}
	}
}
