/*
 * Describes one key figure as an immutable name and text pair. It never has an alternative name.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
    public sealed class ProviderDtKeyFigure : java.lang.Object, IProviderDtKeyFigure
    {
        private readonly string name;
        private readonly string text;

        internal ProviderDtKeyFigure(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string getName()
        {
            return this.name;
        }

        public bool hasAlternativeName()
        {
            // Always false, which matches getAlternativeName returning null.
            return false;
        }

        public string getAlternativeName()
        {
            return null;
        }

        public string getText()
        {
            return this.text;
        }
    }
}
