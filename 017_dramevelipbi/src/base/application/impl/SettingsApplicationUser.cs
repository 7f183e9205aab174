/*
 * A DummyApplicationUser that adds only a reference to the ApplicationSettings it was created
 * with. Its attributes place it inside ApplicationSettings.open.
 */
using dramevel.ip.bi.@base.application.user;
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.@base.application.impl
{

	[InnerClass(null, 0), Modifiers(Modifiers.Super), EnclosingMethod("dramevel.ip.bi.base.application.impl.ApplicationSettings", "open", "(Ldramevel.ip.bi.base.application.IApplicationBase;)V"), SourceFile("ApplicationSettings.java")]
	internal sealed class SettingsApplicationUser : DummyApplicationUser
	{
		[LineNumberTable(100)]
		internal SettingsApplicationUser(ApplicationSettings settings)
			: base()
		{
			this.settings = settings;
		}

		/// <summary>
		/// Set once in the constructor and never read by any code in this class.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal ApplicationSettings settings;
	}
}
