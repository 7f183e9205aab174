/*
 * Maps an Excel language code, given as a Windows LCID, to the names of that language's built-in
 * cell styles, which are held as one static string array per language. GetStyleNames switches on
 * the exact code, with the codes that share a language grouped together, and returns the matching
 * array; any code not listed gets the English array. GetEnglishStyleNames only calls it with 1033.
 * Every array holds 47 names in one shared order, so a single index picks the same built-in style
 * in every language. The arrays are built once with the class and are returned directly, never
 * copied.
 */
#region Using Directives

using System;




#endregion

#pragma warning disable 1570,1573,1587,1591,1712

namespace dramevel.ip.bi.pioneer.excel.formatting
{   


    ///<summary>
    ///  <p>Purpose: Defines constants for all predefined style names of Excel 15</p>
    ///  <p>
    ///    Created: 2024-10-01
    ///  </p>
    ///</summary>
    ///
    public class EaPredefinedStyleNames
    {
        /// <summary>
        /// Returns names of predefined styles for English version of Microsoft Excel.
        /// Use this method when for helping customer to determine Microsoft Excel Version.
        /// </summary>
        public static string[] GetEnglishStyleNames()
        {
            // 1033 is the U.S. English LCID and is the first label of the first case group, so
            // this returns the same array instance that the default branch returns for unknown
            // codes. As a result, the English list is reached both by asking for it and by passing
            // any code the switch does not know.
            return GetStyleNames(1033);
        }

        
        /// <summary>
        /// Returns names of predefined styles for specific LCID of Microsoft Excel.
        /// </summary>
        public static string[] GetStyleNames(int officeLanguage)
        {
            // The switch compares the whole integer, so only the exact listed values match. In a
            // Windows LCID the low 10 bits hold the primary language and the bits from 10 up hold
            // the sublanguage, so each step of 1024 within a group is the next sublanguage of the
            // same language. An int with sort-ID bits set (for example 0x10407 = 66567) or any
            // zero or negative value matches no label and takes the default branch. The method
            // returns a shared static field rather than a copy, so callers must treat the result
            // as read-only, or every later caller sees the change.
            switch (officeLanguage)
            {
                // All 18 labels here share primary language 9, since each one is 9 plus a multiple
                // of 1024. For example, 2057 = 2*1024 + 9 and 18441 = 18*1024 + 9. This covers
                // sublanguages 1 through 18. The group reaches the same return as the default
                // branch, but it is listed explicitly so these codes do not depend on the
                // fallback.
                case 1033:
                case 2057:
                case 3081:
                case 4105:
                case 5129:
                case 6153:
                case 7177:
                case 8201:
                case 9225:
                case 10249:
                case 11273:
                case 12297:
                case 13321:
                case 14345:
                case 15369:
                case 16393:
                case 17417:
                case 18441:
                    return cStyleNamesEnglish;
                // The five German codes are 7 plus 1024, 2048, 3072, 4096 and 5120, which are
                // sublanguages 1 to 5 of primary language 7. All of them share one array, so
                // regional German variants get identical names.
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    return cStyleNames_de_DE;
                // The French group is primary language 12. 1036 = 1024 + 12 is the first entry,
                // and 15372 = 15*1024 + 12 is the last of the consecutive run of sublanguages 1 to
                // 15.
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                case 7180:
                case 8204:
                case 9228:
                case 10252:
                case 11276:
                case 12300:
                case 13324:
                case 14348:
                case 15372:
                // 58380 = 57*1024 + 12, so it is still primary language 12, but it uses
                // sublanguage 57, far outside the 1 to 15 run above. It is listed on its own
                // because the switch cannot match by primary language alone.
                case 58380:
                    return cStyleNames_fr_FR;
                // Only the single code 1041 (primary language 17, sublanguage 1) selects the
                // Japanese array.
                case 1041:
                    return cStyleNames_ja_JP;
                // The Spanish group is primary language 10, running through sublanguages 1 to 21.
                // For example, 21514 = 21*1024 + 10.
                case 1034:
                case 2058:
                case 3082:
                case 4106:
                case 5130:
                case 6154:
                case 7178:
                case 8202:
                case 9226:
                case 10250:
                case 11274:
                case 12298:
                case 13322:
                case 14346:
                case 15370:
                case 16394:
                case 17418:
                case 18442:
                case 19466:
                case 20490:
                case 21514:
                // 58378 = 57*1024 + 10 is again sublanguage 57, this time of primary language 10,
                // so it joins the Spanish group through its own label.
                case 58378:
                    return cStyleNames_es_ES;
                // Both Chinese arrays share primary language 4, and the split is made by
                // sublanguage. Here 2052 = 2*1024 + 4 and 4100 = 4*1024 + 4 pick the zh_CN list,
                // while sublanguages 1, 3 and 5 go to zh_TW below.
                case 2052:
                case 4100:
                    return cStyleNames_zh_CN;
                // 1040 = 1024 + 16 and 2064 = 2048 + 16 are sublanguages 1 and 2 of primary
                // language 16, and both share the Italian array.
                case 1040:
                case 2064:
                    return cStyleNames_it_IT;
                // 1049 and 2073 differ by exactly 1024, so they are sublanguages 1 and 2 of
                // primary language 25. Both return the Russian list.
                case 1049:
                case 2073:
                    return cStyleNames_ru_RU;
                // 1043 and 2067 are sublanguages 1 and 2 of primary language 19, and they share
                // the Dutch array.
                case 1043:
                case 2067:
                    return cStyleNames_nl_NL;
                // Only 1042 reaches the Korean array.
                case 1042:
                    return cStyleNames_ko_KR;
                // 1028 = 1024 + 4, 3076 = 3*1024 + 4 and 5124 = 5*1024 + 4 are the odd
                // sublanguages of primary language 4. They take the zh_TW list, apart from the
                // even ones handled above.
                case 1028:
                case 3076:
                case 5124:
                    return cStyleNames_zh_TW;
                // 1046 and 2070 below share primary language 22 (1024 + 22 and 2048 + 22), yet
                // they map to different arrays. Sublanguage 1 gets pt_BR.
                case 1046:
                    return cStyleNames_pt_BR;
                // Sublanguage 2 of primary language 22 gets the separate pt_PT array, whose accent
                // and several other names differ from pt_BR.
                case 2070:
                    return cStyleNames_pt_PT;
                // From here each single-code case maps one LCID to one array. Any other
                // sublanguage of these languages, for example 2077, which is 1053 + 1024, matches
                // nothing and falls through to English.
                case 1053:
                    return cStyleNames_sv_SE;
                case 1045:
                    return cStyleNames_pl_PL;
                case 1030:
                    return cStyleNames_da_DK;
                // 1044 = 1024 + 20 and 2068 = 2048 + 20 are the same primary language, but they
                // return two arrays whose entries differ from index 18 on.
                case 1044:
                    return cStyleNames_nb_NO;
                case 2068:
                    return cStyleNames_nn_NO;
                case 1035:
                    return cStyleNames_fi_FI;
                case 1054:
                    return cStyleNames_th_TH;
                case 1029:
                    return cStyleNames_cs_CZ;
                case 1038:
                    return cStyleNames_hu_HU;
                case 1051:
                    return cStyleNames_sk_SK;
                case 1055:
                    return cStyleNames_tr_TR;
                case 1061:
                    return cStyleNames_et_EE;
                case 1058:
                    return cStyleNames_uk_UA;
                // The fifteen Arabic labels are primary language 1 with sublanguages 1 to 3 and 5
                // to 16. For example, 16385 = 16*1024 + 1. All of them share one array.
                case 1025:
                case 2049:
                case 3073:
                case 5121:
                case 6145:
                case 7169:
                case 8193:
                case 9217:
                case 10241:
                case 11265:
                case 12289:
                case 13313:
                case 14337:
                case 15361:
                case 16385:
                    return cStyleNames_ar_SA;
                case 1037:
                    return cStyleNames_he_IL;
                // Any value not listed above, including 0, negatives and codes of unlisted
                // languages, returns the English array. The method therefore never returns null
                // and never throws.
                default:
                    return cStyleNamesEnglish;
            }
        }

        /// <summary>
        /// This is the reference order for every array. There are 47 names in English alphabetical
        /// order. Indexes 0 to 17 are the 20%, 40% and 60% tints of Accent1 to Accent6 in blocks of
        /// six, 18 to 23 are the plain accents, 24 is Bad, 40 is Normal and 46 is Warning Text. The
        /// other arrays keep these positions rather than their own alphabetical order.
        /// </summary>
        private static readonly string[] cStyleNamesEnglish = new[]
        {
            "20% - Accent1",
            "20% - Accent2",
            "20% - Accent3",
            "20% - Accent4",
            "20% - Accent5",
            "20% - Accent6",
            "40% - Accent1",
            "40% - Accent2",
            "40% - Accent3",
            "40% - Accent4",
            "40% - Accent5",
            "40% - Accent6",
            "60% - Accent1",
            "60% - Accent2",
            "60% - Accent3",
            "60% - Accent4",
            "60% - Accent5",
            "60% - Accent6",
            "Accent1",
            "Accent2",
            "Accent3",
            "Accent4",
            "Accent5",
            "Accent6",
            "Bad",
            "Calculation",
            "Check Cell",
            "Comma",
            "Comma [0]",
            "Currency",
            "Currency [0]",
            "Explanatory Text",
            "Good",
            "Heading 1",
            "Heading 2",
            "Heading 3",
            "Heading 4",
            "Input",
            "Linked Cell",
            "Neutral",
            "Normal",
            "Note",
            "Output",
            "Percent",
            "Title",
            "Total",
            "Warning Text"
        };
        /// <summary>
        /// The tints have a space before the percent sign ("20 % - Akzent1") where English has
        /// none, so matching must use these exact strings. Index 27 and index 28 use different base
        /// words, so the second is not the first plus a "[0]" suffix.
        /// </summary>
        private static readonly string[] cStyleNames_de_DE = new[]
        {
            "20 % - Akzent1",
            "20 % - Akzent2",
            "20 % - Akzent3",
            "20 % - Akzent4",
            "20 % - Akzent5",
            "20 % - Akzent6",
            "40 % - Akzent1",
            "40 % - Akzent2",
            "40 % - Akzent3",
            "40 % - Akzent4",
            "40 % - Akzent5",
            "40 % - Akzent6",
            "60 % - Akzent1",
            "60 % - Akzent2",
            "60 % - Akzent3",
            "60 % - Akzent4",
            "60 % - Akzent5",
            "60 % - Akzent6",
            "Akzent1",
            "Akzent2",
            "Akzent3",
            "Akzent4",
            "Akzent5",
            "Akzent6",
            "Schlecht",
            "Berechnung",
            "Zelle überprüfen",
            "Komma",
            "Dezimal [0]",
            "Währung",
            "Währung [0]",
            "Erklärender Text",
            "Gut",
            "Überschrift 1",
            "Überschrift 2",
            "Überschrift 3",
            "Überschrift 4",
            "Eingabe",
            "Verknüpfte Zelle",
            "Neutral",
            "Standard",
            "Notiz",
            "Ausgabe",
            "Prozent",
            "Überschrift",
            "Ergebnis",
            "Warnender Text"
        };
        /// <summary>
        /// The first 24 entries, the tints and the plain accents, are character for character the
        /// English ones, and so are Normal, Note and Total at 40, 41 and 45. Those names alone
        /// cannot tell French from English. Headings 33 to 36 have no space before the digit.
        /// </summary>
        private static readonly string[] cStyleNames_fr_FR = new[]
        {
            "20% - Accent1",
            "20% - Accent2",
            "20% - Accent3",
            "20% - Accent4",
            "20% - Accent5",
            "20% - Accent6",
            "40% - Accent1",
            "40% - Accent2",
            "40% - Accent3",
            "40% - Accent4",
            "40% - Accent5",
            "40% - Accent6",
            "60% - Accent1",
            "60% - Accent2",
            "60% - Accent3",
            "60% - Accent4",
            "60% - Accent5",
            "60% - Accent6",
            "Accent1",
            "Accent2",
            "Accent3",
            "Accent4",
            "Accent5",
            "Accent6",
            "Insatisfaisant",
            "Calcul",
            "Vérification",
            "Milliers",
            "Milliers [0]",
            "Monétaire",
            "Monétaire [0]",
            "Texte explicatif",
            "Satisfaisant",
            "Titre1",
            "Titre2",
            "Titre3",
            "Titre4",
            "Entrée",
            "Cellule liée",
            "Neutre",
            "Normal",
            "Note",
            "Sortie",
            "Pourcentage",
            "Titre",
            "Total",
            "Avertissement"
        };
        /// <summary>
        /// The accent entries put a space before the digit. At 27 to 30 the bracketed suffix sits
        /// on the first entry of each pair ("[0.00]"), and the second has none, which is the
        /// reverse of the English pair pattern.
        /// </summary>
        private static readonly string[] cStyleNames_ja_JP = new[]
        {
            "20% - アクセント 1",
            "20% - アクセント 2",
            "20% - アクセント 3",
            "20% - アクセント 4",
            "20% - アクセント 5",
            "20% - アクセント 6",
            "40% - アクセント 1",
            "40% - アクセント 2",
            "40% - アクセント 3",
            "40% - アクセント 4",
            "40% - アクセント 5",
            "40% - アクセント 6",
            "60% - アクセント 1",
            "60% - アクセント 2",
            "60% - アクセント 3",
            "60% - アクセント 4",
            "60% - アクセント 5",
            "60% - アクセント 6",
            "アクセント 1",
            "アクセント 2",
            "アクセント 3",
            "アクセント 4",
            "アクセント 5",
            "アクセント 6",
            "悪い",
            "計算",
            "チェック セル",
            "桁区切り [0.00]",
            "桁区切り",
            "通貨 [0.00]",
            "通貨",
            "説明文",
            "良い",
            "見出し 1",
            "見出し 2",
            "見出し 3",
            "見出し 4",
            "入力",
            "リンク セル",
            "どちらでもない",
            "標準",
            "メモ",
            "出力",
            "パーセント",
            "タイトル",
            "集計",
            "警告文"
        };
        /// <summary>
        /// This array is shared by 22 codes. Indexes 28 and 30 have no space before "[0]", unlike
        /// English. Among the headings, 33 and 36 use one base word, while 34 and 35 use another
        /// that also appears, without a digit, at index 44.
        /// </summary>
        private static readonly string[] cStyleNames_es_ES = new[]
        {
            "20% - Énfasis1",
            "20% - Énfasis2",
            "20% - Énfasis3",
            "20% - Énfasis4",
            "20% - Énfasis5",
            "20% - Énfasis6",
            "40% - Énfasis1",
            "40% - Énfasis2",
            "40% - Énfasis3",
            "40% - Énfasis4",
            "40% - Énfasis5",
            "40% - Énfasis6",
            "60% - Énfasis1",
            "60% - Énfasis2",
            "60% - Énfasis3",
            "60% - Énfasis4",
            "60% - Énfasis5",
            "60% - Énfasis6",
            "Énfasis1",
            "Énfasis2",
            "Énfasis3",
            "Énfasis4",
            "Énfasis5",
            "Énfasis6",
            "Incorrecto",
            "Cálculo",
            "Celda de comprobación",
            "Millares",
            "Millares[0]",
            "Moneda",
            "Moneda[0]",
            "Texto explicativo",
            "Bueno",
            "Encabezado 1",
            "Título 2",
            "Título 3",
            "Encabezado 4",
            "Entrada",
            "Celda vinculada",
            "Neutral",
            "Normal",
            "Notas",
            "Salida",
            "Porcentaje",
            "Título",
            "Total",
            "Texto de advertencia"
        };
        /// <summary>
        /// Chosen for 2052 and 4100. The accents have a space before the digit, while the "[0]"
        /// entries at 28 and 30 follow the base word with no space.
        /// </summary>
        private static readonly string[] cStyleNames_zh_CN = new[]
        {
            "20% - 着色 1",
            "20% - 着色 2",
            "20% - 着色 3",
            "20% - 着色 4",
            "20% - 着色 5",
            "20% - 着色 6",
            "40% - 着色 1",
            "40% - 着色 2",
            "40% - 着色 3",
            "40% - 着色 4",
            "40% - 着色 5",
            "40% - 着色 6",
            "60% - 着色 1",
            "60% - 着色 2",
            "60% - 着色 3",
            "60% - 着色 4",
            "60% - 着色 5",
            "60% - 着色 6",
            "着色 1",
            "着色 2",
            "着色 3",
            "着色 4",
            "着色 5",
            "着色 6",
            "差",
            "计算",
            "检查单元格",
            "千位分隔",
            "千位分隔[0]",
            "货币",
            "货币[0]",
            "解释性文本",
            "好",
            "标题 1",
            "标题 2",
            "标题 3",
            "标题 4",
            "输入",
            "链接单元格",
            "适中",
            "常规",
            "注释",
            "输出",
            "百分比",
            "标题",
            "汇总",
            "警告文本"
        };
        /// <summary>
        /// The accent entries are written with a space before the digit. Indexes 37 and 42 hold the
        /// same strings as the English Input and Output entries.
        /// </summary>
        private static readonly string[] cStyleNames_it_IT = new[]
        {
            "20% - Colore 1",
            "20% - Colore 2",
            "20% - Colore 3",
            "20% - Colore 4",
            "20% - Colore 5",
            "20% - Colore 6",
            "40% - Colore 1",
            "40% - Colore 2",
            "40% - Colore 3",
            "40% - Colore 4",
            "40% - Colore 5",
            "40% - Colore 6",
            "60% - Colore 1",
            "60% - Colore 2",
            "60% - Colore 3",
            "60% - Colore 4",
            "60% - Colore 5",
            "60% - Colore 6",
            "Colore 1",
            "Colore 2",
            "Colore 3",
            "Colore 4",
            "Colore 5",
            "Colore 6",
            "Valore non valido",
            "Calcolo",
            "Cella da controllare",
            "Migliaia",
            "Migliaia [0]",
            "Valuta",
            "Valuta [0]",
            "Testo descrittivo",
            "Valore valido",
            "Titolo 1",
            "Titolo 2",
            "Titolo 3",
            "Titolo 4",
            "Input",
            "Cella collegata",
            "Neutrale",
            "Normale",
            "Nota",
            "Output",
            "Percentuale",
            "Titolo",
            "Totale",
            "Testo avviso"
        };
        /// <summary>
        /// The tints use an em dash (U+2014) instead of a hyphen, and a lowercase accent word. The
        /// plain accents at 18 to 23 are capitalized, so the two forms differ in more than the
        /// prefix.
        /// </summary>
        private static readonly string[] cStyleNames_ru_RU = new[]
        {
            "20% — акцент1",
            "20% — акцент2",
            "20% — акцент3",
            "20% — акцент4",
            "20% — акцент5",
            "20% — акцент6",
            "40% — акцент1",
            "40% — акцент2",
            "40% — акцент3",
            "40% — акцент4",
            "40% — акцент5",
            "40% — акцент6",
            "60% — акцент1",
            "60% — акцент2",
            "60% — акцент3",
            "60% — акцент4",
            "60% — акцент5",
            "60% — акцент6",
            "Акцент1",
            "Акцент2",
            "Акцент3",
            "Акцент4",
            "Акцент5",
            "Акцент6",
            "Плохой",
            "Вычисление",
            "Контрольная ячейка",
            "Финансовый",
            "Финансовый [0]",
            "Денежный",
            "Денежный [0]",
            "Пояснение",
            "Хороший",
            "Заголовок 1",
            "Заголовок 2",
            "Заголовок 3",
            "Заголовок 4",
            "Ввод",
            "Связанная ячейка",
            "Нейтральный",
            "Обычный",
            "Примечание",
            "Вывод",
            "Процентный",
            "Название",
            "Итог",
            "Текст предупреждения"
        };
        /// <summary>
        /// As in the French array, entries 0 to 23 equal the English strings. The "[0]" entries at
        /// 28 and 30 have no space before the bracket.
        /// </summary>
        private static readonly string[] cStyleNames_nl_NL = new[]
        {
            "20% - Accent1",
            "20% - Accent2",
            "20% - Accent3",
            "20% - Accent4",
            "20% - Accent5",
            "20% - Accent6",
            "40% - Accent1",
            "40% - Accent2",
            "40% - Accent3",
            "40% - Accent4",
            "40% - Accent5",
            "40% - Accent6",
            "60% - Accent1",
            "60% - Accent2",
            "60% - Accent3",
            "60% - Accent4",
            "60% - Accent5",
            "60% - Accent6",
            "Accent1",
            "Accent2",
            "Accent3",
            "Accent4",
            "Accent5",
            "Accent6",
            "Ongeldig",
            "Berekening",
            "Controlecel",
            "Komma",
            "Komma[0]",
            "Valuta",
            "Valuta[0]",
            "Verklarende tekst",
            "Goed",
            "Kop 1",
            "Kop 2",
            "Kop 3",
            "Kop 4",
            "Invoer",
            "Gekoppelde cel",
            "Neutraal",
            "Standaard",
            "Notitie",
            "Uitvoer",
            "Procent",
            "Titel",
            "Totaal",
            "Waarschuwingstekst"
        };
        /// <summary>
        /// Returned only for 1042. The accent digit follows the word with no space, as in English.
        /// </summary>
        private static readonly string[] cStyleNames_ko_KR = new[]
        {
            "20% - 강조색1",
            "20% - 강조색2",
            "20% - 강조색3",
            "20% - 강조색4",
            "20% - 강조색5",
            "20% - 강조색6",
            "40% - 강조색1",
            "40% - 강조색2",
            "40% - 강조색3",
            "40% - 강조색4",
            "40% - 강조색5",
            "40% - 강조색6",
            "60% - 강조색1",
            "60% - 강조색2",
            "60% - 강조색3",
            "60% - 강조색4",
            "60% - 강조색5",
            "60% - 강조색6",
            "강조색1",
            "강조색2",
            "강조색3",
            "강조색4",
            "강조색5",
            "강조색6",
            "나쁨",
            "계산",
            "셀 확인",
            "쉼표",
            "쉼표 [0]",
            "통화",
            "통화 [0]",
            "설명 텍스트",
            "좋음",
            "제목 1",
            "제목 2",
            "제목 3",
            "제목 4",
            "입력",
            "연결된 셀",
            "보통",
            "표준",
            "메모",
            "출력",
            "백분율",
            "제목",
            "요약",
            "경고문"
        };
        /// <summary>
        /// Shared by 1028, 3076 and 5124. Index 28 has no space before "[0]", but index 30 has one,
        /// so the spacing is not uniform even inside this array, and exact matching must keep each
        /// entry as written.
        /// </summary>
        private static readonly string[] cStyleNames_zh_TW = new[]
        {
            "20% - 輔色1",
            "20% - 輔色2",
            "20% - 輔色3",
            "20% - 輔色4",
            "20% - 輔色5",
            "20% - 輔色6",
            "40% - 輔色1",
            "40% - 輔色2",
            "40% - 輔色3",
            "40% - 輔色4",
            "40% - 輔色5",
            "40% - 輔色6",
            "60% - 輔色1",
            "60% - 輔色2",
            "60% - 輔色3",
            "60% - 輔色4",
            "60% - 輔色5",
            "60% - 輔色6",
            "輔色1",
            "輔色2",
            "輔色3",
            "輔色4",
            "輔色5",
            "輔色6",
            "壞",
            "計算方式",
            "檢查儲存格",
            "千分位",
            "千分位[0]",
            "貨幣",
            "貨幣 [0]",
            "說明文字",
            "好",
            "標題 1",
            "標題 2",
            "標題 3",
            "標題 4",
            "輸入",
            "連結的儲存格",
            "中等",
            "一般",
            "備註",
            "輸出",
            "百分比",
            "標題",
            "合計",
            "警告文字"
        };
        /// <summary>
        /// Returned only for 1046. Index 27 and index 28 use different base words. Entries such as
        /// Cálculo and Texto Explicativo also appear unchanged in pt_PT.
        /// </summary>
        private static readonly string[] cStyleNames_pt_BR = new[]
        {
            "20% - Ênfase1",
            "20% - Ênfase2",
            "20% - Ênfase3",
            "20% - Ênfase4",
            "20% - Ênfase5",
            "20% - Ênfase6",
            "40% - Ênfase1",
            "40% - Ênfase2",
            "40% - Ênfase3",
            "40% - Ênfase4",
            "40% - Ênfase5",
            "40% - Ênfase6",
            "60% - Ênfase1",
            "60% - Ênfase2",
            "60% - Ênfase3",
            "60% - Ênfase4",
            "60% - Ênfase5",
            "60% - Ênfase6",
            "Ênfase1",
            "Ênfase2",
            "Ênfase3",
            "Ênfase4",
            "Ênfase5",
            "Ênfase6",
            "Incorreto",
            "Cálculo",
            "Célula de Verificação",
            "Vírgula",
            "Separador de milhares [0]",
            "Moeda",
            "Moeda [0]",
            "Texto Explicativo",
            "Bom",
            "Título 1",
            "Título 2",
            "Título 3",
            "Título 4",
            "Entrada",
            "Célula Vinculada",
            "Neutra",
            "Normal",
            "Nota",
            "Saída",
            "Porcentagem",
            "Título",
            "Total",
            "Texto de Aviso"
        };
        /// <summary>
        /// Returned only for 2070, although it shares a primary language with 1046. The accent
        /// names and entries such as 26, 32 and 33 to 36 differ from pt_BR, which is why the two
        /// codes have separate cases.
        /// </summary>
        private static readonly string[] cStyleNames_pt_PT = new[]
        {
            "20% - Cor1",
            "20% - Cor2",
            "20% - Cor3",
            "20% - Cor4",
            "20% - Cor5",
            "20% - Cor6",
            "40% - Cor1",
            "40% - Cor2",
            "40% - Cor3",
            "40% - Cor4",
            "40% - Cor5",
            "40% - Cor6",
            "60% - Cor1",
            "60% - Cor2",
            "60% - Cor3",
            "60% - Cor4",
            "60% - Cor5",
            "60% - Cor6",
            "Cor1",
            "Cor2",
            "Cor3",
            "Cor4",
            "Cor5",
            "Cor6",
            "Incorreto",
            "Cálculo",
            "Verificar Célula",
            "Vírgula",
            "Separador de milhares [0]",
            "Moeda",
            "Moeda [0]",
            "Texto Explicativo",
            "Correto",
            "Cabeçalho 1",
            "Cabeçalho 2",
            "Cabeçalho 3",
            "Cabeçalho 4",
            "Entrada",
            "Célula Ligada",
            "Neutro",
            "Normal",
            "Nota",
            "Saída",
            "Percentagem",
            "Título",
            "Total",
            "Texto de Aviso"
        };
        /// <summary>
        /// The tints have a space before the percent sign and no space before the accent digit.
        /// </summary>
        private static readonly string[] cStyleNames_sv_SE = new[]
        {
            "20 % - Dekorfärg1",
            "20 % - Dekorfärg2",
            "20 % - Dekorfärg3",
            "20 % - Dekorfärg4",
            "20 % - Dekorfärg5",
            "20 % - Dekorfärg6",
            "40 % - Dekorfärg1",
            "40 % - Dekorfärg2",
            "40 % - Dekorfärg3",
            "40 % - Dekorfärg4",
            "40 % - Dekorfärg5",
            "40 % - Dekorfärg6",
            "60 % - Dekorfärg1",
            "60 % - Dekorfärg2",
            "60 % - Dekorfärg3",
            "60 % - Dekorfärg4",
            "60 % - Dekorfärg5",
            "60 % - Dekorfärg6",
            "Dekorfärg1",
            "Dekorfärg2",
            "Dekorfärg3",
            "Dekorfärg4",
            "Dekorfärg5",
            "Dekorfärg6",
            "Dålig",
            "Beräkning",
            "Kontrollcell",
            "Tusental",
            "Tusental [0]",
            "Valuta",
            "Valuta [0]",
            "Förklarande text",
            "Bra",
            "Rubrik 1",
            "Rubrik 2",
            "Rubrik 3",
            "Rubrik 4",
            "Indata",
            "Länkad cell",
            "Neutral",
            "Normal",
            "Anteckning",
            "Utdata",
            "Procent",
            "Rubrik",
            "Summa",
            "Varningstext"
        };
        /// <summary>
        /// The tints use an em dash and a space before the digit ("20% — akcent 1"). The plain
        /// accents at 18 to 23 are capitalized and keep the space.
        /// </summary>
        private static readonly string[] cStyleNames_pl_PL = new[]
        {
            "20% — akcent 1",
            "20% — akcent 2",
            "20% — akcent 3",
            "20% — akcent 4",
            "20% — akcent 5",
            "20% — akcent 6",
            "40% — akcent 1",
            "40% — akcent 2",
            "40% — akcent 3",
            "40% — akcent 4",
            "40% — akcent 5",
            "40% — akcent 6",
            "60% — akcent 1",
            "60% — akcent 2",
            "60% — akcent 3",
            "60% — akcent 4",
            "60% — akcent 5",
            "60% — akcent 6",
            "Akcent 1",
            "Akcent 2",
            "Akcent 3",
            "Akcent 4",
            "Akcent 5",
            "Akcent 6",
            "Zły",
            "Obliczenia",
            "Komórka zaznaczona",
            "Dziesiętny",
            "Dziesiętny [0]",
            "Walutowy",
            "Walutowy [0]",
            "Tekst objaśnienia",
            "Dobry",
            "Nagłówek 1",
            "Nagłówek 2",
            "Nagłówek 3",
            "Nagłówek 4",
            "Dane wejściowe",
            "Komórka połączona",
            "Neutralny",
            "Normalny",
            "Uwaga",
            "Dane wyjściowe",
            "Procentowy",
            "Tytuł",
            "Suma",
            "Tekst ostrzeżenia"
        };
        /// <summary>
        /// There is a space before the percent sign, like German and Swedish. Index 41 ends with an
        /// exclamation mark, which is part of the name to match.
        /// </summary>
        private static readonly string[] cStyleNames_da_DK = new[]
        {
            "20 % - Farve1",
            "20 % - Farve2",
            "20 % - Farve3",
            "20 % - Farve4",
            "20 % - Farve5",
            "20 % - Farve6",
            "40 % - Farve1",
            "40 % - Farve2",
            "40 % - Farve3",
            "40 % - Farve4",
            "40 % - Farve5",
            "40 % - Farve6",
            "60 % - Farve1",
            "60 % - Farve2",
            "60 % - Farve3",
            "60 % - Farve4",
            "60 % - Farve5",
            "60 % - Farve6",
            "Farve1",
            "Farve2",
            "Farve3",
            "Farve4",
            "Farve5",
            "Farve6",
            "Ugyldig",
            "Beregning",
            "Kontrollér celle",
            "Komma",
            "Komma [0]",
            "Valuta",
            "Valuta [0]",
            "Forklarende tekst",
            "God",
            "Overskrift 1",
            "Overskrift 2",
            "Overskrift 3",
            "Overskrift 4",
            "Input",
            "Sammenkædet celle",
            "Neutral",
            "Normal",
            "Bemærk!",
            "Output",
            "Procent",
            "Titel",
            "Total",
            "Advarselstekst"
        };
        /// <summary>
        /// Returned only for 1044. The tints use a lowercase word with a space before the digit,
        /// while the plain accents at 18 to 23 are capitalized with no space. The first 18 entries
        /// are identical to nn_NO.
        /// </summary>
        private static readonly string[] cStyleNames_nb_NO = new[]
        {
            "20 % - uthevingsfarge 1",
            "20 % - uthevingsfarge 2",
            "20 % - uthevingsfarge 3",
            "20 % - uthevingsfarge 4",
            "20 % - uthevingsfarge 5",
            "20 % - uthevingsfarge 6",
            "40 % - uthevingsfarge 1",
            "40 % - uthevingsfarge 2",
            "40 % - uthevingsfarge 3",
            "40 % - uthevingsfarge 4",
            "40 % - uthevingsfarge 5",
            "40 % - uthevingsfarge 6",
            "60 % - uthevingsfarge 1",
            "60 % - uthevingsfarge 2",
            "60 % - uthevingsfarge 3",
            "60 % - uthevingsfarge 4",
            "60 % - uthevingsfarge 5",
            "60 % - uthevingsfarge 6",
            "Uthevingsfarge1",
            "Uthevingsfarge2",
            "Uthevingsfarge3",
            "Uthevingsfarge4",
            "Uthevingsfarge5",
            "Uthevingsfarge6",
            "Dårlig",
            "Beregning",
            "Kontrollcelle",
            "Komma",
            "Tusenskille [0]",
            "Valuta",
            "Valuta [0]",
            "Forklarende tekst",
            "God",
            "Overskrift 1",
            "Overskrift 2",
            "Overskrift 3",
            "Overskrift 4",
            "Inndata",
            "Koblet celle",
            "Nøytral",
            "Normal",
            "Merknad",
            "Utdata",
            "Prosent",
            "Tittel",
            "Totalt",
            "Varseltekst"
        };
        /// <summary>
        /// Returned only for 2068. Unlike nb_NO, the plain accents keep a space before the digit,
        /// and from index 24 on several words differ, so the two Norwegian arrays cannot be
        /// interchanged.
        /// </summary>
        private static readonly string[] cStyleNames_nn_NO = new[]
        {
            "20 % - uthevingsfarge 1",
            "20 % - uthevingsfarge 2",
            "20 % - uthevingsfarge 3",
            "20 % - uthevingsfarge 4",
            "20 % - uthevingsfarge 5",
            "20 % - uthevingsfarge 6",
            "40 % - uthevingsfarge 1",
            "40 % - uthevingsfarge 2",
            "40 % - uthevingsfarge 3",
            "40 % - uthevingsfarge 4",
            "40 % - uthevingsfarge 5",
            "40 % - uthevingsfarge 6",
            "60 % - uthevingsfarge 1",
            "60 % - uthevingsfarge 2",
            "60 % - uthevingsfarge 3",
            "60 % - uthevingsfarge 4",
            "60 % - uthevingsfarge 5",
            "60 % - uthevingsfarge 6",
            "Uthevingsfarge 1",
            "Uthevingsfarge 2",
            "Uthevingsfarge 3",
            "Uthevingsfarge 4",
            "Uthevingsfarge 5",
            "Uthevingsfarge 6",
            "Dårleg",
            "Utrekning",
            "Kontrollcelle",
            "Tusenskilje",
            "Tusenskilje [0]",
            "Valuta",
            "Valuta [0]",
            "Forklarande tekst",
            "God",
            "Overskrift 1",
            "Overskrift 2",
            "Overskrift 3",
            "Overskrift 4",
            "Inndata",
            "Kopla celle",
            "Nøytral",
            "Normal",
            "Merknad",
            "Utdata",
            "Prosent",
            "Tittel",
            "Totalt",
            "Varseltekst"
        };
        /// <summary>
        /// The tints have a space before the percent sign. Index 44 is the same word that, with a
        /// digit added, forms headings 33 to 36.
        /// </summary>
        private static readonly string[] cStyleNames_fi_FI = new[]
        {
            "20 % - Aksentti1",
            "20 % - Aksentti2",
            "20 % - Aksentti3",
            "20 % - Aksentti4",
            "20 % - Aksentti5",
            "20 % - Aksentti6",
            "40 % - Aksentti1",
            "40 % - Aksentti2",
            "40 % - Aksentti3",
            "40 % - Aksentti4",
            "40 % - Aksentti5",
            "40 % - Aksentti6",
            "60 % - Aksentti1",
            "60 % - Aksentti2",
            "60 % - Aksentti3",
            "60 % - Aksentti4",
            "60 % - Aksentti5",
            "60 % - Aksentti6",
            "Aksentti1",
            "Aksentti2",
            "Aksentti3",
            "Aksentti4",
            "Aksentti5",
            "Aksentti6",
            "Huono",
            "Laskenta",
            "Tarkistussolu",
            "Pilkku",
            "Pilkku [0]",
            "Valuutta",
            "Valuutta [0]",
            "Selittävä teksti",
            "Hyvä",
            "Otsikko 1",
            "Otsikko 2",
            "Otsikko 3",
            "Otsikko 4",
            "Syöttö",
            "Linkitetty solu",
            "Neutraali",
            "Normaali",
            "Huomautus",
            "Tulostus",
            "Prosenttia",
            "Otsikko",
            "Summa",
            "Varoitusteksti"
        };
        /// <summary>
        /// There is no space before the percent sign, and the accent digit follows the word
        /// directly.
        /// </summary>
        private static readonly string[] cStyleNames_th_TH = new[]
        {
            "20% - ส่วนที่ถูกเน้น1",
            "20% - ส่วนที่ถูกเน้น2",
            "20% - ส่วนที่ถูกเน้น3",
            "20% - ส่วนที่ถูกเน้น4",
            "20% - ส่วนที่ถูกเน้น5",
            "20% - ส่วนที่ถูกเน้น6",
            "40% - ส่วนที่ถูกเน้น1",
            "40% - ส่วนที่ถูกเน้น2",
            "40% - ส่วนที่ถูกเน้น3",
            "40% - ส่วนที่ถูกเน้น4",
            "40% - ส่วนที่ถูกเน้น5",
            "40% - ส่วนที่ถูกเน้น6",
            "60% - ส่วนที่ถูกเน้น1",
            "60% - ส่วนที่ถูกเน้น2",
            "60% - ส่วนที่ถูกเน้น3",
            "60% - ส่วนที่ถูกเน้น4",
            "60% - ส่วนที่ถูกเน้น5",
            "60% - ส่วนที่ถูกเน้น6",
            "ส่วนที่ถูกเน้น1",
            "ส่วนที่ถูกเน้น2",
            "ส่วนที่ถูกเน้น3",
            "ส่วนที่ถูกเน้น4",
            "ส่วนที่ถูกเน้น5",
            "ส่วนที่ถูกเน้น6",
            "แย่",
            "การคำนวณ",
            "เซลล์ตรวจสอบ",
            "จุลภาค",
            "จุลภาค [0]",
            "สกุลเงิน",
            "สกุลเงิน [0]",
            "ข้อความอธิบาย",
            "ดี",
            "หัวเรื่อง 1",
            "หัวเรื่อง 2",
            "หัวเรื่อง 3",
            "หัวเรื่อง 4",
            "ป้อนค่า",
            "เซลล์ที่มีลิงก์",
            "ปานกลาง",
            "ปกติ",
            "หมายเหตุ",
            "แสดงผล",
            "เปอร์เซ็นต์",
            "ชื่อเรื่อง",
            "ผลรวม",
            "ข้อความเตือน"
        };
        /// <summary>
        /// The tints use an en dash (U+2013) and a space before the percent sign. The plain accents
        /// at 18 to 23 have a space before the digit, but the tints do not. Indexes 28 and 30 spell
        /// out their suffix in words instead of using "[0]".
        /// </summary>
        private static readonly string[] cStyleNames_cs_CZ = new[]
        {
            "20 % – Zvýraznění1",
            "20 % – Zvýraznění2",
            "20 % – Zvýraznění3",
            "20 % – Zvýraznění4",
            "20 % – Zvýraznění5",
            "20 % – Zvýraznění6",
            "40 % – Zvýraznění1",
            "40 % – Zvýraznění2",
            "40 % – Zvýraznění3",
            "40 % – Zvýraznění4",
            "40 % – Zvýraznění5",
            "40 % – Zvýraznění6",
            "60 % – Zvýraznění1",
            "60 % – Zvýraznění2",
            "60 % – Zvýraznění3",
            "60 % – Zvýraznění4",
            "60 % – Zvýraznění5",
            "60 % – Zvýraznění6",
            "Zvýraznění 1",
            "Zvýraznění 2",
            "Zvýraznění 3",
            "Zvýraznění 4",
            "Zvýraznění 5",
            "Zvýraznění 6",
            "Špatně",
            "Výpočet",
            "Kontrolní buňka",
            "Čárka",
            "Čárky bez des. míst",
            "Měna",
            "Měny bez des. míst",
            "Vysvětlující text",
            "Správně",
            "Nadpis 1",
            "Nadpis 2",
            "Nadpis 3",
            "Nadpis 4",
            "Vstup",
            "Propojená buňka",
            "Neutrální",
            "Normální",
            "Poznámka",
            "Výstup",
            "Procenta",
            "Název",
            "Celkem",
            "Text upozornění"
        };
        /// <summary>
        /// The tints put the accent number before the word ("20% - 1. jelölőszín"), but the plain
        /// accents put it after ("Jelölőszín 1"). The digit is therefore not in the same position
        /// across indexes 0 to 23.
        /// </summary>
        private static readonly string[] cStyleNames_hu_HU = new[]
        {
            "20% - 1. jelölőszín",
            "20% - 2. jelölőszín",
            "20% - 3. jelölőszín",
            "20% - 4. jelölőszín",
            "20% - 5. jelölőszín",
            "20% - 6. jelölőszín",
            "40% - 1. jelölőszín",
            "40% - 2. jelölőszín",
            "40% - 3. jelölőszín",
            "40% - 4. jelölőszín",
            "40% - 5. jelölőszín",
            "40% - 6. jelölőszín",
            "60% - 1. jelölőszín",
            "60% - 2. jelölőszín",
            "60% - 3. jelölőszín",
            "60% - 4. jelölőszín",
            "60% - 5. jelölőszín",
            "60% - 6. jelölőszín",
            "Jelölőszín 1",
            "Jelölőszín 2",
            "Jelölőszín 3",
            "Jelölőszín 4",
            "Jelölőszín 5",
            "Jelölőszín 6",
            "Rossz",
            "Számítás",
            "Ellenőrzőcella",
            "Ezres",
            "Ezres [0]",
            "Pénznem",
            "Pénznem [0]",
            "Magyarázó szöveg",
            "Jó",
            "Címsor 1",
            "Címsor 2",
            "Címsor 3",
            "Címsor 4",
            "Bevitel",
            "Hivatkozott cella",
            "Semleges",
            "Normál",
            "Jegyzet",
            "Kimenet",
            "Százalék",
            "Cím",
            "Összesen",
            "Figyelmeztetés"
        };
        /// <summary>
        /// The tints have a space before the percent sign and a lowercase accent word. The plain
        /// accents at 18 to 23 are capitalized.
        /// </summary>
        private static readonly string[] cStyleNames_sk_SK = new[]
        {
            "20 % - zvýraznenie1",
            "20 % - zvýraznenie2",
            "20 % - zvýraznenie3",
            "20 % - zvýraznenie4",
            "20 % - zvýraznenie5",
            "20 % - zvýraznenie6",
            "40 % - zvýraznenie1",
            "40 % - zvýraznenie2",
            "40 % - zvýraznenie3",
            "40 % - zvýraznenie4",
            "40 % - zvýraznenie5",
            "40 % - zvýraznenie6",
            "60 % - zvýraznenie1",
            "60 % - zvýraznenie2",
            "60 % - zvýraznenie3",
            "60 % - zvýraznenie4",
            "60 % - zvýraznenie5",
            "60 % - zvýraznenie6",
            "Zvýraznenie1",
            "Zvýraznenie2",
            "Zvýraznenie3",
            "Zvýraznenie4",
            "Zvýraznenie5",
            "Zvýraznenie6",
            "Zlá",
            "Výpočet",
            "Kontrolná bunka",
            "Čiarka",
            "Čiarka [0]",
            "Mena",
            "Mena [0]",
            "Vysvetľujúci text",
            "Dobrá",
            "Nadpis 1",
            "Nadpis 2",
            "Nadpis 3",
            "Nadpis 4",
            "Vstup",
            "Prepojená bunka",
            "Neutrálna",
            "Normálna",
            "Poznámka",
            "Výstup",
            "Percentá",
            "Titul",
            "Spolu",
            "Text upozornenia"
        };
        /// <summary>
        /// The percent sign comes before the number ("%20 - Vurgu1"), so the tint entries begin
        /// with "%" rather than a digit. Indexes 29 and 30 join two words with no space.
        /// </summary>
        private static readonly string[] cStyleNames_tr_TR = new[]
        {
            "%20 - Vurgu1",
            "%20 - Vurgu2",
            "%20 - Vurgu3",
            "%20 - Vurgu4",
            "%20 - Vurgu5",
            "%20 - Vurgu6",
            "%40 - Vurgu1",
            "%40 - Vurgu2",
            "%40 - Vurgu3",
            "%40 - Vurgu4",
            "%40 - Vurgu5",
            "%40 - Vurgu6",
            "%60 - Vurgu1",
            "%60 - Vurgu2",
            "%60 - Vurgu3",
            "%60 - Vurgu4",
            "%60 - Vurgu5",
            "%60 - Vurgu6",
            "Vurgu1",
            "Vurgu2",
            "Vurgu3",
            "Vurgu4",
            "Vurgu5",
            "Vurgu6",
            "Kötü",
            "Hesaplama",
            "İşaretli Hücre",
            "Virgül",
            "Binlik Ayracı [0]",
            "ParaBirimi",
            "ParaBirimi [0]",
            "Açıklama Metni",
            "İyi",
            "Başlık 1",
            "Başlık 2",
            "Başlık 3",
            "Başlık 4",
            "Giriş",
            "Bağlı Hücre",
            "Nötr",
            "Normal",
            "Not",
            "Çıkış",
            "Yüzde",
            "Ana Başlık",
            "Toplam",
            "Uyarı Metni"
        };
        /// <summary>
        /// The tints use an en dash and no space before the percent sign. The plain accents are
        /// capitalized, while the tints are lowercase.
        /// </summary>
        private static readonly string[] cStyleNames_et_EE = new[]
        {
            "20% – rõhk1",
            "20% – rõhk2",
            "20% – rõhk3",
            "20% – rõhk4",
            "20% – rõhk5",
            "20% – rõhk6",
            "40% – rõhk1",
            "40% – rõhk2",
            "40% – rõhk3",
            "40% – rõhk4",
            "40% – rõhk5",
            "40% – rõhk6",
            "60% – rõhk1",
            "60% – rõhk2",
            "60% – rõhk3",
            "60% – rõhk4",
            "60% – rõhk5",
            "60% – rõhk6",
            "Rõhk1",
            "Rõhk2",
            "Rõhk3",
            "Rõhk4",
            "Rõhk5",
            "Rõhk6",
            "Halb",
            "Arvutus",
            "Kontrolli lahtrit",
            "Koma",
            "Koma [0]",
            "Valuuta",
            "Valuuta [0]",
            "Selgitav tekst",
            "Hea",
            "Pealkiri 1",
            "Pealkiri 2",
            "Pealkiri 3",
            "Pealkiri 4",
            "Sisestus",
            "Lingitud lahter",
            "Neutraalne",
            "Normaallaad",
            "Märkus",
            "Väljund",
            "Protsent",
            "Pealkiri",
            "Kokku",
            "Hoiatuse tekst"
        };
        /// <summary>
        /// The tints use an en dash. Index 38 contains an ASCII apostrophe, which must match
        /// exactly.
        /// </summary>
        private static readonly string[] cStyleNames_uk_UA = new[]
        {
            "20% – Акцентування1",
            "20% – Акцентування2",
            "20% – Акцентування3",
            "20% – Акцентування4",
            "20% – Акцентування5",
            "20% – Акцентування6",
            "40% – Акцентування1",
            "40% – Акцентування2",
            "40% – Акцентування3",
            "40% – Акцентування4",
            "40% – Акцентування5",
            "40% – Акцентування6",
            "60% – Акцентування1",
            "60% – Акцентування2",
            "60% – Акцентування3",
            "60% – Акцентування4",
            "60% – Акцентування5",
            "60% – Акцентування6",
            "Акцентування1",
            "Акцентування2",
            "Акцентування3",
            "Акцентування4",
            "Акцентування5",
            "Акцентування6",
            "Поганий",
            "Обчислення",
            "Контрольна клітинка",
            "Фінансовий",
            "Фінансовий [0]",
            "Грошовий",
            "Грошовий [0]",
            "Текст пояснення",
            "Гарний",
            "Заголовок 1",
            "Заголовок 2",
            "Заголовок 3",
            "Заголовок 4",
            "Ввід",
            "Зв'язана клітинка",
            "Нейтральний",
            "Звичайний",
            "Примітка",
            "Результат",
            "Відсотковий",
            "Назва",
            "Підсумок",
            "Текст попередження"
        };
        /// <summary>
        /// Shared by fifteen codes. Indexes 27 to 30, 40 and 43 are the English strings unchanged,
        /// so those six names are identical in this array and in the English one.
        /// </summary>
        private static readonly string[] cStyleNames_ar_SA = new[]
        {
            "20% - تمييز1",
            "20% - تمييز2",
            "20% - تمييز3",
            "20% - تمييز4",
            "20% - تمييز5",
            "20% - تمييز6",
            "40% - تمييز1",
            "40% - تمييز2",
            "40% - تمييز3",
            "40% - تمييز4",
            "40% - تمييز5",
            "40% - تمييز6",
            "60% - تمييز1",
            "60% - تمييز2",
            "60% - تمييز3",
            "60% - تمييز4",
            "60% - تمييز5",
            "60% - تمييز6",
            "تمييز1",
            "تمييز2",
            "تمييز3",
            "تمييز4",
            "تمييز5",
            "تمييز6",
            "سيئ",
            "حساب",
            "خلية تدقيق",
            "Comma",
            "Comma [0]",
            "Currency",
            "Currency [0]",
            "نص توضيحي",
            "جيد",
            "عنوان 1",
            "عنوان 2",
            "عنوان 3",
            "عنوان 4",
            "إدخال",
            "خلية مرتبطة",
            "محايد",
            "Normal",
            "ملاحظة",
            "إخراج",
            "Percent",
            "عنوان",
            "الإجمالي",
            "نص تحذير"
        };
        /// <summary>
        /// Indexes 27, 29, 40 and 43 are the English strings, while 28 and 30 are Hebrew, so the
        /// pairs at 27/28 and 29/30 mix scripts. In index 45 the \" escape puts a literal
        /// double-quote character inside the name.
        /// </summary>
        private static readonly string[] cStyleNames_he_IL = new[]
        {
            "20% - הדגשה1",
            "20% - הדגשה2",
            "20% - הדגשה3",
            "20% - הדגשה4",
            "20% - הדגשה5",
            "20% - הדגשה6",
            "40% - הדגשה1",
            "40% - הדגשה2",
            "40% - הדגשה3",
            "40% - הדגשה4",
            "40% - הדגשה5",
            "40% - הדגשה6",
            "60% - הדגשה1",
            "60% - הדגשה2",
            "60% - הדגשה3",
            "60% - הדגשה4",
            "60% - הדגשה5",
            "60% - הדגשה6",
            "הדגשה1",
            "הדגשה2",
            "הדגשה3",
            "הדגשה4",
            "הדגשה5",
            "הדגשה6",
            "רע",
            "חישוב",
            "תא מסומן",
            "Comma",
            "פסיק [0]",
            "Currency",
            "מטבע [0]",
            "טקסט הסברי",
            "טוב",
            "כותרת 1",
            "כותרת 2",
            "כותרת 3",
            "כותרת 4",
            "קלט",
            "תא מקושר",
            "ניטראלי",
            "Normal",
            "הערה",
            "פלט",
            "Percent",
            "כותרת",
            "סה\"כ",
            "טקסט אזהרה"
        };
    }
}
