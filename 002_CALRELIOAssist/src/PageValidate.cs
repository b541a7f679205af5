/*
 * Static helpers for page input: they strip tags and cut text to a length, test for digits only,
 * and measure length with characters above 255 counted as 2.
 */
using System.Text.RegularExpressions;

namespace CALRELIO.Assist
{
    /// <summary>
    /// 页面输入数据验证
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// 检查输入的文本：去掉首尾空白和 HTML 标记，并截到最大长度
        /// </summary>
        /// <param name="text">输入的文本</param>
        /// <param name="maxLength">最大长度</param>
        /// <returns></returns>
        public static string InputText(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            // The text is trimmed first, then everything from < to the next > is removed, so "
            // <b>hi</b> " becomes "hi" before the length cut.
            text = Regex.Replace(text.Trim(), "<[^>]*>", "");
            if (text.Length > maxLength)
                text = text.Substring(0, maxLength);
            return text;
        }

        /// <summary>
        /// 是否为数字（只含 0-9）
        /// </summary>
        public static bool IsNumber(string inputData)
        {
            // An empty string fails because + needs at least one digit, and null makes
            // Regex.IsMatch throw.
            return Regex.IsMatch(inputData, "^[0-9]+$");
        }

        /// <summary>
        /// 字符串长度，汉字等双字节字符计为 2
        /// </summary>
        public static int GetLength(string inputData)
        {
            int length = 0;
            foreach (char c in inputData)
            {
                // Any char above 255 counts as 2, so "ab中" measures 4.
                length += c > 255 ? 2 : 1;
            }
            return length;
        }
    }
}
