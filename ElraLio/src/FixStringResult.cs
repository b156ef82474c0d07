/*
 * Turns a small status code into a fixed message for ResultEvent. PosScaleDevice passes 1 when the
 * port is already open, 2 while another transaction runs, 3 when the port is closed, and 4 when
 * the scale gives no reply.
 */
namespace ElraLio
{
    /// <summary>
    /// this class not for user
    /// </summary>
    class FixStringResult
    {
        /// <summary>
        /// Get Result Text
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        internal static string  GetResultText(int i)
        {
            switch (i)
            {
                case 0:
                    return "درخواست با موفقیت انجام شد";
                case 1:
                    return "ترازو متصل می باشد";
                case 2:
                    return "ترازو در حال انجام درخواست دیگری است";
                case 3:
                    return "ترازو متصل نمی باشد";
                case 4:
                    return "پاسخی از ترازو دریافت نشد";
                // Any other code, including negatives, yields an empty string rather than
                // throwing.
                default:
                    return "";
            }
        }
    }
}
