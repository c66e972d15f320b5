/*
 * Lets the user choose a UI language from the culture codes in Config.LanguageList, shown by
 * display name in a drop-down list, and applies and saves the choice on OK. The Load handler
 * builds _langList and fills cmbLang from it in the same order, so btnOK_Click can read the chosen
 * entry from _langList by the combo's SelectedIndex. The entry matching the current UI culture is
 * preselected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using LoggingUnitUtility.Util;

namespace LoggingUnitUtility.UI
{
    public partial class LanguageForm : Form
    {
        /// <summary>
        /// 言語オプションクラス
        /// </summary>
        private class LanguageOption
        {
            public string LangCode { get; set; }
            public string LangName { get; set; }
            public CultureInfo Culture { get; set; }
        }

        /// <summary>
        /// 言語リスト
        /// </summary>
        private List<LanguageOption> _langList;

        public LanguageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームのロードイベント処理
        /// </summary>
        private void LanguageForm_Load(object sender, EventArgs e)
        {
            _langList = new List<LanguageOption>();

            // 言語リストの取り込み
            foreach (string langCode in Config.LanguageList)
            {
                // Each code goes through the CultureInfo constructor, and any exception is
                // swallowed, so codes that do not resolve to a culture are skipped.
                try
                {
                    CultureInfo ci = new CultureInfo(langCode);

                    LanguageOption option = new LanguageOption();
                    option.LangCode = langCode;
                    option.LangName = ci.DisplayName;
                    option.Culture = ci;

                    _langList.Add(option);
                }
                catch { }
            }
            // If no configured code resolved, "en" is added so the combo always has one entry and
            // SelectedIndex 0 below is valid.
            if (_langList.Count == 0)
            {
                string langCode = "en";

                CultureInfo ci = new CultureInfo(langCode);

                LanguageOption option = new LanguageOption();
                option.LangCode = langCode;
                option.LangName = ci.DisplayName;
                option.Culture = ci;

                _langList.Add(option);
            }

            // 言語リストの設定
            cmbLang.Items.AddRange(_langList.ToArray());
            cmbLang.ValueMember = "LangCode";
            // DisplayMember makes each LanguageOption show as its LangName instead of its type
            // name.
            cmbLang.DisplayMember = "LangName";

            // 言語の選択
            int selectedIndex = 0;
            // The first entry that matches by LCID or by two-letter language code
            // case-insensitively wins, so an earlier language-only match beats a later exact one;
            // with no match, index 0 stays.
            for (int i = 0; i < _langList.Count; i++)
            {
                if (_langList[i].Culture.LCID == CultureUtil.GetUICulture().LCID)
                {
                    selectedIndex = i;
                    break;
                }
                else if (string.Compare(_langList[i].Culture.TwoLetterISOLanguageName, CultureUtil.GetUICulture().TwoLetterISOLanguageName, true) == 0)
                {
                    selectedIndex = i;
                    break;
                }
            }
            cmbLang.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// OKボタンクリックイベント処理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo items were added from _langList in the same order, so the selected index
            // picks the matching option; the culture is applied before the code is stored and
            // saved.
            CultureUtil.SetUICulture(_langList[cmbLang.SelectedIndex].Culture);
            Config.Language = _langList[cmbLang.SelectedIndex].LangCode;
            Config.SaveDefaultSettings();

            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
