/*
 * The string pieces of the time slider's labels: "t = [ 5 months]", "v = 06.2027" and "to 12.2030".
 */
namespace SDUIElements
{
    internal static class Constants
    {
        internal const string TXT_PROMPT_TIME_T = "t = [";
        internal const string SPACE = " ";
        internal const string RIGHT_BRACKET = "]";
        internal const string TXT_PROMPT_DATE_V = "v = ";
        internal const string TEXT_VIA = "to ";
    }
}
