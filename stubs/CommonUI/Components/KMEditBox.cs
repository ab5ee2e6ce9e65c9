// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Components): the edit box of the screens - a Janus edit
// box that tints itself when its field is mandatory and passes its button's click on as KmButtonClick.
using System;
using System.Drawing;
using Janus.Windows.GridEX.EditControls;

namespace VALNEVIK.KM.UI.CommonUI.Components
{
    public class KMEditBox : EditBox
    {
        private static readonly Color MandatoryBackColor = Color.FromArgb(255, 255, 225);
        private bool _mandatoryField;

        public event EventHandler KmButtonClick;

        public KMEditBox()
        {
            ButtonClick += delegate(object sender, EventArgs e)
            {
                if (KmButtonClick != null) KmButtonClick(this, e);
            };
        }

        /// <summary>A mandatory field is shown tinted so the user sees it must be filled.</summary>
        public bool MandatoryField
        {
            get { return _mandatoryField; }
            set
            {
                _mandatoryField = value;
                BackColor = value ? MandatoryBackColor : SystemColors.Window;
            }
        }
    }
}
