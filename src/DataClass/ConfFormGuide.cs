/*
 * Validates text typed into form fields and returns the first problem found as an integer error
 * code, plus a flag telling the caller to show an error tip. Each Detect method checks in a fixed
 * order and stops at the first failure, so a value that is both malformed and too long reports
 * only DATAFORMAT. The code can be looked up in s_dicError to get the tip text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using ElroTia.Properties;

namespace ElroTia.DataClass
{
    public class ConfFormGuide
    {
        /// <summary>
        /// The codes the Detect methods return, and the keys of s_dicError.
        /// </summary>
        public enum bINPUTERROR
        {
            NONE = 0,
            EMPTY = 1,
            OUTOFLEN = 2,
            DATAFORMAT = 3,
            OUTOFRANGE = 4
        }

        /// <summary>
        /// Keys are the integer values of bINPUTERROR, so a Detect result can be used as the key
        /// directly. The NONE entry is empty, so a field that passes shows no tip.
        /// </summary>
        public static Dictionary<int, string> s_dicError = new Dictionary<int, string>()
        {
            {0,""},
            {1, Resources.ErrTipEmpty },
            {2, Resources.ErrTipLen },
            {3, Resources.ErrTipFormat },
            {4, Resources.ErrTipRange }
        };

        /// <summary>
        /// Only emptiness and byte length are checked, so any characters are accepted. strText must
        /// not be null, since its Length is read first.
        /// </summary>
        public static int DetectNameText(string strText, int iMaxLen, out bool bVisible)
        {
            if (strText.Length == 0)
            {
                bVisible = true;
                return (int)bINPUTERROR.EMPTY;
            }
            else if (Encoding.UTF8.GetBytes(strText).Length > iMaxLen)
            {
                // Length counts UTF-8 bytes, not characters: with iMaxLen 4, "abé" is 4 bytes and
                // passes, while "abcé" is 5 bytes and fails.
                bVisible = true;
                return (int)bINPUTERROR.OUTOFLEN;
            }
            bVisible = false;
            return (int)bINPUTERROR.NONE;
        }

        public static int DetectTextFormat(string strText, string strRgx, int iMaxLen, out bool bVisible)
        {
            if (strText.Length == 0)
            {
                bVisible = true;
                return (int)bINPUTERROR.EMPTY;
            }
            else
            {
                // The pattern is compiled on every call, and IsMatch succeeds on a match anywhere
                // in the text unless the pattern is anchored.
                Regex wRgx = new Regex(strRgx);
                if (false == wRgx.IsMatch(strText))
                {
                    bVisible = true;
                    return (int)bINPUTERROR.DATAFORMAT;
                }
                else if (Encoding.UTF8.GetBytes(strText).Length > iMaxLen)
                {
                    bVisible = true;
                    return (int)bINPUTERROR.OUTOFLEN;
                }
            }
            bVisible = false;
            return (int)bINPUTERROR.NONE;
        }

        public static int DetectNumRange(string strText, string strRgx, uint uiMin, uint uiMax, out bool bVisible)
        {
            if (strText.Length == 0)
            {
                bVisible = true;
                return (int)bINPUTERROR.EMPTY;
            }
            else
            {
                Regex wRgx = new Regex(strRgx);
                if (false == wRgx.IsMatch(strText))
                {
                    bVisible = true;
                    return (int)bINPUTERROR.DATAFORMAT;
                }
                else
                {
                    Int64 iNumString = 0;

                    // A 0x or 0X marks hex, and the first two characters are dropped before
                    // parsing, so "0x1F" parses "1F" to 31.
                    if (strText.Contains("0x") || strText.Contains("0X"))
                    {
                        // Int64.Parse throws on text it cannot read as a number, so the pattern
                        // decides what may reach this point.
                        iNumString = Int64.Parse(strText.Substring(2, strText.Length - 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        iNumString = Int64.Parse(strText);
                    }

                    // Both bounds are inclusive, and the uint limits widen to Int64 for the
                    // comparison. With uiMin 1 and uiMax 255, the values 0 and 256 give
                    // OUTOFRANGE, while 1 and 255 pass.
                    if (iNumString > uiMax || iNumString < uiMin)
                    {
                        bVisible = true;
                        return (int)bINPUTERROR.OUTOFRANGE;
                    }
                }
            }
            bVisible = false;
            return (int)bINPUTERROR.NONE;
        }
    }
}
