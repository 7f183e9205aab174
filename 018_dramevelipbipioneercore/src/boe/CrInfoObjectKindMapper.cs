/*
 * Converts between the kind enum and its string form in both directions, with no state kept
 * between calls. Most members map to their own enum name, while AOWorkbook and AOPresentation use
 * the dotted strings held in the two constants. The reverse method recognises fewer members than
 * the forward one, so Batch, Desktop, Webi, Lumira and Explorer can be turned into strings but not
 * read back.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public class CrInfoObjectKindMapper
    {
        /// <summary>
        /// Values are fixed explicitly, so stored or cast integers keep their meaning if members
        /// are reordered; Unknown (-1) has no string in either direction.
        /// </summary>
        public enum CrInfoObjectKindEnum
        {
            Category = 0,
            Excel = 1,
            FavoritesFolder = 2,
            Folder = 3,
            PersonalCategory = 4,
            Powerpoint = 5,
            User = 6,
            CommonConnection = 7,
            pQuery = 8,
            AOWorkbook = 9,
            AOPresentation = 10,
            Shortcut = 11,
            BIVariant = 12,
            Batch = 13,
            Desktop = 14,
            Webi = 15,
            Lumira = 16,
            Explorer = 17,
            Unknown = -1
        }

        /// <summary>
        /// Both methods use these constants, so changing one changes the written and the accepted
        /// string together.
        /// </summary>
        private const string AO_WORKBOOK = "AO.Workbook";
        private const string AO_PRESENTATION = "AO.Presentation";

        /// <summary>
        /// Returns the enum name for most kinds, for example Folder gives "Folder", but AOWorkbook
        /// gives "AO.Workbook" rather than "AOWorkbook".
        /// </summary>
        public string InfoObjectKindEnumToString(CrInfoObjectKindEnum iEnumValue)
        {
            switch (iEnumValue)
            {
                case CrInfoObjectKindEnum.Category:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Excel:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.FavoritesFolder:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Folder:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.PersonalCategory:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Powerpoint:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.User:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.CommonConnection:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.pQuery:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.AOWorkbook:
                    return AO_WORKBOOK;

                case CrInfoObjectKindEnum.AOPresentation:
                    return AO_PRESENTATION;

                case CrInfoObjectKindEnum.Shortcut:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.BIVariant:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Batch:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Desktop:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Webi:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Lumira:
                    return iEnumValue.ToString();

                case CrInfoObjectKindEnum.Explorer:
                    return iEnumValue.ToString();

                // Reached by Unknown and by any integer cast to the enum without a named member;
                // for example (CrInfoObjectKindEnum)42 throws with "42" in the message.
                default:
                    throw new System.NotSupportedException("provided enum value '" + iEnumValue.ToString() + "' not supported in enum mapping");
            }
        }

        /// <summary>
        /// Comparison uses string ==, so it is ordinal and case-sensitive: "folder" or " Folder" is
        /// not matched. A null input matches nothing and also ends in the exception.
        /// </summary>
        public CrInfoObjectKindEnum InfoObjectKindEnumFromString(string iStringValue)
        {
            if (iStringValue == CrInfoObjectKindEnum.Category.ToString())
            {
                return CrInfoObjectKindEnum.Category;
            }
            else if (iStringValue == CrInfoObjectKindEnum.Excel.ToString())
            {
                return CrInfoObjectKindEnum.Excel;
            }
            else if (iStringValue == CrInfoObjectKindEnum.FavoritesFolder.ToString())
            {
                return CrInfoObjectKindEnum.FavoritesFolder;
            }
            else if (iStringValue == CrInfoObjectKindEnum.Folder.ToString())
            {
                return CrInfoObjectKindEnum.Folder;
            }
            else if (iStringValue == CrInfoObjectKindEnum.PersonalCategory.ToString())
            {
                return CrInfoObjectKindEnum.PersonalCategory;
            }
            else if (iStringValue == CrInfoObjectKindEnum.Powerpoint.ToString())
            {
                return CrInfoObjectKindEnum.Powerpoint;
            }
            else if (iStringValue == CrInfoObjectKindEnum.User.ToString())
            {
                return CrInfoObjectKindEnum.User;
            }
            else if (iStringValue == CrInfoObjectKindEnum.CommonConnection.ToString())
            {
                return CrInfoObjectKindEnum.CommonConnection;
            }
            else if (iStringValue == CrInfoObjectKindEnum.pQuery.ToString())
            {
                return CrInfoObjectKindEnum.pQuery;
            }
            else if (iStringValue == AO_WORKBOOK)
            {
                return CrInfoObjectKindEnum.AOWorkbook;
            }
            else if (iStringValue == AO_PRESENTATION)
            {
                return CrInfoObjectKindEnum.AOPresentation;
            }
            else if (iStringValue == CrInfoObjectKindEnum.Shortcut.ToString())
            {
                return CrInfoObjectKindEnum.Shortcut;
            }
            else if (iStringValue == CrInfoObjectKindEnum.BIVariant.ToString())
            {
                return CrInfoObjectKindEnum.BIVariant;
            }
            else
            {
                throw new System.NotSupportedException("provided string '" + iStringValue + "' not supported in enum mapping");
            }
        }
    }
}
