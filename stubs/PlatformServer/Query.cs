// Stand-in of the business-intelligence platform's web services: the queries of its Get call
// (SELECT ... FROM ... WHERE with =, <>, IN, LIKE, AND, OR and parentheses) over its objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace PlatformServer
{
    public class Query
    {
        private readonly List<string> _tokens;
        private int _position;

        private Query(string text)
        {
            _tokens = Regex.Matches(text, @"'(?:[^']|'')*'|<>|!=|[(),=*]|[^\s(),=*'<>!]+")
                .Cast<Match>().Select(m => m.Value).ToList();
        }

        /// <summary>The WHERE condition of a query, or null where it has none.</summary>
        public static Func<InfoObject, bool> Parse(string text)
        {
            var query = new Query(text);
            // Everything before WHERE is skipped, the SELECT list and the FROM table included. The
            // platform's query language allows an ORDER BY after the condition, but here it leaves
            // tokens over and ends in the fault below.
            while (query._position < query._tokens.Count && !query.Is("WHERE"))
            {
                query._position++;
            }
            if (query._position >= query._tokens.Count)
            {
                return null;
            }
            query._position++;
            var condition = query.Or();
            if (query._position != query._tokens.Count)
            {
                throw Faults.Create("Query", "The query '" + text + "' is not valid.");
            }
            return condition;
        }

        private bool Is(string word) => _position < _tokens.Count && string.Equals(_tokens[_position], word, StringComparison.OrdinalIgnoreCase);

        private string Next()
        {
            if (_position >= _tokens.Count)
            {
                throw Faults.Create("Query", "The query ends too early.");
            }
            return _tokens[_position++];
        }

        private Func<InfoObject, bool> Or()
        {
            var left = And();
            while (Is("OR"))
            {
                _position++;
                var l = left;
                var r = And();
                left = o => l(o) || r(o);
            }
            return left;
        }

        private Func<InfoObject, bool> And()
        {
            var left = Comparison();
            while (Is("AND"))
            {
                _position++;
                var l = left;
                var r = Comparison();
                left = o => l(o) && r(o);
            }
            return left;
        }

        private Func<InfoObject, bool> Comparison()
        {
            if (Is("("))
            {
                _position++;
                var inner = Or();
                Expect(")");
                return inner;
            }
            var property = Next();
            var op = Next().ToUpperInvariant();
            switch (op)
            {
                case "=":
                    var equal = Literal(Next());
                    return o => string.Equals(Value(o, property), equal, StringComparison.OrdinalIgnoreCase);
                case "<>":
                case "!=":
                    var other = Literal(Next());
                    return o => !string.Equals(Value(o, property), other, StringComparison.OrdinalIgnoreCase);
                case "LIKE":
                    var pattern = new Regex("^" + Regex.Escape(Literal(Next())).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
                    return o => Value(o, property) != null && pattern.IsMatch(Value(o, property));
                case "IN":
                    Expect("(");
                    var values = new List<string> { Literal(Next()) };
                    while (Is(","))
                    {
                        _position++;
                        values.Add(Literal(Next()));
                    }
                    Expect(")");
                    return o => values.Contains(Value(o, property), StringComparer.OrdinalIgnoreCase);
                default:
                    throw Faults.Create("Query", "The operator '" + op + "' is not known.");
            }
        }

        private void Expect(string token)
        {
            if (Next() != token)
            {
                throw Faults.Create("Query", "'" + token + "' is missing in the query.");
            }
        }

        private static string Literal(string token) =>
            token.StartsWith("'") ? token.Substring(1, token.Length - 2).Replace("''", "'") : token;

        /// <summary>An object's property by its query name (SI_NAME, SI_Kind, SI_PARENT_CUID, ...).</summary>
        private static string Value(InfoObject o, string property)
        {
            // Only these seven properties are known here. Any other SI_ property the platform
            // keeps gives null, so = and IN never match it, LIKE never matches it and <> always
            // does.
            switch (property.ToUpperInvariant().Replace("_", ""))
            {
                case "SICUID": return o.CUID;
                case "SIID": return o.ID.ToString();
                case "SINAME": return o.Name;
                case "SIKIND": return o.Kind;
                case "SIDESCRIPTION": return o.Description;
                case "SIPARENTCUID": return o.ParentCUID;
                case "SIOWNER": return o.Owner;
                default: return null;
            }
        }
    }
}
