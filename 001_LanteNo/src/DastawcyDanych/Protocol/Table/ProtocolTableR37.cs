/*
 * Turns measurement dictionaries from test devices into keyed values for the R37 residual-current
 * protocol table. It also computes per-line limits and pass/fail ratings and fills the fuse
 * columns. TransformSingleEsonel works on one device record: it chooses an output key prefix from
 * the measure type and wave, looks up the value and limits, and adds them back into the same
 * dictionary. CalculateField runs on row edits: CalculateLimits first builds the newline-separated
 * TAB_LimitMin, TAB_LimitMax and TAB_Rate texts from the type, Idn, measurement and shape columns,
 * and CalculateOcena then folds TAB_Rate into a single rating. The rating strings negativeRate and
 * positiveRate are shared by the scoring and the folding, which compare them by exact equality.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;


namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR37 : ProtocolTableBase
    {

        #region COLUMNSTOCLEAR

        /// <summary>
        /// Returns the names of the measurement-result columns, including the two table-specific
        /// rating and remarks column names resolved for TableR37 through SpecificColumnNameClass.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specificColumnNameClass = new SpecificColumnNameClass(TableAndElements.TableR37);
            return new string[]
            {
                "TAB_PomType",
                "TAB_Shape",
                "TAB_Score",
                "TAB_Rate",
                specificColumnNameClass.ColumnOcena,
                specificColumnNameClass.ColumnUwagi,
            };
        }

        #endregion
        #region CREATE TABLE


        /// <summary>
        /// Appends this table's columns to the text from base.createString(), so the base part must
        /// come first and every column must be added before the closing parenthesis on the last
        /// append.
        /// </summary>
        protected override string createString()
        {
            string param;
            param = base.createString() +
                    $",TAB_FuseName TEXT" +
                    $",TAB_Ul TEXT" +
                    $",TAB_FuseIdn TEXT" +
                    $",TAB_Type TEXT" +
                    $",TAB_FuseType TEXT" +
                    //specific containers
                    $",TAB_PomType TEXT" +
                    $",TAB_Shape TEXT" +
                    $",TAB_Score TEXT" +
                    $",TAB_LimitMin TEXT" +
                    $",TAB_LimitMax TEXT" +
                    $",TAB_Norm" +
                    $",TAB_Rate TEXT" +
                    $",TAB_TypSieci TEXT" +
                    $",TAB_Symbol TEXT" +
                    $",TAB_Name TEXT" +
                    $",TAB_NameID TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT" +
                    $",{SpecyficzneKolumny.ColumnOcena} TEXT,{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list; any new column has to go into the concatenation above this
            // line.
            param += $")";

            return param;
        }

        #endregion

        string publicUnit = "";
        /// <summary>
        /// TypProtokolu is assigned before TRECreateTable runs, and a false result throws, so a
        /// constructed instance always has TRECreateTable reporting success.
        /// </summary>
        public ProtocolTableR37(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR37;
            if (!TRECreateTable()) throw new Exception("ProtocolTableR37: Table not exist and can't create.");
        }

      

  
        /// <summary>
        /// Localized rating texts read from the interface language file, with the key itself as the
        /// fallback text; CalculateOcena and the device mapping compare and write these exact
        /// strings, so stored ratings only match while the language strings are unchanged.
        /// </summary>
        public static readonly string negativeRate = Program.interfaceLang.ReadString("RCD_Evaluate", "evaluate_Incorrect", "evaluate_Incorrect");
        public static readonly string positiveRate = Program.interfaceLang.ReadString("RCD_Evaluate", "evaluate_Correct", "evaluate_Correct");
        
        /// <summary>
        /// Placed between a label and its number or unit, so that texts such as "ta 0,5" or a limit
        /// with its unit stay on one line; cell texts must contain this same character to match
        /// MeasurementTypeDescriptions.
        /// </summary>
        static readonly char NonBreakSpace = '\u00A0'; //spacja niełamiąca
        static readonly char ZeroWidthSpace = '\u200B'; //zero szerokości

        #region ENUM



        /// <summary>
        /// Wave shapes parsed by enum name from the TAB_Shape lines with Enum.TryParse, so a cell
        /// line must spell the member name, such as "SinPlus"; anything else becomes None and
        /// disables limit calculation for that line.
        /// </summary>
        public enum WaveShapeType
        {
            None,
            SinPlus,
            SinMinus,
            PulsePlus,
            PulseMinus,
            PulseDCPlus,
            PulseDCMinus,
            DCPlus,
            DCMinus,
            DCEV,
            DCEVPlus,
            DCEVMinus
        }

        /// <summary>
        /// Measurement kinds selected per table line through MeasurementTypeDescriptions; None is
        /// the default when no description matches, and it falls into the default branch of
        /// CalculateLimitsAndEvaluate.
        /// </summary>
        public enum MeasurementType
        {
            None,
            Ia,
            Re,
            Ub,
            ta05,
            ta1,
            ta2,
            ta5,
            IaDC6ma,
            taDC6max1,
            taDC6max10,
            taDC6max33,
            taDC6max50
        }

        /// <summary>
        /// Breaker delay class parsed from TAB_Type after its square brackets are trimmed: "[S]"
        /// becomes S, while "[]" trims to an empty string, fails to parse and ends as None.
        /// </summary>
        public enum FuseDeley
        {
            None,
            S,
            G
        }

        /// <summary>
        /// Display texts matched case-insensitively against each TAB_PomType line; None has no
        /// entry, so an unmatched line yields the default key None.
        /// </summary>
        public static readonly Dictionary<MeasurementType, string> MeasurementTypeDescriptions = new Dictionary<MeasurementType, string>()
        {
            { MeasurementType.Ia, "Ia" },
            { MeasurementType.Re, "Re" },
            { MeasurementType.Ub,  "Ub" },
            { MeasurementType.ta05, $"ta{NonBreakSpace}0,5" },
            { MeasurementType.ta1, $"ta{NonBreakSpace}1" },
            { MeasurementType.ta2,  $"ta{NonBreakSpace}2" },
            { MeasurementType.ta5,  $"ta{NonBreakSpace}5" },
            { MeasurementType.IaDC6ma, "IaDC6mA" },
            { MeasurementType.taDC6max1, $"taDC6mA{NonBreakSpace}x1" },
            { MeasurementType.taDC6max10, $"taDC6mA{NonBreakSpace}x10" },
            { MeasurementType.taDC6max33, $"taDC6mA{NonBreakSpace}x33"},
            { MeasurementType.taDC6max50, $"taDC6mA{NonBreakSpace}x50"}
        };

        /// <summary>
        /// Bracketed texts in the same format that TransformSingleEsonel writes for MIE_RCD_TYPE,
        /// and CalculateLimits strips the brackets again before parsing.
        /// </summary>
        public static readonly Dictionary<FuseDeley, string> FuseDeleyDescription = new Dictionary<FuseDeley, string>()
        {
            { FuseDeley.None, "[]" },
            { FuseDeley.S, "[S]" },
            { FuseDeley.G, "[G]" }
        };
        #endregion

        /// <summary>
        /// Works in place on one device record: it picks an output prefix from RcdMeasureType and
        /// the wave, finds the measured value and its _MIN and _MAX keys, and adds them under the
        /// prefix together with a _Rate entry. It also adds fallback entries for profile, Idn,
        /// breaker type and norm. Dictionary.Add throws when a key already exists, so each added
        /// key must be absent from the input.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // A missing Function key, or a null value, lets the record through, because a null
            // StartsWith result is not equal to false; only a present name that does not start
            // with "Rcd" stops processing.
            if (data.TryGetValue("Function", out string function) && function?.StartsWith("Rcd") == false) return;
            string mpaFormat = ""; //HT / mobile
            string constructedType = "";
            string secondaryType = "";
            
            string measure = "";
            data.TryGetValue("RcdWaveOptions", out string wave); 

            // When RcdMeasureType is absent, mpaFormat stays empty and processing continues; a
            // present but unlisted type returns without adding anything.
            if (data.TryGetValue("RcdMeasureType", out string measureType))
            {
                switch (measureType)
                {
                    case "tAMul0_5": mpaFormat = "RCDAuto_ta05_";
                        break;
                    case "tAMul1": mpaFormat = "RCDAuto_ta1_";
                        break;
                    case "tAMul2": mpaFormat = "RCDAuto_ta2_";
                        break;
                    case "tAMul5": mpaFormat = "RCDAuto_ta5_";
                        break;
                    case "tAMul10": mpaFormat = "RCDAuto_ta10_";
                        break;
                    case "tAMul33": mpaFormat = "RCDAuto_ta33_";
                        break;
                    case "tAMul50": mpaFormat = "RCDAuto_ta50_";
                        break;
                    case "Ia": mpaFormat = "RCDAuto_ia_";
                        break;
                    // Combined trip current and time record: the main value goes under the ia
                    // prefix, and the "tAI" entry is copied to the ta1 prefix as a secondary
                    // value.
                    case "IAtAI":
                        secondaryType = "tAI";
                        mpaFormat = "RCDAuto_ia_";
                        measure = "RCDAuto_ta1_";
                        break;
                    // Earth resistance carries the touch voltage "Ub" as its secondary value,
                    // under fixed keys that receive no wave suffix.
                    case "Re": mpaFormat = "MIE_RCD_RE";
                        secondaryType = "Ub";
                        measure = "MIE_RCD_UB";
                        break;
                    default: return;
                }
            }

            string typeChar = ""; //HT
            
            // Records with no DeviceName, or whose name starts with neither "MPI" nor "EVSE", are
            // dropped without changes.
            if (data.TryGetValue("DeviceName", out string deviceName))
            {
                if (deviceName.StartsWith("MPI"))
                {
                    // Finds the first key that starts with "Rcd" and ends with wave plus measure
                    // type, ignoring case; its upper-cased form becomes constructedType, which
                    // matches that same key in the lookups below.
                    var value = data.FirstOrDefault(x => x.Key.StartsWith("Rcd", StringComparison.InvariantCultureIgnoreCase) && x.Key.EndsWith(wave + measureType, StringComparison.InvariantCultureIgnoreCase)).Key;
                    
                    if (!String.IsNullOrEmpty(value)) constructedType = value.ToUpperInvariant();
                    else return; //nie znaleziono klucza 
                }
                else if (deviceName.StartsWith("EVSE"))
                {
                    if (data.TryGetValue("EvseRcdMeasureType", out string evseMeasureType) && evseMeasureType != null)
                    {
                        // Strips the "OutWithMains" prefix when present, otherwise the first three
                        // characters, keeping the rest upper-cased as the type letters.
                        int startAt = evseMeasureType.StartsWith("OutWithMains") ? "OutWithMains".Length : 3;
                        typeChar = evseMeasureType.Substring(startAt).ToUpperInvariant();
                    }
                    // Example: type letters "B", wave "SinPlus" and measure "Ia" give
                    // "RCDBSINPLUSIA", which is then compared with upper-cased keys.
                    constructedType = ("RCD" + typeChar + wave + measureType).ToUpperInvariant();
                }
                else return;
            }
            else return;
            // Resistance keys are fixed, so only the other types get the wave suffix; with measure
            // "Ia" and wave "SinPlus" the prefix becomes "RCDAuto_ia_SinPlus", and unlisted waves
            // add nothing.
            if(measureType != "Re")
            {
                switch (wave)
                {
                    case "SinMinus":
                        mpaFormat += "SinMinus";
                        measure += "SinMinus";
                        break;
                    case "SinPlus":
                        mpaFormat += "SinPlus";
                        measure += "SinPlus";
                        break;
                    case "SinOneDirectionPlus":
                        mpaFormat += "PulsePlus";
                        measure += "PulsePlus";
                        break;
                    case "SinOneDirectionMinus":
                        mpaFormat += "PulseMinus";
                        measure += "PulseMinus";
                        break;
                    case "DcPlus":
                        mpaFormat += "DCPlus";
                        measure += "DCPlus";
                        break;
                    case "DcMinus":
                        mpaFormat += "DCMinus";
                        measure += "DCMinus";
                        break;
                }
            }
            
            string value1 = "";
            string limitMin = "";
            string limitMax = "";
            string rate = "";

            // FirstOrDefault on a missing key returns a default pair whose Value is null, so
            // absent values and limits end up null rather than throwing.
            value1 = data.FirstOrDefault(x => x.Key.ToUpperInvariant() == constructedType).Value;
            limitMin = data.FirstOrDefault(x => x.Key.ToUpperInvariant() == constructedType + "_MIN").Value;
            limitMax = data.FirstOrDefault(x => x.Key.ToUpperInvariant() == constructedType + "_MAX").Value;
            rate = data.FirstOrDefault(x => x.Key == "MeasureResult").Value;
            // "Good" maps to the positive text, a missing MeasureResult to an empty string, and
            // any other result to the negative text.
            rate = rate == "Good" ? positiveRate : (rate is null ? String.Empty : negativeRate);
            // Example key: "RCDAuto_ia_SinPlus_Rate"; the limits below are added only when
            // non-empty.
            data.Add(mpaFormat + "_Rate", rate);
            if (!String.IsNullOrEmpty(limitMin)) data.Add(mpaFormat + "_MIN", limitMin);
            if (!String.IsNullOrEmpty(limitMax)) data.Add(mpaFormat + "_MAX", limitMax);
            // When no value was found under constructedType, it tries "tA", then "IA", then "Re",
            // stopping at the first key that exists.
            if (String.IsNullOrEmpty(value1) && !data.TryGetValue("tA", out value1) && !data.TryGetValue("IA", out value1))
                data.TryGetValue("Re", out value1);

            // The secondary value is added even when it is null, and its limits are looked up by
            // the secondary type name plus "_MIN" or "_MAX", ignoring case.
            if(!String.IsNullOrEmpty(secondaryType))
            {

                    data.TryGetValue(secondaryType, out string value2);
                    data.Add(measure, value2);
                    limitMin = data.FirstOrDefault(x => x.Key.ToUpperInvariant() == secondaryType.ToUpperInvariant() + "_MIN").Value;
                    limitMax = data.FirstOrDefault(x => x.Key.ToUpperInvariant() == secondaryType.ToUpperInvariant() + "_MAX").Value;
                    if(!String.IsNullOrEmpty(limitMin)) data.Add(measure+"_MIN", limitMin);
                    if(!String.IsNullOrEmpty(limitMax)) data.Add(measure+"_MAX", limitMax);
                    // The primary rate is reused for the secondary value, and it is written only
                    // when a secondary maximum limit was found.
                    if (!String.IsNullOrEmpty(limitMax)) data.Add(measure + "_Rate", rate);
                
                
            }
            // Example: EvseRcdType "a_EV" becomes "[A]", because the text is upper-cased before
            // "_EV" is removed.
            if (!data.ContainsKey("RCD_FUSE_TYPE"))
            {
                var evseFuseType = data.FirstOrDefault(x => x.Key == "EvseRcdType").Value;
                if (!String.IsNullOrEmpty(evseFuseType))
                {
                    evseFuseType = "[" + evseFuseType.ToUpperInvariant().Replace("_EV", null) + "]";
                    data.Add("RCDAuto_profile", evseFuseType);
                }
            }
            if (!data.ContainsKey("MIE_RCD_IDN")) // w iao3000x mpiValues nie ma tej wartości
            {
                data.TryGetValue("RcdIdnOptions", out string Idn);
                if (!String.IsNullOrEmpty(Idn))
                {
                    // Removes the "Idn_" and "_6mA" parts of the option text and keeps the
                    // remainder as the Idn value.
                    Idn = Idn.Replace("Idn_", null).Replace("_6mA", null);
                    data.Add("MIE_RCD_IDN", Idn);
                }
                
            }
            if (!data.ContainsKey("MIE_RCD_TYPE")) // w iao3000x mpiValues nie ma tej wartości
            {
                data.TryGetValue("RcdBreakerTypeOptions", out string type);
                // Converts known breaker options to the bracketed forms used by
                // FuseDeleyDescription; any other value, including null, is stored unchanged.
                switch (type)
                {
                    case "GeneralPurpose":
                        type = "[]";
                        break;
                    case "ShortTime":
                        type = "[G]";
                        break;
                    case "Selective":
                        type = "[S]";
                        break;
                }

                data.Add("MIE_RCD_TYPE", type);
            }
            if (!data.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD"))
            {
                data.TryGetValue("RcdNorm", out string norm);
                // Maps the norm option to a numeric code; a null or unlisted option falls to the
                // default and becomes "0".
                switch (norm)
                {
                    case "IEC62955_EN61008_EN61009":
                    case "IEC62955":
                        norm = "1";
                        break;
                    case "IEC62752":
                    case "IEC62752_EN61008_EN61009":
                        norm = "2";
                        break;
                    case "EN61008_EN61009":
                    default:
                        norm = "0";
                        break;
                }

                data.Add("RCDAuto_results.%.RCD_EV_STANDARD", norm);
            }
            // The main value goes under the bare prefix, for example "RCDAuto_ia_SinPlus"; a null
            // value is stored as null.
            data.Add(mpaFormat, value1);
        }

        #region CALCULATE
        /// <summary>
        /// Folds the newline-separated TAB_Rate into one rating for the table-specific rating
        /// column, and returns early when CanCalculateEvaluate rejects the row; it needs TAB_Rate
        /// in dane, which CalculateLimits supplies.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            //Sprawdzamy, czy wgl możemy obliczyć Ocenę
            if (!CanCalculateEvaluate(rowIndex, dane)) return;

            if (dane.TryGetValue("TAB_Rate", out object rate))
            {
                //Usunę stary wpis Oceny, jeżeli wystąpił
                if (dane.ContainsKey("TAB_Evaluate")) dane.Remove("TAB_Evaluate");

                // TrimEnd drops the trailing newline written after the last line, so no empty
                // element is added at the end.
                string[] pRate = rate.ToString().TrimEnd().Split('\n');
                string evaluationValue = string.Empty;

                foreach (var p in pRate)
                {
                    // One negative line decides the result and stops the loop; otherwise a
                    // positive line sets positive, and all-empty lines leave an empty rating.
                    // Example: positive, empty, negative gives negative.
                    if (p == negativeRate)
                    {
                        evaluationValue = negativeRate;
                        break;
                    }
                    else if (p == positiveRate)
                    {
                        evaluationValue = positiveRate;
                    }
                }

                // Add throws if the rating column key is already present in dane.
                dane.Add(specyficzneKolumny.ColumnOcena, evaluationValue);
            }
        }




        #region CalculateLimits_V2
        private string LimitUnit(string value)
        {
            string limitPref = BraroraUnit.ParsePrefixFromValue(value).ToString();
            string limitUnit = BraroraUnit.ParseUnitFromValueString(value);

            return limitPref + limitUnit;
        }

        /// <summary>
        /// Rates one measured text against limits in which -1 or NaN means no limit; the maximum
        /// counts only when above zero, while a minimum of zero counts. Unparsable text, no
        /// applicable limit, or an exception all yield an empty string.
        /// </summary>
        public static string CalculatePartScore(double limitMin, double limitMax, string scoreValue)
        {
            double valToCompare = double.NaN;

            try
            {
                if (scoreValue == null) scoreValue = string.Empty;
                scoreValue = scoreValue.TrimEnd(); //3 rows for 1 pom

                // A leading "<" or ">" means the value is out of the device's range, and it is
                // treated as the smallest or largest double, so "<" passes any maximum and ">"
                // fails it.
                if (scoreValue.StartsWith("<")) valToCompare = double.MinValue;
                else if (scoreValue.StartsWith(">")) valToCompare = double.MaxValue;
                else if (!BraroraUnit.ParseToDefaultUnit(scoreValue, out valToCompare)) valToCompare = double.NaN;

                if (double.IsNaN(valToCompare)) return String.Empty;

                bool? valuePassed = null;
                // Example: limitMax 300 and text "<5" give true; with limitMin -1 the minimum
                // check is skipped and the positive text is returned.
                if (!double.IsNaN(limitMax) && limitMax > 0) //only when max value exists
                {
                    valuePassed = valToCompare <= limitMax;
                }

                // The minimum is checked only when there was no maximum or the maximum passed, so
                // a failed maximum stays false.
                if (valuePassed == null || (valuePassed != null && valuePassed == true))
                {
                    if (!double.IsNaN(limitMin) && limitMin >= 0) //only when min value exists
                    {
                        valuePassed = valToCompare >= limitMin;
                    }
                }

                if (valuePassed == null) return string.Empty;

                if ((bool)valuePassed) return positiveRate;
                else return negativeRate;
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR37Form.CalculatePartScore:" + ex.Message, true);

                return String.Empty;
            }

        }

        /// <summary>
        /// Sets fixed per-line time limits for a ta measurement and delay class, with -1 meaning
        /// that bound is absent; types with no case get both bounds at -1.
        /// </summary>
        private static void LimitsForTa(MeasurementType measureType, FuseDeley fuseDeleayType, out double limitMinEach, out double limitMaxEach)
        {
            limitMinEach = -1;
            limitMaxEach = -1;

            switch (measureType)
            {
                // At this multiple only a minimum applies: 500 for S, and 300 for both None and G.
                case MeasurementType.ta05:
                    if (fuseDeleayType == FuseDeley.S)
                    {
                        limitMinEach = 500;
                        limitMaxEach = -1;
                    }
                    else
                    {
                        limitMinEach = 300;
                        limitMaxEach = -1;
                    }
                    break;
                case MeasurementType.ta1:
                    if (fuseDeleayType == FuseDeley.None)
                    {
                        limitMinEach = -1;
                        limitMaxEach = 300;
                    }
                    else if (fuseDeleayType == FuseDeley.S)
                    {
                        limitMinEach = 130;
                        limitMaxEach = 500;
                    }
                    else if (fuseDeleayType == FuseDeley.G)
                    {
                        limitMinEach = 10;
                        limitMaxEach = 300;
                    }
                    break;
                case MeasurementType.ta2:
                    if (fuseDeleayType == FuseDeley.None)
                    {
                        limitMinEach = -1;
                        limitMaxEach = 150;
                    }
                    else if (fuseDeleayType == FuseDeley.S)
                    {
                        limitMinEach = 60;
                        limitMaxEach = 200;
                    }
                    else if (fuseDeleayType == FuseDeley.G)
                    {
                        limitMinEach = 10;
                        limitMaxEach = 150;
                    }
                    break;
                case MeasurementType.ta5:
                    if (fuseDeleayType == FuseDeley.None)
                    {
                        limitMinEach = -1;
                        limitMaxEach = 40;
                    }
                    else if (fuseDeleayType == FuseDeley.S)
                    {
                        limitMinEach = 50;
                        limitMaxEach = 150;
                    }
                    else if (fuseDeleayType == FuseDeley.G)
                    {
                        limitMinEach = 10;
                        limitMaxEach = 40;
                    }
                    break;


                // The DC 6 mA time tests use a maximum that depends only on the multiple; the
                // delay class is ignored.
                case MeasurementType.taDC6max1:
                    limitMinEach = -1;
                    limitMaxEach = 10000;
                    break;
                case MeasurementType.taDC6max10:
                    limitMinEach = -1;
                    limitMaxEach = 300;
                    break;
                case MeasurementType.taDC6max33:
                    limitMinEach = -1;
                    limitMaxEach = 100;
                    break;
                case MeasurementType.taDC6max50:
                    limitMinEach = -1;
                    limitMaxEach = 40;
                    break;


                default:
                    limitMinEach =  -1;
                    limitMaxEach = -1;
                    break;
            }
        }

        /// <summary>
        /// Gives the unit text appended to the limits of each measurement kind: milliamps for
        /// current, ohms, volts, and milliseconds for every time test.
        /// </summary>
        public static string GetPreferedUnit(MeasurementType me)
        {
            switch (me)
            {
                case MeasurementType.None: return String.Empty;
                case MeasurementType.Ia:
                case MeasurementType.IaDC6ma:
                    return BraroraUnit.GiveUnit("m", "A");

                case MeasurementType.Re:
                    return BraroraUnit.GiveUnit("", "Ohm");


                case MeasurementType.Ub:
                    return BraroraUnit.GiveUnit("", "V");


                case MeasurementType.ta05:
                case MeasurementType.ta1:
                case MeasurementType.ta2:
                case MeasurementType.ta5:

                case MeasurementType.taDC6max1:
                case MeasurementType.taDC6max10:
                case MeasurementType.taDC6max33:
                case MeasurementType.taDC6max50:
                    return BraroraUnit.GiveUnit("m", "s");
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Computes the displayed minimum and maximum texts and the rating for one table line. It
        /// returns false with empty outputs when the shape is None, when Ia has no positive Idn, or
        /// when the type is unknown, and the caller then keeps the stored limits for that line. A
        /// bound of -1 becomes an empty text.
        /// </summary>
        public static bool CalculateLimitsAndEvaluate(double Idn, FuseDeley fuseDeletyType, MeasurementType mt, WaveShapeType wst, string mesureValue, out string limitMin, out string limitMax, out string evaluate)
        {
            double limitMinEach = -1;
            double limitMaxEach = -1;

            // A line with no recognized wave shape is never calculated, whatever its measurement
            // type.
            if (wst == WaveShapeType.None)
            {
                limitMin = String.Empty;
                limitMax = String.Empty;
                evaluate = String.Empty;
                return false;
            }

            string pref = GetPreferedUnit(mt);


            switch (mt)
            {
                case MeasurementType.Ia:
                    // Idn comes from TAB_FuseIdn in base units; NaN, meaning it was not a decimal,
                    // or a value of zero or below blocks the current limits.
                    if (Double.IsNaN(Idn) || Idn <= 0) {
                        limitMin = String.Empty;
                        limitMax = String.Empty;
                        evaluate = String.Empty;
                        return false;
                    }
                    switch (wst)
                    {
                        case WaveShapeType.SinPlus:
                        case WaveShapeType.SinMinus:
                            // Example: Idn 0.03 gives limits 0.015 to 0.03.
                            limitMinEach = Idn * 0.5;
                            limitMaxEach = Idn;
                            break;

                        case WaveShapeType.PulsePlus:
                        case WaveShapeType.PulseMinus:
                        case WaveShapeType.PulseDCPlus:
                        case WaveShapeType.PulseDCMinus:
                            limitMinEach = Idn * 0.35;
                            // Exact equality: Idn 0.01 gives 0.0035 to 0.02, while Idn 0.03 gives
                            // 0.0105 to 0.042.
                            if (Idn == 0.01) limitMaxEach = Idn * 2;
                            else limitMaxEach = Idn * 1.4;
                            break;

                        case WaveShapeType.DCPlus:
                        case WaveShapeType.DCMinus:
                        case WaveShapeType.DCEVPlus:
                        case WaveShapeType.DCEVMinus:
                            limitMinEach = Idn * 0.5;
                            limitMaxEach = Idn * 2;
                            break;
                        default:
                            limitMinEach = -1;
                            limitMaxEach = -1;
                            break;
                    }

                    evaluate = CalculatePartScore(limitMinEach, limitMaxEach, mesureValue);
                    // Limits are converted from no prefix to the milli prefix before printing, and
                    // this conversion is applied only to the Ia limits.
                    limitMin = limitMinEach == -1 ? String.Empty : BraroraUnit.ConvertFromTo((decimal)limitMinEach, EnumPrefix.NaN, EnumPrefix.m, 1).ToString() + NonBreakSpace + pref;
                    limitMax = limitMaxEach == -1 ? String.Empty : BraroraUnit.ConvertFromTo((decimal)limitMaxEach, EnumPrefix.NaN, EnumPrefix.m, 1).ToString() + NonBreakSpace + pref;
                    return true;
                // Fixed maximum of 6 with the milliamp unit, independent of Idn and shape.
                case MeasurementType.IaDC6ma:
                    limitMaxEach = 6;
                    limitMinEach = -1;


                    evaluate = CalculatePartScore(limitMinEach, limitMaxEach, mesureValue);
                    limitMin = limitMinEach == -1 ? String.Empty : limitMinEach.ToString() + NonBreakSpace + pref;
                    limitMax = limitMaxEach == -1 ? String.Empty : limitMaxEach.ToString() + NonBreakSpace + pref;
                    return true;
                // Resistance has no limits or rating here, yet it returns true, so the line's
                // stored limits are replaced by empty texts.
                case MeasurementType.Re:
                    evaluate = String.Empty;
                    limitMin = limitMinEach == -1 ? String.Empty : limitMinEach.ToString() + NonBreakSpace + pref;
                    limitMax = limitMaxEach == -1 ? String.Empty : limitMaxEach.ToString() + NonBreakSpace + pref;
                    return true;
                case MeasurementType.Ub:
                    // The maximum comes from the user's Ul program constant for this table, with
                    // 50 passed as the default; no minimum applies.
                    limitMaxEach = (double)(double)Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR37, userProgramSettingClass.ConstansValue.Ul, 50);


                    evaluate = CalculatePartScore(limitMinEach, limitMaxEach, mesureValue);
                    limitMin = limitMinEach == -1 ? String.Empty : limitMinEach.ToString() + NonBreakSpace + pref;
                    limitMax = limitMaxEach == -1 ? String.Empty : limitMaxEach.ToString() + NonBreakSpace + pref;
                    return true;

                case MeasurementType.ta05:
                case MeasurementType.ta1:
                case MeasurementType.ta2:
                case MeasurementType.ta5:

                case MeasurementType.taDC6max1:
                case MeasurementType.taDC6max10:
                case MeasurementType.taDC6max33:
                case MeasurementType.taDC6max50:

                    // Bounds come from LimitsForTa and are printed without conversion, followed by
                    // the millisecond unit.
                    LimitsForTa(mt, fuseDeletyType, out limitMinEach, out limitMaxEach);


                    evaluate = CalculatePartScore(limitMinEach, limitMaxEach, mesureValue);
                    limitMin = limitMinEach == -1 ? String.Empty : limitMinEach.ToString() + NonBreakSpace + pref;
                    limitMax = limitMaxEach == -1 ? String.Empty : limitMaxEach.ToString() + NonBreakSpace + pref;
                    return true;
                // None, the result of an unmatched description, lands here, is logged, and returns
                // false.
                default:
                    Logger.LogInfo("Nieznana metoda pomiarowa w TableR37!:" + mt.ToString());
                    limitMin = string.Empty;
                    limitMax = string.Empty;
                    evaluate = string.Empty;
                    return false;

            }
        }



        #endregion
                
        /// <summary>
        /// Trzeba obliczyć Limity. Wyliczenie na podstawie danych "Type" "Idn" i "Measure Type" oraz "Waveshape"
        /// </summary>
        private void CalculateLimits(int rowIndex, Dictionary<string, object> dane)
        {

            // Runs only when a column that drives the limits is being changed, and only when dane
            // does not already carry any of the three outputs, since the Add calls at the end
            // would throw on an existing key.
            if (dane.ContainsKey("TAB_FuseIdn") || dane.ContainsKey("TAB_Type") || dane.ContainsKey("TAB_PomType"))
            {
                if (!dane.ContainsKey("TAB_Rate") && !dane.ContainsKey("TAB_LimitMin") && !dane.ContainsKey("TAB_LimitMax"))
                {
                    string rate = "";
                    string limitMinText = "";
                    string limitMaxText = "";


                    //get alls parts for calc
                    object obj = null;
                    string pomType = null;
                    string shape = null;
                    string limitMinNotCalc = null;

                    FuseDeley fuseDeletyType = FuseDeley.None;

                    double idn = double.NaN;

                    // Each input is taken from the pending changes in dane first, otherwise from
                    // the stored row through ValueNeed.
                    if (!dane.TryGetValue("TAB_Type", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_Type");
                    // A missing type is written back as "[]" and treated as None; a present text
                    // has its brackets trimmed and is parsed, and a failed parse also gives None.
                    if (obj == null)
                    {
                        fuseDeletyType = FuseDeley.None;
                        dane.Add("TAB_Type", FuseDeleyDescription[FuseDeley.None]);

                    }
                    else if (!Enum.TryParse((obj as string)?.Trim('[', ']'), out fuseDeletyType)) fuseDeletyType = FuseDeley.None;
                    if (!dane.TryGetValue("TAB_FuseIdn", out obj)) obj = ValueNeed(rowIndex, "TAB_FuseIdn");

                    // Idn stays NaN unless the value is a decimal, which blocks the current limits
                    // for every line.
                    if (obj is decimal) idn = Convert.ToDouble(obj);


                    if (!dane.TryGetValue("TAB_PomType", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_PomType");
                    pomType = obj as string;
                    if (pomType == null) pomType = String.Empty;

                    if (!dane.TryGetValue("TAB_Score", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_Score");
                    limitMinNotCalc = obj as string;
                    if (limitMinNotCalc == null) limitMinNotCalc = String.Empty;

                    if (!dane.TryGetValue("TAB_Shape", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_Shape");
                    shape = obj as string;
                    if (shape == null) shape = String.Empty;

                    if (!dane.TryGetValue("TAB_LimitMin", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_LimitMin");
                    // The stored limits are split per line so that lines which cannot be
                    // calculated keep their existing text.
                    string[] limitMinNotCalcArray = obj is string ? (obj as string).TrimEnd().Split('\n') : new string[0];

                    if (!dane.TryGetValue("TAB_LimitMax", out obj)) obj = (object)ValueNeed(rowIndex, "TAB_LimitMax");
                    string[] limitMaxNotCalcArray = obj is string ? (obj as string).TrimEnd().Split('\n') : new string[0];




                    //Co do danych
                    string[] score = limitMinNotCalc.TrimEnd().Split('\n');
                    string[] pomTypeArray = pomType.TrimEnd().Split('\n');
                    string[] shapesArray = shape.TrimEnd().Split('\n');

                    

                    //Parses array
                    for (int i = 0; i < pomTypeArray.Length; i++)
                    {
                        // Lines are aligned by index across the type, shape, score and limit
                        // texts; an unmatched type gives the default pair, whose key is None.
                        MeasurementType mt_each = MeasurementTypeDescriptions.FirstOrDefault(x => x.Value.Equals(pomTypeArray[i], StringComparison.InvariantCultureIgnoreCase)).Key;
                        // ElementAtOrDefault returns null when the shape text has fewer lines, and
                        // the parse then fails to None.
                        if (!Enum.TryParse(shapesArray.ElementAtOrDefault(i), out WaveShapeType shape_each)) shape_each = WaveShapeType.None;
                        // Example: the line "ta 1" with shape "SinPlus", type "[S]" and score "<5"
                        // gives "130 ms", "500 ms" and the positive rating, with a non-breaking
                        // space before the unit.
                        if (CalculateLimitsAndEvaluate(idn, fuseDeletyType, mt_each, shape_each, score.ElementAtOrDefault(i), out string limMin, out string limMax, out string eval))
                        {

                            limitMinText += limMin + "\n";
                            limitMaxText += limMax + "\n";

                            rate += eval + "\n";



                        }
                        else
                        {
                            // Lines that cannot be calculated keep their old limits and get an
                            // empty rating, so the line count still matches the type column.
                            limitMinText += (limitMinNotCalcArray.ElementAtOrDefault(i) ?? String.Empty) + "\n";
                            limitMaxText += (limitMaxNotCalcArray.ElementAtOrDefault(i) ?? String.Empty) + "\n";

                            rate += "\n";
                        }



                    }

                    //New Data
                    dane.Add("TAB_LimitMin", limitMinText);
                    // Every output line ends with a newline, including the last one; readers use
                    // TrimEnd before splitting.
                    dane.Add("TAB_LimitMax", limitMaxText);
                    dane.Add("TAB_Rate", rate);
                }

            }
        }


        /// <summary>
        /// Entry point for recalculating a row being edited; exceptions are logged and swallowed,
        /// so dane may be left partly updated.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                // Must run before CalculateOcena, because it produces the TAB_Rate text that the
                // rating step reads from dane.
                CalculateLimits(rowIndex, dane);

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR37Form.CalculateField:" + ex.Message, true);
            }
        }

        #endregion








        #region FUSE
        /// <summary>
        /// Registers the fuse name, characteristic and Idn columns as one semicolon-separated
        /// group, which InsertFuseIntoField and GetFuseFromGroup read as groupFuseField[0].
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIdn");
        }

        //publiczna funkcja odpowiadająca za wstawianie bezpieczników.
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            // Collects the fuse values into a new dictionary, then writes them to the row in one
            // UpdateDataRow call with an undo label in which "%1%" is replaced by the fuse's name,
            // characteristic and In.
            Dictionary<string, object> con = new Dictionary<string, object>();

            InsertFuseIntoField(columnName, bezpiecznik, con);
            UpdateDataRow(rowIndex, con, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        /// <summary>
        /// Fills the fuse name, characteristic and Idn only when columnName belongs to the fuse
        /// group, and returns whether it did; a null dane is replaced by a local dictionary that
        /// the caller never sees.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null) dane = new Dictionary<string, object>();
            // Appending ";" to both sides matches whole names only, so "TAB_Fuse" does not match
            // "TAB_FuseName;".
            if ((groupFuseField[0] + ";").Contains(columnName + ";"))
            {
                // Remove followed by Add overwrites any pending value without triggering Add's
                // duplicate-key exception.
                if (dane.ContainsKey("TAB_FuseName")) dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);

                if (dane.ContainsKey("TAB_FuseType")) dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);

                if (dane.ContainsKey("TAB_FuseIdn")) dane.Remove("TAB_FuseIdn");
                dane.Add("TAB_FuseIdn", bezpiecznik.Idn);

                
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Na potrzeby jednostek kalkulacyjnych, projektor zapamiętuje grupy wpisanego sprzętu
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            // Rebuilds a fuse from the row's stored fuse columns for the calculation code, with
            // newTa as its time and In copied from Idn; it returns null when the column is not in
            // the fuse group.
            Fuse f = null;
            if (groupFuseField[0].Contains(columnName))
            {
                //name characteristic idn
                f = new Fuse();
                f.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                f.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // If the stored Idn text does not parse, decimal.TryParse leaves f.Idn at zero.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdn").ToString(), out f.Idn);
                f.In = f.Idn;
                f.ta = newTa;
                // Empty name and characteristic mark the fuse as FuseType.NaN; any other content
                // marks it as RCD.
                if (String.IsNullOrEmpty(f.Name) && String.IsNullOrEmpty(f.Characteristic)) f.Typ = FuseType.NaN;
                else f.Typ = FuseType.RCD;
            }
            return f;
        }
        #endregion
    }
}
