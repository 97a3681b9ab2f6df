using System;
using System.Collections.Generic;

namespace BarcodeLib
{
    #region BarcodeCommon with error handling 

    /// <summary>
    /// Provides common methods for all standard barcode types
    /// </summary>
    internal abstract class BarcodeCommon
    {
        #region Fields
        /// <summary>
        /// Holds the raw encoded data
        /// </summary>
        protected string Raw_Data = "";
        /// <summary>
        /// Holds any errors encountered in the encoding process
        /// </summary>
        protected List<string> _Errors = new List<string>();
        #endregion

        #region Properties

        /// <summary>
        /// Returns the raw encoded data
        /// </summary>
        public string RawData
        {
            get { return Raw_Data; }
        }

        /// <summary>
        /// Returns a list of error messages
        /// </summary>
        public List<string> Errors
        {
            get { return _Errors; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Adds the message to the error list,
        /// then throws a new exception.
        /// </summary>
        /// <param name="ErrorMessage">message to add to the Errors list</param>
        public void Error(string ErrorMessage)
        {
            _Errors.Add(ErrorMessage);
            throw new Exception(ErrorMessage);
        }

        /// <summary>
        /// Checks to see if the supplied string can be parsed into an integer
        /// </summary>
        /// <param name="Data">string to numerically check</param>
        /// <returns>true if the string can be converted to an integer, false otherwise</returns>
        internal static bool CheckNumericOnly(string Data)
        {
            long x = 0;

            if (Data != null)
            {
                // can we parse the entire data string into an integer?
                if (long.TryParse(Data, out x)) return true;
            }
            else
                return false;

            // do this in 18 char chunks to handle converting huge numbers in the string, 
            // since the largest number you can store in an integer type is around 18 chars long
            int nMaxIntSize = 18;
            string strData = Data;
            string[] subStrings = new string[(Data.Length / nMaxIntSize) + ((Data.Length % nMaxIntSize == 0) ? 0 : 1)];

            int i = 0;
            while (i < subStrings.Length)
            {
                // make sure we have at least 'nMaxIntSize' characters left in our string
                if (strData.Length >= nMaxIntSize)
                {
                    // copy the first 'nMaxIntSize' characters to store in our array
                    subStrings[i++] = strData.Substring(0, nMaxIntSize);
                    // remove the characters and resave our string object
                    strData = strData.Substring(nMaxIntSize);
                }
                else // copy whats left
                    subStrings[i++] = strData.Substring(0);
            }

            // iterate through and see if you can parse all of the substring data into integers, 
            // if not return false
            foreach (string t in subStrings)
            {
                if (!long.TryParse(t, out x)) return false;
            }

            // everything could be parsed into an integer, so 
            // everything in the string must be numeric, return true
            return true;
        }

        #endregion
    }

    #endregion
}
