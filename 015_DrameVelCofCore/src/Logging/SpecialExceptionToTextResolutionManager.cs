using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.Logging
{
	/// <summary>
	/// Asks registered providers in turn and returns the first non-null text; the result depends on
	/// dictionary enumeration order.
	/// </summary>
	public class SpecialExceptionToTextResolutionManager : ISpecialExceptionToTextResolutionManager, ISpecialExceptionToTextResolutionProvider, INestedExceptionTextGetter
	{
		#region private Members

		/// <summary>
		/// Dictionary for handling IResolvesSpecialException-objects in order to
		/// retrieve message- or detail-text from a given exception
		/// </summary>
		Dictionary<ISpecialExceptionToTextResolutionProvider, ISpecialExceptionToTextResolutionProvider> mDictionary = new Dictionary<ISpecialExceptionToTextResolutionProvider, ISpecialExceptionToTextResolutionProvider>();

		#endregion

		#region Constructor

		public SpecialExceptionToTextResolutionManager()
		{
			// Constructor should be empty
		}

		#endregion

		#region ISpecialExceptionToTextResolutionProvider Members

		/// <summary>
		/// Registering the same provider twice has no effect.
		/// </summary>
		public void RegisterSpecialExceptionToMessageResolutionProvider(ISpecialExceptionToTextResolutionProvider iProvider)
		{
			if (!mDictionary.ContainsKey(iProvider))
			{
				mDictionary.Add(iProvider, iProvider);
			}
		}

		public void UnRegisterSpecialExceptionToMessageResolutionProvider(ISpecialExceptionToTextResolutionProvider iProvider)
		{
			if (mDictionary.ContainsKey(iProvider))
			{
				mDictionary.Remove(iProvider);
			}
		}

		#endregion

		#region ISpecialExceptionToMessageResolver

		public string GetMessageText(Exception iEx)
		{
			string message = null;

			foreach (var keyValuePair in mDictionary)
			{
				message = keyValuePair.Key.GetMessageText(iEx);

				// Message can be loaded, no need to iterate further
				if (message != null)
				{
					break;
				}
			}

			return message;
		}

		public string GetDetailText(Exception iEx)
		{
			string detail = null;

			foreach (var keyValuePair in mDictionary)
			{
				detail = keyValuePair.Key.GetDetailText(iEx);

				// Detail can be loaded, no need to iterate further
				if (detail != null)
				{
					break;
				}
			}
			return detail;
		}

		/// <summary>
		/// Concatenates details for the exception and every inner exception, separating each inner
		/// one with a blank line and "&gt;&gt; ". A null exception yields an empty string.
		/// </summary>
		public string GetNestedDetailText(Exception iEx)
		{
			var detail = "";

			bool isInner = false;
			if (iEx != null)
			{
				do
				{
					if (isInner)
					{
						detail += "\n\n>> ";
					}

					detail += GetExceptionDetailsSingle(iEx);
					iEx = iEx.InnerException;

					isInner = true;
				} while (iEx != null);
			}

			// Removes ".java" and replaces remaining "java" occurrences so class file names do not
			// appear in the text.
			return detail.Replace(".java", "").Replace("java", "bali"); // just for now due to NW 702. we must ensure no class file name is disclosed here
		}

		private string GetExceptionDetailsSingle(Exception iEx)
		{
			var detail = GetDetailText(iEx);

			// Used when no provider resolves the exception: message and stack trace of this
			// exception only.
			if (detail == null) // fallback generic handling
			{
				detail = "";
				detail = "General .NET Exception:" + Environment.NewLine + iEx.Message + Environment.NewLine + iEx.StackTrace + Environment.NewLine;
			}

			return detail.Replace(".java", "").Replace("java", "bali"); // just for now due to NW 702. we must ensure no class file name is disclosed here
		}

		#endregion
	}
}
