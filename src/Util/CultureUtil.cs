using System.Globalization;
using System.Threading;

namespace LoggingUnitUtility.Util
{
    /// <summary>
    /// カルチャを扱うクラスです。
    /// </summary>
    public static class CultureUtil
    {
        #region [public Method]

        /// <summary>
        /// 現在のスレッドの UI カルチャを取得します。
        /// </summary>
        /// <returns>UI カルチャ。</returns>
        public static CultureInfo GetUICulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// 現在のスレッドの UI カルチャを設定します。
        /// </summary>
        /// <param name="culture">UI カルチャ。</param>
        public static void SetUICulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        #endregion
    }
}
