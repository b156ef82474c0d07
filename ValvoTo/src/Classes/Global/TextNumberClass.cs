/*
 * Spells out a whole number in Persian words. GetStringOfNumber splits the digits into groups of
 * three from the right and reads each group with GetString1, GetString2 or GetString3, according
 * to its length. After each non-zero group it appends the thousand, million or billion word.
 * GetString3 falls back to GetString2, and GetString2 to GetString1, for shorter values.
 * GetString1 returns an empty string for zero, so zero groups and zero digits add nothing.
 */
using System;
using System.Collections;

namespace ValvoTo.Classes.Global
{
    public class TextNumberClass
    {
        /// <summary>
        /// تبدیل عد به متن
        /// </summary>
        /// <param name="number">عدد ورودی</param>
        public static string GetStringOfNumber(long number)
        {
            // Any exception yields an empty string rather than propagating.
            try
            {
                //ضعه خروجی
                string output = string.Empty;
                //حالت صفر بودن عدد
                if (number == 0)
                {
                    output = "صفر";
                }
                else
                {
                    //اندازه عدد رشته
                    string strNumber = number.ToString().Replace("-", "");
                    //حداکثر عددی که سیستم می‌خواند
                    if (strNumber.Length > 12)//999,999,999,999
                    {
                        output = "!";
                    }
                    else
                    {
                        //آرایه قسمت ها
                        ArrayList ar = new ArrayList();
                        string strPice = string.Empty;
                        int countPice = 0;
                        //برش اعداد هر سه رقم یکبار
                        for (int index = strNumber.Length - 1; index >= 0; index--)
                        {
                            strPice = strNumber.Substring(index, 1) + strPice;
                            countPice++;
                            if (countPice == 3 || index == 0)
                            {
                                ar.Add(strPice);
                                strPice = string.Empty;
                                countPice = 0;
                            }
                        }

                        // Reading ar from its end goes from the most significant group down; only
                        // the first group read can be shorter than three digits.
                        for (int i = ar.Count - 1; i >= 0; i--)
                        {
                            //قیمت بین سه رقم
                            string strInsidePrice = ar[i].ToString();
                            int insidePrice;
                            // The string keeps inner zeros, so 005 has length 3 and goes to
                            // GetString3, which reads it as 5.
                            int.TryParse(strInsidePrice, out insidePrice);
                            switch (strInsidePrice.Length)
                            {
                                case 1:
                                    output += GetString1(insidePrice);
                                    break;
                                case 2:
                                    output += GetString2(insidePrice);
                                    break;
                                case 3:
                                    output += GetString3(insidePrice);
                                    break;
                                default:
                                    break;
                            }

                            //کلمات قسمت ها
                            if (insidePrice != 0)
                            {
                                // Position i + 1 picks the scale: 2 is thousand, 3 million, 4
                                // billion, and the lowest group gets none. For 1205, the group 1
                                // at i = 1 gives one, then the thousand word and its joiner, then
                                // 205 at i = 0 gives two hundred and five.
                                switch (i + 1)
                                {
                                    case 2:
                                        output += " هزار و ";
                                        break;
                                    case 3:
                                        output += " میلیون و ";
                                        break;
                                    case 4:
                                        output += " میلیارد و ";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        // A joiner is left at the end when the lowest groups are zero, as in 1000.
                        // Cutting the last two characters removes the joiner and the space after
                        // it, leaving the space before it.
                        if (output.EndsWith(" و "))
                        {
                            output = output.Substring(0, output.Length - 2);
                        }
                        // Tests the original signed number, so -1205 reads as the negative word
                        // followed by the words for 1205.
                        if (number < 0)
                        {
                            output = "منفی " + output;
                        }
                    }
                }
                return output;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// کلمات عدد های یک رقمی
        /// </summary>
        private static string GetString1(int n)
        {
            try
            {
                // Zero and any value outside 1 to 9 fall to the empty string, which the callers
                // rely on for zero digits.
                switch (n)
                {
                    case 1:
                        return "یک";
                    case 2:
                        return "دو";
                    case 3:
                        return "سه";
                    case 4:
                        return "چهار";
                    case 5:
                        return "پنج";
                    case 6:
                        return "شش";
                    case 7:
                        return "هفت";
                    case 8:
                        return "هشت";
                    case 9:
                        return "نه";
                    default:
                        return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// کلمات عدد های دو رقمی
        /// </summary>
        private static string GetString2(int n)
        {
            try
            {
                // Single-digit values, such as the 5 from a group ending 05, are passed to
                // GetString1.
                if (n.ToString().Length == 1)
                {
                    return GetString1(n);
                }
                else if (n.ToString().Length == 2)
                {
                    // 10 to 20 have their own words. 21 to 99 go to the default branch, which
                    // splits the tens digit m1 from the units digit m2.
                    switch (n)
                    {
                        case 10:
                            return "ده";
                        case 11:
                            return "یازده";
                        case 12:
                            return "دوازده";
                        case 13:
                            return "سیزده";
                        case 14:
                            return "چهارده";
                        case 15:
                            return "پانزده";
                        case 16:
                            return "شانزده";
                        case 17:
                            return "هفده";
                        case 18:
                            return "هجده";
                        case 19:
                            return "نوزده";
                        case 20:
                            return "بیست";
                        default:
                            int m1;
                            int m2;
                            int.TryParse(n.ToString().Substring(0, 1), out m1);
                            int.TryParse(n.ToString().Substring(1, 1), out m2);
                            string s = string.Empty;
                            switch (m1)
                            {
                                case 2:
                                    // The tens word is always followed by the joiner; GetString1
                                    // then adds the unit word, or nothing when m2 is 0.
                                    s = "بیست و " + GetString1(m2);
                                    break;
                                case 3:
                                    s = "سی و " + GetString1(m2);
                                    break;
                                case 4:
                                    s = "چهل و " + GetString1(m2);
                                    break;
                                case 5:
                                    s = "پنجاه و " + GetString1(m2);
                                    break;
                                case 6:
                                    s = "شصت و " + GetString1(m2);
                                    break;
                                case 7:
                                    s = "هفتاد و " + GetString1(m2);
                                    break;
                                case 8:
                                    s = "هشتاد و " + GetString1(m2);
                                    break;
                                case 9:
                                    s = "نود و " + GetString1(m2);
                                    break;
                                default:
                                    break;
                            }
                            //اگر بخش دوم صفر میشود
                            if (m2 == 0 && s.EndsWith("و "))
                            {
                                s = s.Substring(0, s.Length - 2);
                            }
                            return s;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// کلمات عدد های سه رقمی
        /// </summary>
        private static string GetString3(int n)
        {
            try
            {
                // Values under 100 arrive here when a three-digit group had leading zeros, and the
                // shorter readers handle them.
                if (n.ToString().Length == 1)
                {
                    return GetString1(n);
                }
                else if (n.ToString().Length == 2)
                {
                    return GetString2(n);
                }
                else if (n.ToString().Length == 3)
                {
                    int m1;
                    int.TryParse(n.ToString().Substring(0, 1), out m1);
                    int m2;
                    // The last two digits are parsed as one number, so 205 gives m1 2 and m2 5,
                    // and 310 gives m2 10.
                    int.TryParse(n.ToString().Substring(1, 2), out m2);
                    string s = string.Empty;
                    switch (m1)
                    {
                        case 1:
                            // The hundreds digit picks the hundreds word, which is joined to the
                            // words GetString2 gives for the remaining two digits.
                            s = "یک صد و " + GetString2(m2);
                            break;
                        case 2:
                            s = "دویست و " + GetString2(m2);
                            break;
                        case 3:
                            s = "سیصد و " + GetString2(m2);
                            break;
                        case 4:
                            s = "چهارصد و " + GetString2(m2);
                            break;
                        case 5:
                            s = "پانصد و " + GetString2(m2);
                            break;
                        case 6:
                            s = "ششصد و " + GetString2(m2);
                            break;
                        case 7:
                            s = "هفتصد و " + GetString2(m2);
                            break;
                        case 8:
                            s = "هشتصد و " + GetString2(m2);
                            break;
                        case 9:
                            s = "نهصد و " + GetString2(m2);
                            break;
                        default:
                            break;
                    }
                    //اگر بخش دوم صفر میشود
                    if (m2 == 0 && s.EndsWith("و "))
                    {
                        s = s.Substring(0, s.Length - 2);
                    }
                    return s;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
