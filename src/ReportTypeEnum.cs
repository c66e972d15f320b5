namespace LoggingUnitUtility
{
    /// <summary>
    /// 報告書の種類
    /// </summary>
    public enum ReportTypeEnum
    {
        /// <summary>月報</summary>
        Monthly,
        /// <summary>週報</summary>
        Weekly,
        /// <summary>日報</summary>
        Daily,
        /// <summary>詳細 (分)</summary>
        Detailed_Min,
        /// <summary>詳細 (秒)</summary>
        Detailed_Sec,
    }
}
