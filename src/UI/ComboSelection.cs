namespace LoggingUnitUtility.UI
{
    /// <summary>
    /// コンボボックス選択データです。
    /// </summary>
    public class ComboSelection
    {
        /// <summary>
        /// 値。
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 名称。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ComboSelection()
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="value">値。</param>
        /// <param name="name">名称。</param>
        public ComboSelection(int value, string name)
        {
            // Value and Name are set as given; null names are not checked.
            this.Value = value;
            this.Name = name;
        }
    }
}
