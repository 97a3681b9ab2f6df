using System;
using System.Text;

namespace BarcodeLib
{
    /// <summary>
    /// Code 128, the symbology frmBarcode prints its labels in: an even run of digits is encoded in
    /// code set C (two digits a symbol), anything else in code set B (printable ASCII).
    /// </summary>
    internal class Code128 : BarcodeCommon
    {
        /// <summary>
        /// Bar and space widths of the symbol values 0 to 105 (each 11 modules, bar first) and of the
        /// stop pattern (106, 13 modules).
        /// </summary>
        private static readonly string[] widths =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        private const int START_B = 104, START_C = 105, STOP = 106;

        public Code128(string input)
        {
            Raw_Data = input;
        }

        /// <summary>
        /// The modules of the whole symbol (start, data, check and stop), '1' for a bar and '0' for a
        /// space; the quiet zones are left to the caller. Text outside printable ASCII is an error.
        /// </summary>
        public string Encoded_Value
        {
            get
            {
                if (string.IsNullOrEmpty(Raw_Data)) Error("EC128-1: 바코드 값이 없습니다.");
                bool set_c = Raw_Data.Length % 2 == 0 && CheckNumericOnly(Raw_Data);
                int start = set_c ? START_C : START_B;
                StringBuilder modules = new StringBuilder();
                Append(modules, start);
                int sum = start, position = 1;
                for (int i = 0; i < Raw_Data.Length; i += set_c ? 2 : 1, position++)
                {
                    int value;
                    if (set_c)
                        value = int.Parse(Raw_Data.Substring(i, 2));
                    else
                    {
                        char c = Raw_Data[i];
                        if (c < ' ' || c > '~') Error("EC128-2: 바코드로 나타낼 수 없는 문자입니다: " + c);
                        value = c - ' ';
                    }
                    Append(modules, value);
                    sum += value * position;
                }
                Append(modules, sum % 103);
                Append(modules, STOP);
                return modules.ToString();
            }
        }

        private static void Append(StringBuilder modules, int value)
        {
            string w = widths[value];
            for (int i = 0; i < w.Length; i++)
                modules.Append(i % 2 == 0 ? '1' : '0', w[i] - '0');
        }
    }
}
