/*
 * Evaluates arithmetic formula strings to doubles, measures date differences, and expands field
 * placeholders in expressions. Neu clears the error flag and passes the formula to Zuteilung.
 * Zuteilung recursively strips enclosing parentheses and tries a number, PI, a one-letter variable
 * or a three-letter function. Otherwise it splits at the lowest-precedence operator outside
 * parentheses. Any piece it cannot read sets the shared fehler flag. ExeCalc fills in bracketed
 * names through a callback and then either builds text from $-functions or evaluates the result
 * with Neu. All working state is kept in static fields shared by every call.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace CrmWinSLLib.Utils
{
    public partial class CalcUtils
    {
        /// <summary>
        /// A one-character name's position in vars selects its value in values. zc holds the
        /// current function argument or operator character.
        /// </summary>
        static string vars = "", zc;
        static double[] values = new double[10];
        /// <summary>
        /// Split index, parenthesis depth, and precedence level of the best split found so far.
        /// Because these are shared across recursion, each step copies what it needs into arguments
        /// or locals before recursing.
        /// </summary>
        static int pos, klammer, ebene;
        static bool fehler = false;
        static double res;

        /// <summary>
        /// Mit dieser Methode wird die Berechnung gestartet.
        /// </summary>
        /// <param name="formel">Es erwartet einen Ausdruck in Form eines
        /// Strings, welcher ausgewertet werden soll.</param>
        /// <param name="result">Die Double Zahl des Ergebnisses.</param>
        /// <returns>Ein Flag, der angibt, ob der Ausdruck ohne Fehler ausgewertet wurde.</returns>
        public static bool Neu(string formel, out double result)
        {
            if (formel == "")
            {
                result = 0;
                return false;
            }
            // fehler is static, so it must be cleared here or a failure from an earlier call would
            // still be reported.
            fehler = false;
            result = Zuteilung(formel);
            return (!fehler);
        }

        /// <summary>
        /// Zerlegt das Formelstring und gibt das Ergebnis nach der Berechnung in double wieder.
        /// </summary>
        /// <param name="Op">formel</param>
        private static double Zuteilung(string Op)
        {
            if (Op.Length == 0) { }
            else
            {
                // Strips the outer pair only if it encloses the whole string. "(1+2)" becomes
                // "1+2". In "(1+2)*3" the first '(' closes at index 4, not 6, so the string is
                // kept.
                if (Op.StartsWith("(") && GetKlammer(Op, 0) == Op.Length - 1)
                    Op = Op.Substring(1, Op.Length - 2);
                // With a null provider the current culture's decimal separator applies. A leading
                // minus such as "-5" is handled here.
                if (double.TryParse(Op, NumberStyles.Float, null, out res))
                    return res;
                if (Op.Length == 2 && Op == "PI")
                    return Math.PI;
                if (Op.Length == 1 && TryVariable(Op, out res))
                    return res;
                // Function form: three letters, '(' at index 3, and its matching ')' as the last
                // character. An unknown prefix falls through to the operator scan.
                if (Op.Length > 4 && Op.Substring(3, 1) == "(")
                {
                    pos = GetKlammer(Op, 3);
                    if (pos == Op.Length - 1)
                    {
                        zc = Op.Substring(4, pos - 4);
                        switch (Op.Substring(0, 3))
                        {
                            case "sqr": return Math.Sqrt(Zuteilung(zc));
                            // Trigonometric inputs are degrees: sin(90) computes
                            // Math.Sin(PI*90/180) = 1.
                            case "sin": return Math.Sin(Math.PI * Zuteilung(zc) / 180);
                            case "cos": return Math.Cos(Math.PI * Zuteilung(zc) / 180);
                            case "tan": return Math.Tan(Math.PI * Zuteilung(zc) / 180);
                            case "log": return Math.Log10(Zuteilung(zc));
                            case "abs": return Math.Abs(Zuteilung(zc));
                            // The inverse functions return radians, not degrees.
                            case "aco": return Math.Acos(Zuteilung(zc));
                            case "asi": return Math.Asin(Zuteilung(zc));
                            case "ata": return Math.Atan(Zuteilung(zc));
                            case "coh": return Math.Cosh(Zuteilung(zc));
                            // Math.Round rounds midpoints to even by default, so rou(2.5) gives 2.
                            case "rou": return Math.Round(Zuteilung(zc));
                            case "fac": return Faculty(Zuteilung(zc));
                        }
                    }
                }
                pos = 0;
                ebene = 6;
                klammer = 0;
                // Scans right to left at depth zero. An operator replaces the chosen split only if
                // its level is lower, where + is 0, - 1, * 2, % 3, / 4 and ^ 5. The rightmost
                // lowest operator wins, so "8-3-2" splits as (8-3)-2 = 3.
                for (int e = Op.Length - 1; e > -1; e--)
                {
                    switch (Op.Substring(e, 1))
                    {
                        case "(": klammer++; break;
                        case ")": klammer--; break;
                        case "+": if (klammer == 0 && ebene > 0)
                            {
                                pos = e;
                                ebene = 0;
                            }
                            break;
                        // e > 0 keeps a leading minus from becoming a split point.
                        case "-": if (klammer == 0 && ebene > 1 && e > 0)
                            {
                                pos = e;
                                ebene = 1;
                            }
                            break;
                        case "*": if (klammer == 0 && ebene > 2)
                            {
                                pos = e;
                                ebene = 2;
                            }
                            break;
                        case "%": if (klammer == 0 && ebene > 3)
                            {
                                pos = e;
                                ebene = 3;
                            }
                            break;
                        case "/": if (klammer == 0 && ebene > 4)
                            {
                                pos = e;
                                ebene = 4;
                            }
                            break;
                        case "^": if (klammer == 0 && ebene > 5)
                            {
                                pos = e;
                                ebene = 5;
                            }
                            break;
                    }
                }
                // A split at index 0 or at the last character would leave one side empty, so such
                // input ends in the error path.
                if (pos != 0 && pos != Op.Length - 1)
                {
                    zc = Op.Substring(pos, 1);
                    string v1 = Op.Substring(0, pos),
                      v2 = Op.Substring(pos + 1, Op.Length - (pos + 1));
                    switch (zc)
                    {
                        case "+": return Zuteilung(v1) + Zuteilung(v2);
                        case "-": return Zuteilung(v1) - Zuteilung(v2);
                        case "*": return Zuteilung(v1) * Zuteilung(v2);
                        case "/": return Zuteilung(v1) / Zuteilung(v2);
                        // IEEERemainder rounds the quotient to nearest: 7 % 4 computes 7 -
                        // 4*round(1.75) = -1, not 3.
                        case "%": return Math.IEEERemainder(Zuteilung(v1), Zuteilung(v2));
                        case "^": return Math.Pow(Zuteilung(v1), Zuteilung(v2));
                    }
                }
            }
            // Reached for empty pieces and unmatched forms. The 0.0 still flows into the enclosing
            // arithmetic, but Neu reports failure.
            fehler = true;
            return 0.0;
        }

        /// <summary>
        /// Walks from start, counting parentheses in the shared klammer, and returns the index
        /// where depth returns to zero. If depth never returns to zero, it returns start.
        /// </summary>
        static int GetKlammer(string Op, int start)
        {
            int e = start;
            for (int i = start; i < Op.Length; i++)
            {
                switch (Op.Substring(i, 1))
                {
                    case "(": klammer++; break;
                    case ")": klammer--; break;
                }
                if (klammer == 0) { e = i; break; }
            }
            return e;
        }

        static bool TryVariable(string Op, out double wert)
        {
            // Looks up the name's index in vars. Any index found reads values[e].
            int e = vars.IndexOf(Op);

            if (e != -1)
            {
                wert = values[e];
                return true;
            }

            wert = 0;
            return false;
        }

        static double Faculty(double number)
        {
            // Only finite, non-negative whole numbers have a factorial here. Anything else gives
            // NaN without setting fehler.
            if (double.IsInfinity(number) || double.IsNaN(number) ||
                number < 0 || number % 1 != 0)
                return double.NaN;
            double zw = 1;
            // Multiplies 1 through n, so 0 gives 1 and 5 gives 120. Values from 171 up exceed
            // double range and give Infinity.
            for (int i = 0; i < number; i++)
                zw *= i + 1;
            return zw;
        }

        /// <summary>
        /// Die jeweilige Zeit in einem beliebigen Intervall ausgeben z.B. Stunden,Tage,Monate ....
        /// </summary>
        /// <param name="DateInterval">Datums Interval z.B. (S) Sekunden, (Min) Minuten,(H) Stunden,(D) Tage,(M) Monate,(Q) Quartale,(Y) Jahr</param>
        /// <param name="StartDate"> 1. Datum</param>
        /// <param name="EndDate"> 2. Datum</param>
        /// <returns>Rückgabe: "Anzahl des im Parameter angeforderten Intervales als long"</returns>
        public static long DateDiff(string DateInterval, DateTime StartDate, DateTime EndDate)
        {
            long lngDateDiffValue = 0;
            // The span is negative when EndDate precedes StartDate.
            TimeSpan TS = new TimeSpan(EndDate.Ticks - StartDate.Ticks);

            switch (DateInterval)
            {

                case "S": lngDateDiffValue = (long)TS.TotalSeconds; break;
                case "Min": lngDateDiffValue = (long)TS.TotalMinutes; break;
                case "H": lngDateDiffValue = (long)TS.TotalHours; break;
                // D, W, M, Q and Y use whole days with integer division, treating a month as 30
                // days and a year as 365. For 100 days: W 14, M 3, Q 1, Y 0. S, Min and H truncate
                // the fractional totals. Any other code returns 0.
                case "D": lngDateDiffValue = (long)TS.Days; break;
                case "W": lngDateDiffValue = (long)TS.Days / 7; break;
                case "M": lngDateDiffValue = (long)TS.Days / 30; break;
                case "Q": lngDateDiffValue = (long)TS.Days / 30 / 3; break;
                case "Y": lngDateDiffValue = (long)TS.Days / 365; break;

            }

            return lngDateDiffValue;
        }

        /// <summary>
        /// Diese Funktion nimmt einen String an. Wenn der String ein Kalktulationsformel hat, rechnet er die abhängig
        /// vom Control-Name die Kalkulation und gibt das Ergebnis als String zurück.
        /// </summary>
        /// <param name="exp">Noramle Text ohne "{" und "[".</param>
        /// <param name="valueOf">Liefert den Wert des Controls mit diesem Namen.</param>
        public static string ExeCalc(string exp, Func<string, string> valueOf)
        {
            string result = "";
            double erg;
            string wert = "";
            string stringResult = "";
            string calculatedExpression = exp;
            string datumsTyp = "";
            StringBuilder stringResultBuilder = new StringBuilder();

            for (int i = 0; i < exp.Length; i++)
            {
                int j = 0;
                // For "$name(", the name is read up to '(' and i jumps to the first character
                // inside the parentheses. In "$string([a])", i moves from 0 to 8, the '['. That
                // bracket is then handled in this same iteration.
                if (exp[i] == '$')
                {
                    j = exp.Substring(i + 1).IndexOf('(');
                    datumsTyp = exp.Substring(i + 1, j);
                    i = i + j + 2;
                }
                // now and today append at once and need no bracketed argument. Only function
                // outputs go into the builder; text outside them does not.
                if (datumsTyp == "now")
                {
                    stringResultBuilder.Append(DateTime.Now.ToString());
                    datumsTyp = "";
                }

                if (datumsTyp == "today")
                {
                    stringResultBuilder.Append(DateTime.Now.ToShortDateString().ToString());
                    datumsTyp = "";
                }

                if (exp[i] == '[')
                {
                    // The bracket must close, and valueOf must know the name.
                    j = exp.Substring(i + 1).IndexOf(']');
                    wert = exp.Substring(i + 1, j);
                    stringResult = valueOf(wert);

                    if (datumsTyp == "string")
                    {
                        stringResultBuilder.Append(stringResult);
                        datumsTyp = "";
                    }
                    else if (datumsTyp == "SubString")
                    {
                        // Only the first character is taken; an empty field value gives none.
                        stringResultBuilder.Append(stringResult.Substring(0, Math.Min(1, stringResult.Length)));
                        datumsTyp = "";
                    }
                    else if (datumsTyp == "StringLength")
                    {
                        stringResultBuilder.Append(stringResult.Length.ToString());
                        datumsTyp = "";
                    }
                    else if (datumsTyp == "DateDiff")
                    {
                        // Convert.ToDateTime parses the field value with the current culture.
                        DateTime dateTime1 = Convert.ToDateTime(stringResult);

                        // For "$DateDiff([a],[b])", i+j+4 skips "]," and "[" to the first
                        // character of the second name. The later i += j lands on its closing ']'.
                        i = i + j + 4;
                        j = exp.Substring(i).IndexOf(']');
                        wert = exp.Substring(i, j);
                        stringResult = valueOf(wert);

                        DateTime dateTime2 = Convert.ToDateTime(stringResult);
                        long erg2 = DateDiff("D", dateTime1, dateTime2);
                        stringResultBuilder.Append(erg2.ToString());
                        i += j;
                        datumsTyp = "";
                    }

                    // Puts the field value in place of every occurrence of that bracketed name, so
                    // "[a]*[b]" can become "3*4" for Neu.
                    calculatedExpression = calculatedExpression.Replace("[" + wert + "]", stringResult);
                }
            }

            // If any $-function produced text, that text is the result and the arithmetic is
            // skipped. Otherwise a failed evaluation returns an empty string.
            if (stringResultBuilder.Length > 0)
            {
                return stringResultBuilder.ToString();
            }

            else
            {
                if (Neu(calculatedExpression, out erg))
                {
                    return erg.ToString();
                }
            }

            return result;
        }

    }
}
