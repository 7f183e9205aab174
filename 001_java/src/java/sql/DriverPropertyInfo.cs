/*
 * One driver property: name and value come from the constructor; choices, description and required
 * start null, null and false.
 */
namespace java.sql
{
	public class DriverPropertyInfo
	{
		public string[] choices;
		public string description;
		public string name;
		public bool required;
		public string value;

		public DriverPropertyInfo(string name, string value)
		{
			this.name = name;
			this.value = value;
			this.choices = null;
			this.description = null;
			this.required = false;
		}
	}
}
