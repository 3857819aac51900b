/*
 * Colors a window's controls from the theme chosen in the settings. ApplyTheme builds the
 * ThemeDefinition once and hands it to ApplyRecursive, which walks every descendant of the given
 * control depth-first and picks a color role from each control's Tag text. Buttons go through
 * StyleButton, and the other roles set BackColor, and sometimes ForeColor, directly. The control
 * passed in is not styled itself, only what it contains.
 */
using AlsaTec.Classes.Settings;
using System.Windows.Forms;

namespace AlsaTec.Classes.Themes
{
    public static class ThemeManager
    {
        public static void ApplyTheme(Control parent)
        {
            // The first access to SettingsManager runs its static constructor, so Current is
            // loaded before CurrentTheme is read.
            var theme = ThemeFactory.GetTheme(SettingsManager.Current.CurrentTheme);
            ApplyRecursive(parent, theme);
        }

        private static void ApplyRecursive(Control parent, ThemeDefinition theme)
        {
            foreach (Control ctl in parent.Controls)
            {
                // Any Tag object is turned into lowercase text, so "MB" and "mb" select the same
                // role. A null Tag skips styling but not the descent into children below.
                var tag = ctl.Tag?.ToString()?.ToLower();

                if (tag != null)
                {
                    switch (tag)
                    {
                        case "mb":
                            // The cast yields null for a control that is not a Button, and
                            // StyleButton then returns without changing it.
                            StyleButton(ctl as Button, theme.ActionButtonBackColor, theme.ActionButtonForeColor, theme.ActionButtonMouseOver, theme.ActionButtonPressed, theme.ActionButtonBorder);
                            break;

                        case "mn":
                            StyleButton(ctl as Button, theme.NonActionButtonBackColor, theme.NonActionButtonForeColor, theme.NonActionButtonMouseOver, theme.NonActionButtonPressed, theme.NonActionButtonBorder);
                            break;

                        // For the title and data roles ("mt", "ma", "md"), themes other than index
                        // 0 leave the hover, pressed and border colors unset, so those buttons
                        // receive Color.Empty for them.
                        case "mt":
                            StyleButton(ctl as Button, theme.LabelTitleBackColor, theme.LabelTitleForeColor, theme.LabelTitleMouseOver, theme.LabelTitlePressed, theme.LabelTitleBorder);
                            break;

                        case "ma":
                            StyleButton(ctl as Button, theme.MainTitleBackColor, theme.MainTitleForeColor, theme.MainTitleMouseOver, theme.MainTitlePressed, theme.MainTitleBorder);
                            break;

                        case "md":
                            StyleButton(ctl as Button, theme.LabelDataBackColor, theme.LabelDataForeColor, theme.LabelDataMouseOver, theme.LabelDataPressed, theme.LabelDataBorder);
                            break;

                        // The roles "fm", "cp", "fp", "um" and "up" set only BackColor.
                        case "fm":
                            ctl.BackColor = theme.FormBorder;
                            break;
                        case "cp":
                            ctl.BackColor = theme.ContentPanelBackColor;
                            break;

                        case "fp":
                            ctl.BackColor = theme.FormBackground;
                            break;

                        case "cbo":
                            // Combo boxes take their text color from ContentPanelForeColor.
                            ctl.BackColor = theme.ComboBoxBackColor;
                            ctl.ForeColor = theme.ContentPanelForeColor;
                            break;

                        case "nud":
                            ctl.BackColor = theme.NumericUpDownBackColor;
                            ctl.ForeColor = theme.NumericUpDownForeColor;
                            break;

                        case "um":
                            ctl.BackColor = theme.UserControlBorderColor;
                            break;

                        case "up":
                            ctl.BackColor = theme.UserControlBackgroundColor;
                            break;

                        case "rtb":
                            ctl.BackColor = theme.TextFieldBackColor;
                            ctl.ForeColor = theme.TextFieldForeColor;
                            break;
                        case "txt":
                            ctl.BackColor = theme.TextBoxBackColor;
                            ctl.ForeColor = theme.TextBoxForeColor;
                            break;
                        case "tb":
                            ctl.BackColor = theme.TabButtonBackColor;
                            ctl.ForeColor = theme.TabButtonForeColor;
                            break;
                        case "cbx":
                            ctl.BackColor = theme.CheckBoxBackColor;
                            ctl.ForeColor = theme.CheckBoxForeColor;
                            break;
                        case "lnk":
                            // Only a LinkLabel gets link colors; any other control tagged "lnk" is
                            // left as it is.
                            if (ctl is LinkLabel ln)
                            {
                                ln.ActiveLinkColor = theme.LinkLabelActiveLinkColor;
                                ln.BackColor = theme.LinkLabelBackColor;
                                ln.ForeColor = theme.LinkLabelForeColor;
                                ln.LinkColor = theme.LinkLabelLinkColor;
                                ln.VisitedLinkColor = theme.LinkLabelVisitedLinkColor;
                            }
                            break;
                    }
                }

                // Descends after styling and regardless of the tag, so controls nested in an
                // untagged panel are still reached.
                if (ctl.HasChildren)
                    ApplyRecursive(ctl, theme);
            }
        }

        /// <summary>
        /// The hover and pressed colors go to FlatAppearance, which WinForms applies only with
        /// FlatStyle.Flat, so the flat style is set before any color.
        /// </summary>
        private static void StyleButton(
            Button btn,
            System.Drawing.Color back,
            System.Drawing.Color fore,
            System.Drawing.Color hover,
            System.Drawing.Color pressed,
            System.Drawing.Color border)
        {
            if (btn == null) return;

            btn.FlatStyle = FlatStyle.Flat;
            btn.BackColor = back;
            btn.ForeColor = fore;
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = border;
            btn.FlatAppearance.MouseOverBackColor = hover;
            btn.FlatAppearance.MouseDownBackColor = pressed;
        }
    }
}
