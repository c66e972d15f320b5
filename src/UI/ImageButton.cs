/*
 * A Button that shows one background image while enabled and another while disabled. The two image
 * setters, the constructor and OnEnabledChanged all call the same helper, so the shown image
 * follows the current state whatever order the properties are set in.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LoggingUnitUtility.UI
{
    /// <summary>
    /// 画像ボタンです。
    /// </summary>
    public partial class ImageButton : Button
    {
        #region [Field]

        /// <summary>使用時の画像</summary>
        private Image _imageEnabled;

        /// <summary>未使用時の画像</summary>
        private Image _imageDisabled;

        #endregion

        #region [public Property]

        /// <summary>
        /// 使用時の画像
        /// </summary>
        [DefaultValue(null)]
        public Image ImageEnabled
        {
            get
            {
                return _imageEnabled;
            }
            set
            {
                _imageEnabled = value;
                SetBackgroundImage();
            }
        }

        /// <summary>
        /// 未使用時の画像
        /// </summary>
        [DefaultValue(null)]
        public Image ImageDisabled
        {
            get
            {
                return _imageDisabled;
            }
            set
            {
                _imageDisabled = value;
                SetBackgroundImage();
            }
        }

        #endregion

        #region [Ctor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageButton()
        {
            InitializeComponent();
            // Both images are still null here, so BackgroundImage starts empty until one is
            // assigned.
            SetBackgroundImage();
        }

        #endregion

        #region [public Method]

        /// <summary>
        /// EnabledChangedイベントハンドラ
        /// </summary>
        /// <param name="e">イベントデータ。</param>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Runs after the base call, so EnabledChanged subscribers run before the image is
            // swapped.
            SetBackgroundImage();
        }

        #endregion

        #region [private Method]

        /// <summary>
        /// BackgroundImageを画像に設定します。
        /// </summary>
        private void SetBackgroundImage()
        {
            // If the image for the current state is null the background is cleared; for example, a
            // disabled button with no ImageDisabled shows no image.
            this.BackgroundImage = this.Enabled ? _imageEnabled : _imageDisabled;
        }

        #endregion
    }
}
