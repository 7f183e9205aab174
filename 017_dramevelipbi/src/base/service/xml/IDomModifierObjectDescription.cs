namespace dramevel.ip.bi.@base.service.xml
{
	/// <summary>
	/// Describes the input of a DOM cursor, the root tags it accepts and whether it supports restart and removal.
	/// </summary>
	public interface IDomModifierObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription
	{
		void addRootTagName(string name);

		string[] getRootTagNames();

		object getInput();

		void setInput(object input);

		void setSupportsRemoval(bool enableRemoval);

		void setSupportsRestart(bool enableRestart);

		bool supportsRemoval();

		bool supportsRestart();
	}
}
