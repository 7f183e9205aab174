/*
 * Describes which fields and buttons a logon form shows, through named static presets. Every
 * preset getter builds a new instance, and the WithoutSkipButton variants take their base preset
 * and switch off its skip button. The private constructor turns the options button on and the
 * loading animation off, and all other flags start false, so each preset lists only the flags it
 * changes.
 */
namespace dramevel.ip.bi.pioneer.controls.connections.LogonHelpers
{
	class FieldVisibility
	{
		/// <summary>
		/// Shows the info text field, which no other preset shows, and hides the options button.
		/// </summary>
		public static FieldVisibility UserNameAndPasswordOnly => new FieldVisibility
		{
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			SkipButtonVisible = true,
			OptionsButtonVisible = false,
			InfoTextFieldVisible = true
		};

		public static FieldVisibility UserNameAndPasswordOnlyWithoutSkipButton
		{
			get
			{
				var currentDefinition = UserNameAndPasswordOnly;
				currentDefinition.SkipButtonVisible = false;
				return currentDefinition;
			}
		}

		/// <summary>
		/// The options button stays on from the constructor; the client and language fields stay
		/// hidden.
		/// </summary>
		public static FieldVisibility BoeLogin => new FieldVisibility
		{
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			WebServiceUrlFieldVisible = true,
			SkipButtonVisible = true
		};

		public static FieldVisibility BoeLoginWithoutSkipButton
		{
			get
			{
				var currentDefinition = BoeLogin;
				currentDefinition.SkipButtonVisible = false;
				return currentDefinition;
			}
		}

		public static FieldVisibility BoeLoginWithOptions => new FieldVisibility
		{
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			WebServiceUrlFieldVisible = true,
			SystemFieldVisible = true,
			AuthenticationFieldVisible = true,
			SingleSignOnFieldVisible = true,
			SkipButtonVisible = true
		};

		public static FieldVisibility BoeLoginWithOptionsWithoutSkipButton
		{
			get
			{
				var currentDefinition = BoeLoginWithOptions;
				currentDefinition.SkipButtonVisible = false;
				return currentDefinition;
			}
		}

		public static FieldVisibility LocalLogin => new FieldVisibility
		{
			ClientFieldVisible = true,
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			LanguageFieldVisible = true,
			OptionsButtonVisible = false
		};

		/// <summary>
		/// Shows only the client and language fields, with no user or password fields.
		/// </summary>
		public static FieldVisibility LocalLoginSsoUpdateLanguageAndClient => new FieldVisibility
		{
			ClientFieldVisible = true,
			LanguageFieldVisible = true,
			OptionsButtonVisible = false
		};

		/// <summary>
		/// Setting ClientFieldVisible to false repeats the default, so this preset differs from the
		/// one above only by hiding the client field.
		/// </summary>
		public static FieldVisibility LocalLoginSsoUpdateLanguage => new FieldVisibility
		{
			ClientFieldVisible = false,
			LanguageFieldVisible = true,
			OptionsButtonVisible = false
		};

		/// <summary>
		/// Has the same fields as LocalLogin but keeps the constructor's options button.
		/// </summary>
		public static FieldVisibility LocalLoginWithOptions => new FieldVisibility
		{
			ClientFieldVisible = true,
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			LanguageFieldVisible = true,
		};

		/// <summary>
		/// Hana and HanaWithOptions differ from the two local presets only in hiding the client
		/// field.
		/// </summary>
		public static FieldVisibility Hana => new FieldVisibility
		{
			ClientFieldVisible = false,
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			LanguageFieldVisible = true,
			OptionsButtonVisible = false
		};

		public static FieldVisibility HanaWithOptions => new FieldVisibility
		{
			ClientFieldVisible = false,
			UserFieldVisible = true,
			PasswordFieldVisible = true,
			LanguageFieldVisible = true
		};

		public bool ClientFieldVisible { get; private set; }
		public bool UserFieldVisible { get; private set; }
		public bool PasswordFieldVisible { get; private set; }
		public bool LanguageFieldVisible { get; private set; }
		public bool WebServiceUrlFieldVisible { get; private set; }
		public bool SystemFieldVisible { get; private set; }
		public bool AuthenticationFieldVisible { get; private set; }
		public bool SingleSignOnFieldVisible { get; private set; }
		public bool InfoTextFieldVisible { get; private set; }
		public bool SkipButtonVisible { get; private set; }
		public bool OptionsButtonVisible { get; private set; }
		/// <summary>
		/// No preset sets this flag, so it stays false from the constructor.
		/// </summary>
		public bool BackgroundLoadingAnimationVisible
		{
			get; private set;
		}

		private FieldVisibility()
		{ 
			OptionsButtonVisible = true;
			BackgroundLoadingAnimationVisible = false;
		}
	}
}
