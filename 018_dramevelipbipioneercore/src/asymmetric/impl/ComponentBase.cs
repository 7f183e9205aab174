/*
 * Gives components value equality by their Definition text, with the hash taken from the same
 * text.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal abstract class ComponentBase : IComponent
	{
		public abstract string Definition { get; }

		public override bool Equals(object obj)
		{
			IComponent otherComponent = obj as IComponent;
			if (otherComponent != null)
			{
                // A null and an empty definition count as equal to each other.
                if (string.IsNullOrEmpty(Definition))
				{
					return string.IsNullOrEmpty(otherComponent.Definition);
				}

				return Definition == otherComponent.Definition;
			}

			return false;
		}

		public override int GetHashCode()
		{
			if (Definition != null)
			{
				return Definition.GetHashCode();
			}
			return ("#undefined").GetHashCode();
		}
	}
}
