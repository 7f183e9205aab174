using System;

namespace dramevel.ip.bi.pioneer.controls.connections.LogonHelpers
{
	/// <summary>
	/// Builds credentials if the given string is in the correct format. 
	/// </summary>
	class PastedCredentials
	{
		public string Client { get; }
		public string User { get; }
		public string Password { get; }

		private PastedCredentials(string client, string user, string password)
		{
			Client = client;
			User = user;
			Password = password;
		}

		/// <summary>
		/// Creates a <see cref="PastedCredentials"/> object if the pastedValue has the correct format.
		/// </summary>
		/// <returns><see cref="PastedCredentials"/> if input format was correct otherwise null.</returns>
		public static PastedCredentials Create(string pastedValue)
		{
			// Splitting on line breaks and tabs with empty entries removed accepts text copied
			// from a single row or a single column.
			var content = pastedValue.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			string client;
			string user;
			string pw;

			if (content.Length == 3)
			{
				client = content[0];
				user = content[1];
				pw = content[2];
			}
			else if (content.Length == 6)
			{
				client = content[5];
				user = content[1];
				pw = content[3];
			}
			else
			{
				return null;
			}

			// The client must parse as an int, so an empty, signed-out-of-range or non-digit
			// client rejects the whole paste.
			if (!IsNumeric(client))
			{
				return null;
			}

			return new PastedCredentials(client, user, pw);
		}

		private static bool IsNumeric(string client)
		{
			return int.TryParse(client, out _);
		}
	}
}
