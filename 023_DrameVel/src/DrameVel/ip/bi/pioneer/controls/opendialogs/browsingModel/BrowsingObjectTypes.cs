using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BrowsingObjectTypes : IEquatable<BrowsingObjectTypes>, IEnumerable<string>
    {
        private static readonly string[] DocumentCategories = new[] { "Excel", "Powerpoint", "Analyzer" };

        private readonly List<string> _typeNames;

        public static BrowsingObjectTypes DefaultDocument => new BrowsingObjectTypes(
            CnSession.Instance.OfficeApplication.ApplicationType.Equals(CrConstants.CreMSOfficeApplication.MSExcel)
                ? "Excel"
                : "Powerpoint");

        public static BrowsingObjectTypes Default => new BrowsingObjectTypes("Cube", "Query", "QueryView");

        public BrowsingObjectTypes()
        {
            _typeNames = new List<string>();
        }

        public BrowsingObjectTypes(params string[] types) : this()
        {
            if (types == null) throw new ArgumentNullException(nameof(types));

            foreach (var t in types) this.AddType(t);
        }

        public static implicit operator BrowsingObjectTypes(string typeName)
        {
            return new BrowsingObjectTypes(typeName);
        }

        public string DefaultObjectType { get; private set; }

        public IReadOnlyList<string> TypeNames => _typeNames.ToList();

        public int Count => _typeNames.Count;

        public bool IsTlogo => _typeNames.IsIntersecting(DocumentCategories);

        public bool IsEmpty => !(_typeNames?.Any() ?? false);

        public void AddType(string typeToAdd, bool makeDefault = false)
        {
            if (typeToAdd == null) throw new ArgumentNullException("typeToAdd must not be null");

            if (_typeNames.Count == 0 || makeDefault) DefaultObjectType = typeToAdd;
            if (!_typeNames.Contains(typeToAdd)) _typeNames.Add(typeToAdd);
        }

        public bool Contains(string element)
        {
            return _typeNames.Contains(element);
        }

        public IEnumerator<string> GetEnumerator()
        {
            return TypeNames.GetEnumerator();
        }

        public override string ToString()
        {
            return $"{{TypeNames: {string.Join(", ", _typeNames.Select(n => n == DefaultObjectType ? "[" + n + "]" : n))}}}";
        }

        public bool Equals(BrowsingObjectTypes other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return DefaultObjectType == other.DefaultObjectType 
                && _typeNames.OrderBy(e => e).SequenceEqual(other._typeNames.OrderBy(e => e));
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            return obj.GetType() == this.GetType() && Equals((BrowsingObjectTypes) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((_typeNames != null ? _typeNames.Aggregate(0, (h, n) => h ^ n.GetHashCode()) : 0) * 397)
                       ^ (DefaultObjectType?.GetHashCode() ?? 0);
            }
        }

        public bool IsPlanning()
        {
            return _typeNames.Contains("PlanningFunction") ||
                   _typeNames.Contains("PlanningSequence") ||
                   _typeNames.Contains("PlanningDeltaALVL") ||
                   _typeNames.Contains("PlanningModel");
        }

        public bool IsPlanningModel()
        {
            return (_typeNames.Count == 1 &&
                    String.Equals(_typeNames[0], "PlanningModel",
                        StringComparison.OrdinalIgnoreCase));
        }
        public bool IsPlanningFilter()
        {
            return (_typeNames.Count == 1 &&
                    String.Equals(_typeNames[0], "Filter",
                        StringComparison.OrdinalIgnoreCase));
        }

        public bool IsBexConversion()
        {
            return _typeNames.Contains("Analyzer");
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
