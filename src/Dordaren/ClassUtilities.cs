/*
 * Filters TextBox keystrokes, converts text to numbers leniently and takes the median of the first
 * values of an array. The two key handlers must be attached to a TextBox's KeyPress event, since
 * they cast the sender to TextBox and block a key by setting Handled. The converters treat a comma
 * as a decimal point and return the caller's fallback instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Dordaren
{
    public class ClassUtilities
    {
        public static void onlydoubles(Object sender, KeyPressEventArgs e)
        {
            // A second comma or minus is blocked, but the first minus may be typed at any
            // position.
            if (e.KeyChar == ',' && ((TextBox)sender).Text.Contains(",")) { e.Handled = true; return; }
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Contains("-")) { e.Handled = true; return; }
            // Character 8 is backspace, so deleting always stays possible.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == ',' || e.KeyChar == '-')) { return; }
            e.Handled = true;
        }
        public static void onlyints(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8) { return; }
            e.Handled = true;
        }
        static public double ToDouble(string In, double ValueInCaseOfError)
        {
            try
            {
                // "3,5" becomes "3.5", which the invariant culture parses as 3.5.
                In = In.Replace(",", ".");
                return double.Parse(In, CultureInfo.InvariantCulture);
            }
            catch
            {
                // Any failure returns the fallback, including a null input, which throws on
                // Replace.
                return ValueInCaseOfError;
            }
        }
        static public int ToInt(String In, int ValueInCaseOfError)
        {
            try
            {
                // "1,5" becomes "1.5", which int.Parse rejects, so decimal input yields the
                // fallback.
                In = In.Replace(",", ".");
                return int.Parse(In, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return ValueInCaseOfError;
            }
        }

        public static float Median(float[] array, int iNumOfValues)
        {
            if (iNumOfValues == 0) { return 0; } //Gibt es nicht => Error
            if (iNumOfValues > array.Length) { return 0; } //zu viele Werte => Error
            if (iNumOfValues == 1) { return array[0]; } //Einzelner Wert => Kein Median notwendig

            int i;
            // The values are copied so that sorting leaves the caller's array unchanged.
            float[] SortedArray = new float[iNumOfValues];

            for (i = 0; i < iNumOfValues; i++)
            {
                SortedArray[i] = array[i];
            }
            Array.Sort(SortedArray);

            int j = iNumOfValues / 2;

            if (iNumOfValues % 2 != 0) //ungerade Anzahl Werte
            {
                return SortedArray[j];
            }
            else //gerade
            {
                // For six values sorted to {1,2,3,4,5,6}, j is 3 and the result is (4+3)/2 = 3.5.
                return (SortedArray[j] + SortedArray[j - 1]) / 2;
            }

        }
        public static void TestMedian()
        {
            float[] a1 = { 3, 1, 5, 4, 2 };
            float[] a2 = { 5 };
            float[] a3 = { 1, 6, 4, 5, 3, 2 };

            Median(a2, 0);
            Median(a2, 1);
            // This returns 0 because 2 exceeds the array length of 1.
            Median(a2, 2);

            Median(a1, 0);
            Median(a1, 1);
            Median(a1, 2);
            Median(a1, 5);
            Median(a3, 0);
            Median(a3, 1);
            Median(a3, 2);
            Median(a3, 5);
            Median(a3, 6);
        }
        
    }
}
