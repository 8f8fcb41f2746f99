/*
 * Keeps text constants as a byte array and turns each into a string the first time it is asked
 * for. The static constructor transforms the whole array in place once. Each getter then reads a
 * fixed slice through Decode, which stores the result in that getter's cache slot. Later calls
 * return the cached string without reading the bytes again.
 */
using System.Text;

namespace Strings
{
    internal class StringTable
    {
        /// <summary>
        /// After the static constructor finishes, this holds the transformed bytes, not the values
        /// written in the initializer.
        /// </summary>
        internal static byte[] encodedData;
        /// <summary>
        /// Thirteen slots, one for each getter, indexes 0 through 12; a null slot means that string
        /// is not decoded yet.
        /// </summary>
        internal static string[] cache;

        /// <summary>
        /// Offset and length count bytes, not characters, so a slice with multi-byte UTF-8
        /// sequences gives a shorter string. GetString returns a string rather than null, so after
        /// one call the slot stays filled.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string text = Encoding.UTF8.GetString(encodedData, offset, length);
            cache[index] = text;
            return text;
        }

        public static string GetHeaderText()
        {
            // The slices follow one another with no gap: 0 plus 60 is 60, the next offset, then 60
            // plus 13 is 73, and so on up to the last slice, which ends at 454 plus 14, or 468.
            return cache[0] ?? Decode(0, 0, 60);
        }

        public static string GetFooterText()
        {
            return cache[1] ?? Decode(1, 60, 13);
        }

        public static string GetPathText()
        {
            return cache[2] ?? Decode(2, 73, 20);
        }

        public static string GetSettingsName()
        {
            return cache[3] ?? Decode(3, 93, 18);
        }

        public static string GetAppExeFileName()
        {
            return cache[4] ?? Decode(4, 111, 1);
        }

        public static string GetLogFolderName()
        {
            return cache[5] ?? Decode(5, 112, 2);
        }

        public static string GetLogFileName()
        {
            return cache[6] ?? Decode(6, 114, 13);
        }

        public static string GetVersionText()
        {
            return cache[7] ?? Decode(7, 127, 7);
        }

        public static string GetDescriptionText()
        {
            return cache[8] ?? Decode(8, 134, 53);
        }

        public static string GetSymbolText()
        {
            return cache[9] ?? Decode(9, 187, 3);
        }

        public static string ErrorFormat()
        {
            return cache[10] ?? Decode(10, 190, 260);
        }

        public static string ErrorSeparator()
        {
            return cache[11] ?? Decode(11, 450, 4);
        }

        public static string ErrorCaption()
        {
            return cache[12] ?? Decode(12, 454, 14);
        }

        /// <summary>
        /// The runtime runs this before the first use of any member, so cache and encodedData are
        /// ready before any getter reads them.
        /// </summary>
        static StringTable()
        {
            cache = new string[13];
            encodedData = new byte[]
            {
                253, 206, 202, 253, 193, 192, 199, 200, 208, 141, 247, 196, 239, 202, 197, 194, 223, 233, 221, 202,
                215, 197, 217, 207, 156, 224, 196, 208, 196, 195, 193, 197, 164, 219, 250, 230, 254, 234, 254, 249,
                235, 230, 243, 175, 213, 243, 229, 247, 238, 238, 232, 203, 251, 236, 243, 232, 224, 240, 245, 226,
                213, 229, 253, 225, 131, 136, 137, 133, 171, 157, 158, 130, 144, 160, 146, 136, 146, 142, 135, 132,
                150, 190, 138, 139, 145, 141, 177, 152, 129, 128, 145, 150, 147, 177, 134, 144, 175, 235, 129, 164,
                175, 168, 169, 237, 144, 166, 179, 168, 188, 162, 182, 244, 233, 239, 177, 180, 191, 184, 185, 240,
                160, 182, 163, 184, 172, 178, 166, 228, 4, 27, 6, 25, 0, 31, 123, 72, 64, 119, 79, 78,
                77, 66, 86, 11, 109, 94, 113, 84, 95, 88, 89, 111, 87, 64, 89, 75, 83, 69, 26, 102,
                126, 106, 122, 125, 123, 127, 34, 93, 112, 108, 112, 100, 116, 115, 109, 96, 105, 53, 74, 124,
                109, 112, 105, 111, 113, 118, 99, 112, 102, 103, 71, 122, 24, 25, 17, 71, 78, 56, 9, 77,
                7, 13, 3, 14, 19, 9, 16, 0, 8, 30, 28, 89, 31, 95, 31, 15, 27, 7, 25, 18,
                23, 27, 84, 16, 56, 57, 39, 59, 96, 111, 30, 40, 43, 45, 51, 53, 39, 43, 40, 44,
                52, 60, 120, 45, 54, 58, 124, 60, 34, 35, 60, 56, 53, 54, 32, 60, 197, 197, 136, 196,
                207, 214, 140, 203, 203, 219, 128, 213, 206, 206, 215, 133, 202, 201, 215, 219, 210, 218, 209, 147,
                146, 250, 214, 145, 194, 223, 221, 198, 170, 251, 250, 230, 236, 227, 233, 224, 162, 240, 244, 232,
                234, 235, 164, 224, 226, 242, 235, 237, 237, 179, 188, 228, 253, 230, 176, 242, 247, 249, 180, 246,
                133, 133, 156, 136, 141, 155, 204, 152, 145, 195, 129, 149, 198, 148, 145, 149, 138, 148, 138, 141,
                190, 150, 139, 152, 129, 156, 150, 133, 216, 148, 155, 152, 228, 198, 194, 196, 196, 138, 190, 191,
                173, 177, 224, 133, 163, 179, 165, 172, 182, 168, 226, 212, 212, 242, 241, 240, 255, 254, 253, 252,
                251, 250, 249, 248, 7, 6, 5, 4, 3, 2, 1, 0, 15, 14, 13, 12, 11, 10, 9, 8,
                23, 22, 21, 20, 19, 18, 17, 16, 63, 57, 75, 1, 75, 58, 62, 24, 39, 38, 37, 36,
                35, 34, 33, 32, 47, 46, 45, 44, 43, 42, 41, 40, 55, 54, 53, 52, 51, 50, 49, 48,
                63, 62, 61, 60, 59, 58, 57, 56, 71, 70, 101, 99, 99, 101, 47, 31, 11, 23, 9, 2,
                7, 11, 68, 32, 8, 9, 23, 11
            };
            for (int i = 0; i < encodedData.Length; i++)
            {
                // Each byte is XORed with its index and 170. For example, a 0 at index 1 becomes
                // 171. The int result is cast back to byte, so only the low eight bits of the
                // index count: index 256 acts like index 0.
                encodedData[i] = (byte)(encodedData[i] ^ i ^ 170);
            }
        }
    }
}
