/*
 * Parses user-typed text into an int or float and returns whether it worked, writing the value
 * through the ref argument and showing a message box on any parse failure instead of throwing.
 */
using System;

namespace com.rensaro.helper.util 
{
    public class NumberUtil {

        public static bool IntParse(string num,ref int res) {
            try
            {
                res = int.Parse(num);
                return true;
            }
            catch (Exception) 
            {
                System.Windows.Forms.MessageBox.Show("the input number is wrong");
            }
            // On failure res is never assigned, so it keeps the caller's prior value.
            return false;
        }

        public static bool FloatParse(string num, ref float res)
        {
            try
            {
                res = float.Parse(num);
                return true;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("the input number is wrong");
            }
            return false;
        }
    }
}
