/*
 * Maps a theme index, as stored in the settings, to a newly built ThemeDefinition. Indexes 0 to 3
 * select the four named palettes, and every other value, negatives included, falls to the orange
 * default, so an out-of-range stored setting still yields a usable theme. Each call creates a new
 * object, so a caller that changes a returned color affects no other caller. The palettes do not
 * all assign the same fields, and any field a case leaves out reaches ThemeManager as Color.Empty.
 */
using System.Drawing;

namespace AlsaTec.Classes.Themes
{
    public static class ThemeFactory
    {
        /// <summary>
        /// The index is used as given, with no range check other than the switch itself.
        /// ThemeManager passes SettingsManager.Current.CurrentTheme here.
        /// </summary>
        public static ThemeDefinition GetTheme(int index)
        {
            // The order of the cases has no effect, because C# matches on the value. Index 0 is
            // found even though it is listed after 2.
            switch (index)
            {
                // Holds the same values as index 0, except that title labels get a transparent
                // background instead of (40, 40, 40). The hover, pressed and border colors for
                // title and data labels, and the check-box and link colors, are left unset.
                case 2: // DarkMode 2
                    // Non-action buttons are gray (60, 63, 65), lighten to (75, 78, 80) on hover
                    // and darken to (50, 53, 55) when pressed. Text fields, text boxes and numeric
                    // inputs share that gray base with white text.
                    return new ThemeDefinition
                    {
                        ActionButtonBackColor = Color.FromArgb(7, 81, 176),
                        ActionButtonForeColor = Color.White,
                        ActionButtonMouseOver = Color.FromArgb(28, 101, 196),
                        ActionButtonPressed = Color.FromArgb(5, 65, 145),
                        ActionButtonBorder = Color.FromArgb(4, 55, 130),

                        NonActionButtonBackColor = Color.FromArgb(60, 63, 65),
                        NonActionButtonForeColor = Color.White,
                        NonActionButtonMouseOver = Color.FromArgb(75, 78, 80),
                        NonActionButtonPressed = Color.FromArgb(50, 53, 55),
                        NonActionButtonBorder = Color.FromArgb(90, 90, 90),

                        LabelTitleBackColor = Color.Transparent,
                        LabelTitleForeColor = Color.FromArgb(220, 220, 220),

                        MainTitleBackColor = Color.FromArgb(22, 22, 24),
                        MainTitleForeColor = Color.FromArgb(149, 149, 151),

                        LabelDataBackColor = Color.FromArgb(36, 36, 38),
                        LabelDataForeColor = Color.FromArgb(149, 149, 151),

                        FormBorder = Color.FromArgb(30, 30, 30),
                        FormBackground = Color.FromArgb(45, 45, 48),

                        ContentPanelBackColor = Color.FromArgb(40, 40, 40),
                        ComboBoxBackColor = Color.FromArgb(45, 45, 48),
                        ContentPanelForeColor = Color.White,

                        NumericUpDownBackColor = Color.FromArgb(60, 63, 65),
                        NumericUpDownForeColor = Color.White,

                        UserControlBorderColor = Color.FromArgb(30, 30, 30),
                        UserControlBackgroundColor = Color.FromArgb(45, 45, 48),

                        TextFieldBackColor = Color.FromArgb(60, 63, 65),
                        TextFieldForeColor = Color.White,
                        TextBoxBackColor = Color.FromArgb(60, 63, 65),
                        TextBoxForeColor = Color.White,
                        TabButtonBackColor = Color.FromArgb(38, 38, 40),
                        TabButtonForeColor = Color.FromArgb(237, 237, 237)
                    };

                // The fullest palette: it fills every group of ThemeDefinition and leaves only
                // ComboBoxForeColor unset. Hover is lighter and pressed darker than the base. The
                // blue action button goes from (7, 81, 176) to (28, 101, 196) on hover, about +20
                // per channel, and to (5, 65, 145) when pressed, with a still darker (4, 55, 130)
                // border.
                case 0: // Dark Mode 1
                    // Title, main-title and data labels carry their own hover, pressed and border
                    // shades, one step around each base. Title labels at (40, 40, 40) hover to
                    // (50, 50, 52) and press to (32, 32, 34). Links use (86, 156, 214), with (28,
                    // 101, 196) while active, the same blue as the action-button hover.
                    return new ThemeDefinition
                    {
                        // Action buttons (blue)
                        ActionButtonBackColor = Color.FromArgb(7, 81, 176),
                        ActionButtonForeColor = Color.White,
                        ActionButtonMouseOver = Color.FromArgb(28, 101, 196),
                        ActionButtonPressed = Color.FromArgb(5, 65, 145),
                        ActionButtonBorder = Color.FromArgb(4, 55, 130),

                        // Non-action buttons (gray)
                        NonActionButtonBackColor = Color.FromArgb(60, 63, 65),
                        NonActionButtonForeColor = Color.White,
                        NonActionButtonMouseOver = Color.FromArgb(75, 78, 80),
                        NonActionButtonPressed = Color.FromArgb(50, 53, 55),
                        NonActionButtonBorder = Color.FromArgb(90, 90, 90),

                        // Labels
                        LabelTitleBackColor = Color.FromArgb(40, 40, 40),
                        LabelTitleForeColor = Color.FromArgb(220, 220, 220),
                        LabelTitleMouseOver = Color.FromArgb(50, 50, 52),
                        LabelTitlePressed = Color.FromArgb(32, 32, 34),
                        LabelTitleBorder = Color.FromArgb(60, 60, 60),

                        // Main titles
                        MainTitleBackColor = Color.FromArgb(22, 22, 24),
                        MainTitleForeColor = Color.FromArgb(149, 149, 151),
                        MainTitleMouseOver = Color.FromArgb(32, 32, 35),
                        MainTitlePressed = Color.FromArgb(18, 18, 20),
                        MainTitleBorder = Color.FromArgb(55, 55, 58),

                        // Label data fields
                        LabelDataBackColor = Color.FromArgb(36, 36, 38),
                        LabelDataForeColor = Color.FromArgb(149, 149, 151),
                        LabelDataMouseOver = Color.FromArgb(46, 46, 48),
                        LabelDataPressed = Color.FromArgb(30, 30, 32),
                        LabelDataBorder = Color.FromArgb(58, 58, 60),

                        // Full form
                        FormBorder = Color.FromArgb(30, 30, 30),
                        FormBackground = Color.FromArgb(45, 45, 48),

                        // Integrated panels
                        ContentPanelBackColor = Color.FromArgb(40, 40, 40),
                        ComboBoxBackColor = Color.FromArgb(45, 45, 48),
                        ContentPanelForeColor = Color.White,

                        NumericUpDownBackColor = Color.FromArgb(60, 63, 65),
                        NumericUpDownForeColor = Color.White,

                        UserControlBorderColor = Color.FromArgb(30, 30, 30),
                        UserControlBackgroundColor = Color.FromArgb(45, 45, 48),

                        TextFieldBackColor = Color.FromArgb(60, 63, 65),
                        TextFieldForeColor = Color.White,
                        TextBoxBackColor = Color.FromArgb(60, 63, 65),
                        TextBoxForeColor = Color.White,
                        TabButtonBackColor = Color.FromArgb(38, 38, 40),
                        TabButtonForeColor = Color.FromArgb(237, 237, 237),
                        CheckBoxBackColor = Color.Transparent,
                        CheckBoxForeColor = Color.FromArgb(220, 220, 220),
                        LinkLabelBackColor = Color.Transparent,
                        LinkLabelLinkColor = Color.FromArgb(86, 156, 214),
                        LinkLabelActiveLinkColor = Color.FromArgb(28, 101, 196),
                        LinkLabelVisitedLinkColor = Color.FromArgb(153, 120, 204),
                        LinkLabelForeColor = Color.FromArgb(86, 156, 214)
                    };

                // The only palette with gold action buttons, (255, 215, 0) with black text. Hover
                // and pressed step down to (235, 195, 0) and (210, 170, 0), and the border is
                // (150, 120, 0). The background surfaces are white or near-white grays.
                case 1: // Classic Sepia
                    // This palette sets ComboBoxForeColor and the check-box and link colors, but
                    // leaves ContentPanelForeColor, both tab-button colors and the label hover,
                    // pressed and border shades unset. The form and user-control borders use the
                    // named color DimGray.
                    return new ThemeDefinition
                    {
                        ActionButtonBackColor = Color.FromArgb(255, 215, 0),
                        ActionButtonForeColor = Color.Black,
                        ActionButtonMouseOver = Color.FromArgb(235, 195, 0),
                        ActionButtonPressed = Color.FromArgb(210, 170, 0),
                        ActionButtonBorder = Color.FromArgb(150, 120, 0),

                        NonActionButtonBackColor = Color.FromArgb(220, 224, 228),
                        NonActionButtonForeColor = Color.FromArgb(50, 50, 50),
                        NonActionButtonMouseOver = Color.FromArgb(200, 205, 210),
                        NonActionButtonPressed = Color.FromArgb(180, 185, 190),
                        NonActionButtonBorder = Color.FromArgb(170, 175, 180),

                        LabelTitleBackColor = Color.Transparent,
                        LabelTitleForeColor = Color.FromArgb(45, 45, 45),

                        MainTitleBackColor = Color.FromArgb(242, 244, 247),
                        MainTitleForeColor = Color.FromArgb(30, 30, 30),

                        LabelDataBackColor = Color.FromArgb(242, 244, 247),
                        LabelDataForeColor = Color.FromArgb(30, 30, 30),

                        FormBorder = Color.DimGray,
                        FormBackground = Color.White,

                        ContentPanelBackColor = Color.FromArgb(235, 238, 242),
                        ComboBoxBackColor = Color.White,
                        ComboBoxForeColor = Color.Black,
                        NumericUpDownBackColor = Color.White,
                        NumericUpDownForeColor = Color.Black,
                        UserControlBorderColor = Color.DimGray,
                        UserControlBackgroundColor = Color.White,

                        TextFieldBackColor = Color.White,
                        TextFieldForeColor = Color.Black,
                        TextBoxBackColor = Color.White,
                        TextBoxForeColor = Color.Black,
                        CheckBoxBackColor = Color.Transparent,
                        CheckBoxForeColor = Color.FromArgb(45, 45, 45),
                        LinkLabelBackColor = Color.Transparent,
                        LinkLabelLinkColor = Color.FromArgb(0, 102, 204),
                        LinkLabelActiveLinkColor = Color.FromArgb(0, 84, 168),
                        LinkLabelVisitedLinkColor = Color.FromArgb(128, 0, 128),
                        LinkLabelForeColor = Color.FromArgb(0, 102, 204)
                    };

                // A light palette with blue action buttons. Main titles sit on white, with text in
                // the same blue (25, 118, 210) as the action-button base. Hover and pressed darken
                // that blue to (21, 101, 192) and (13, 71, 161).
                case 3: // Modern White
                    // Form and user-control borders are mid grays, (160, 170, 180) and (190, 195,
                    // 200), around white backgrounds. The tab-button, check-box and link colors
                    // and the label hover, pressed and border shades are left unset.
                    return new ThemeDefinition
                    {
                        ActionButtonBackColor = Color.FromArgb(25, 118, 210),
                        ActionButtonForeColor = Color.White,
                        ActionButtonMouseOver = Color.FromArgb(21, 101, 192),
                        ActionButtonPressed = Color.FromArgb(13, 71, 161),
                        ActionButtonBorder = Color.FromArgb(10, 60, 140),

                        NonActionButtonBackColor = Color.FromArgb(240, 242, 245),
                        NonActionButtonForeColor = Color.FromArgb(50, 50, 50),
                        NonActionButtonMouseOver = Color.FromArgb(220, 225, 230),
                        NonActionButtonPressed = Color.FromArgb(200, 205, 210),
                        NonActionButtonBorder = Color.FromArgb(170, 175, 180),

                        LabelTitleBackColor = Color.Transparent,
                        LabelTitleForeColor = Color.FromArgb(60, 60, 60),

                        MainTitleBackColor = Color.White,
                        MainTitleForeColor = Color.FromArgb(25, 118, 210),

                        LabelDataBackColor = Color.FromArgb(245, 247, 250),
                        LabelDataForeColor = Color.FromArgb(30, 30, 30),

                        FormBorder = Color.FromArgb(160, 170, 180),
                        FormBackground = Color.White,

                        ContentPanelBackColor = Color.FromArgb(248, 249, 252),
                        ComboBoxBackColor = Color.White,

                        ContentPanelForeColor = Color.FromArgb(30, 30, 30),

                        NumericUpDownBackColor = Color.White,
                        NumericUpDownForeColor = Color.FromArgb(30, 30, 30),

                        UserControlBorderColor = Color.FromArgb(190, 195, 200),
                        UserControlBackgroundColor = Color.White,

                        TextFieldBackColor = Color.White,
                        TextFieldForeColor = Color.FromArgb(30, 30, 30),
                        TextBoxBackColor = Color.White,
                        TextBoxForeColor = Color.FromArgb(30, 30, 30)
                    };

                // Reached for any index other than 0 to 3, for example a stored value of 4 or -1.
                // It is a dark palette whose main-title text reuses the orange action-button base
                // (255, 140, 0).
                default: // Default theme (orange)
                    // The action-button shades step down each channel: (255, 140, 0) base, (230,
                    // 120, 0) hover, (200, 100, 0) pressed. Form and user-control borders are
                    // black around (35, 35, 35) backgrounds. Like index 3, this palette assigns no
                    // tab-button, check-box or link colors.
                    return new ThemeDefinition
                    {
                        ActionButtonBackColor = Color.FromArgb(255, 140, 0),
                        ActionButtonForeColor = Color.Black,
                        ActionButtonMouseOver = Color.FromArgb(230, 120, 0),
                        ActionButtonPressed = Color.FromArgb(200, 100, 0),
                        ActionButtonBorder = Color.FromArgb(120, 60, 0),

                        NonActionButtonBackColor = Color.FromArgb(70, 70, 70),
                        NonActionButtonForeColor = Color.White,
                        NonActionButtonMouseOver = Color.FromArgb(90, 90, 90),
                        NonActionButtonPressed = Color.FromArgb(50, 50, 50),
                        NonActionButtonBorder = Color.FromArgb(120, 120, 120),

                        LabelTitleBackColor = Color.Transparent,
                        LabelTitleForeColor = Color.White,

                        MainTitleBackColor = Color.FromArgb(35, 35, 35),
                        MainTitleForeColor = Color.FromArgb(255, 140, 0),

                        LabelDataBackColor = Color.FromArgb(55, 55, 55),
                        LabelDataForeColor = Color.White,

                        FormBorder = Color.Black,
                        FormBackground = Color.FromArgb(35, 35, 35),

                        ContentPanelBackColor = Color.FromArgb(45, 45, 45),
                        ComboBoxBackColor = Color.FromArgb(35, 35, 35),
                        ContentPanelForeColor = Color.White,

                        NumericUpDownBackColor = Color.FromArgb(55, 55, 55),
                        NumericUpDownForeColor = Color.White,

                        UserControlBorderColor = Color.Black,
                        UserControlBackgroundColor = Color.FromArgb(35, 35, 35),

                        TextFieldBackColor = Color.FromArgb(55, 55, 55),
                        TextFieldForeColor = Color.White,
                        TextBoxBackColor = Color.FromArgb(55, 55, 55),
                        TextBoxForeColor = Color.White
                    };
            }
        }
    }
}
