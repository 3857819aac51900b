/*
 * A plain set of colors, one field per visual role, that ThemeFactory fills and ThemeManager reads
 * when it styles controls by their tag. Any field a theme does not assign stays default(Color),
 * which is Color.Empty.
 */
using System.Drawing;

namespace AlsaTec.Classes.Themes
{
    public class ThemeDefinition
    {
        /// <summary>
        /// Action-button group: base, text, hover, pressed and border colors, passed together to
        /// StyleButton for the "mb" tag.
        /// </summary>
        public Color ActionButtonBackColor;
        public Color ActionButtonForeColor;
        public Color ActionButtonMouseOver;
        public Color ActionButtonPressed;
        public Color ActionButtonBorder;
        public Color NonActionButtonBackColor;
        public Color NonActionButtonForeColor;
        public Color NonActionButtonMouseOver;
        public Color NonActionButtonPressed;
        public Color NonActionButtonBorder;
        public Color LabelTitleBackColor;
        public Color LabelTitleForeColor;
        public Color MainTitleBackColor;
        public Color MainTitleForeColor;
        public Color LabelDataBackColor;
        public Color LabelDataForeColor;
        public Color FormBorder;
        public Color FormBackground;
        public Color ComboBoxBackColor;
        public Color ComboBoxForeColor;
        public Color NumericUpDownBackColor;
        public Color NumericUpDownForeColor;
        public Color UserControlBorderColor;
        public Color UserControlBackgroundColor;
        public Color TextFieldBackColor;
        public Color TextFieldForeColor;
        public Color TextBoxBackColor;
        public Color TextBoxForeColor;
        public Color ContentPanelBackColor;
        public Color ContentPanelForeColor;
        public Color TabButtonBackColor;
        public Color TabButtonForeColor;
        /// <summary>
        /// The internal fields from here down are visible only inside this assembly. Of the
        /// built-in themes, only index 0 assigns the hover, pressed and border colors for titles
        /// and data labels, and only indexes 0 and 1 assign the check-box and link colors.
        /// </summary>
        internal Color CheckBoxBackColor;
        internal Color CheckBoxForeColor;
        internal Color LinkLabelBackColor;
        internal Color LinkLabelLinkColor;
        internal Color LinkLabelActiveLinkColor;
        internal Color LinkLabelVisitedLinkColor;
        internal Color LinkLabelForeColor;
        internal Color LabelTitleMouseOver;
        internal Color LabelTitlePressed;
        internal Color LabelTitleBorder;
        internal Color MainTitleMouseOver;
        internal Color MainTitlePressed;
        internal Color MainTitleBorder;
        internal Color LabelDataMouseOver;
        internal Color LabelDataPressed;
        internal Color LabelDataBorder;
    }
}
