/*
 * Converts integers to and from two notations: base-26 letter strings, where A is 0 and Z is 25,
 * and Roman numerals. NumberToAAA and AAAToNumber invert each other for positive values.
 * NumberToRoman builds numerals greedily from two parallel tables. RomanToNumber checks its input
 * in stages, returning a different negative code for each kind of rejection, and then sums the
 * letter values.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace BraveRex.Converters 
{
  /// <summary>The values of the roman numeral letters.</summary>
  public enum RomanNumeralValues
  {
    I = 1,
    V = 5,
    X = 10,
    L = 50,
    C = 100,
    D = 500,
    M = 1000
  }

  public static class Strings
  {
    public static readonly string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    /// <summary>
    /// Sorted descending and aligned by index with romanNumerals; the subtractive pairs are
    /// included so a greedy pass never needs to look ahead.
    /// </summary>
    private static int[] romanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

    private static string[] romanNumerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string NumberToAAA(int value, bool isUpperCase = true)
    {
      if (value < 0) return "";
      if (value == 0) return string.Empty;
      // Digit count: for 27, log26(28) is just over 1, so two letters, and the loop writes B then
      // B, giving "BB".
      int length = (int)Math.Ceiling(Math.Log(value + 1, 26));
      StringBuilder result = new StringBuilder(length);
      result.Length = length;
      // Fills from the rightmost position, taking the least significant digit first.
      for (length--; length >= 0; length--)
      {
        int remainder = value % 26;
        result[length] = isUpperCase ? Alphabet[remainder] : char.ToLower(Alphabet[remainder]);
        value /= 26;
      }
      return result.ToString();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int AAAToNumber(string value)
    {
      if (string.IsNullOrWhiteSpace(value)) return -1;
      int result = 0;
      for (int i = 0; i < value.Length; i++)
      {
        // Shifts earlier letters one base-26 place left, so "BB" gives 1*26+1 = 27.
        result *= 26;
        int charIndex = Alphabet.IndexOf(char.ToUpper(value[i]));
        if (charIndex == -1) return -1;
        result += charIndex;
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string NumberToRoman(int value, bool isUpperCase = true)
    {
      string result;
      if (value >= 1 && value <= 3999)
      {
        StringBuilder strRoman = new StringBuilder();
        int limit = romanNumerals.Length;
        for (int i = 0; i < limit; i++)
        {
          // Example: 1994 takes M, CM, XC and IV, giving "MCMXCIV".
          while (value >= romanValues[i])
          {
            value -= romanValues[i];
            strRoman.Append(romanNumerals[i]);
          }
        }
        result = strRoman.ToString();
      }
      else
      {
        result = string.Empty;
      }
      result = isUpperCase ? result : result.ToLower();
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int RomanToNumber(string roman)
    {
      roman = roman.ToUpper().Trim();
      // NumberToRoman(0) yields an empty string, so an empty or blank input returns 0.
      if (roman == NumberToRoman(0)) return 0;
      // V, L and D may each occur at most once.
      if ((roman.Split('V').Length > 2) || (roman.Split('L').Length > 2) || (roman.Split('D').Length > 2)) return -4;
      int repeats = 1;
      char lastChar = 'Z';
      for (int i = 0; i < roman.Length; i++)
      {
        char currChar = roman[i];
        // Accepts only letters that are single-letter entries of romanNumerals; a fourth identical
        // letter in a row is rejected below.
        if (Array.IndexOf(romanNumerals, currChar.ToString()) == -1) return -1;
        if (currChar != lastChar)
        {
          repeats = 1;
          lastChar = currChar;
        }
        else
        {
          repeats++;
          if (repeats == 4) return -1;
        }
      }
      List<int> values = new List<int>();
      int limit = 1000;
      for (int i = 0; i < roman.Length; i++)
      {
        char currChar = roman[i];
        int max = Convert.ToInt32((RomanNumeralValues)Enum.Parse(typeof(RomanNumeralValues), currChar.ToString()));
        if (max > limit) return -3;
        if (i < roman.Length - 1)
        {
          int next = Convert.ToInt32((RomanNumeralValues)Enum.Parse(typeof(RomanNumeralValues), roman[i + 1].ToString()));
          // A smaller letter before a larger one forms one subtractive value. This is allowed only
          // for I, X and C, when the larger letter is at most ten times the smaller, and when the
          // smaller letter occurs no more than twice. Later letters must then be below the
          // subtracted letter, so "IXI" returns -3.
          if (next > max)
          {
            if (!Array.Exists(romanNumerals, numeral => numeral.Length == 2 && numeral[0] == currChar)) return -3;
            if (next > max * 10) return -3;
            if (roman.Split(currChar).Length > 3) return -3;
            limit = max - 1;
            max = next - max;
            // Skips the pair's second letter, which is already counted.
            i++;
          }
        }
        values.Add(max);
      }
      for (int i = 0; i < values.Count - 1; i++)
      {
        // Values must not increase, so "IIX", giving 1 then 9, returns -5.
        if (values[i] < values[i + 1]) return -5;
      }
      int sum = 0;
      foreach (int num in values)
      {
        sum += num;
      }
      return sum;
    }
  }
}
