namespace java.lang
{
    /// <summary>
    /// The package of a class, named by the part of the class name before its last dot.
    /// </summary>
    public class Package : Object
    {
        private readonly string name;

        internal Package(string name) { this.name = name; }

        public string getName() => name;

        public override string ToString() => "package " + name;

        public override bool Equals(object obj) => obj is Package p && p.name == name;

        public override int GetHashCode() => name.GetHashCode();

        internal static Package getPackage(Class c)
        {
            string className = c.getName();
            int dot = className.LastIndexOf('.');
            return dot < 0 ? null : new Package(className.Substring(0, dot));
        }
    }
}
