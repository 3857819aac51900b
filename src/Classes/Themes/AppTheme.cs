using System.Drawing;

namespace AlsaTec.Classes.Themes
{
    /// <summary>
    /// Static light-theme palette; unlike ThemeFactory it does not depend on the saved theme index.
    /// </summary>
    public static class AppTheme
    {
        // ---------------------------------------------------------
        //  LIGHT THEME
        // ---------------------------------------------------------

        // Main backgrounds
        public static Color MainBackground = Color.FromArgb(238, 240, 243);
        /// <summary>
        /// Public static fields, not readonly, so any code can reassign a colour for the whole app
        /// at runtime.
        /// </summary>
        public static Color PanelBackground = Color.White;                    // Pure White (brushes + surfaces)

        // Main text colors
        public static Color PrimaryText = Color.FromArgb(30, 30, 30);         // Charcoal
        public static Color SecondaryText = Color.FromArgb(85, 85, 85);       // Stone Gray

        // Borders — cool steel for contrast
        public static Color BorderColor = Color.FromArgb(190, 195, 200);      // Soft Steel (stronger borders)

        // Accent — unified theme accent: gold
        public static Color Accent = Color.FromArgb(184, 134, 11);            // Metallic Gold (primary brand accent)
        /// <summary>
        /// Each state is a step darker than the last: 184→160→135 in red, so hover and pressed read
        /// as deeper gold.
        /// </summary>
        public static Color AccentHover = Color.FromArgb(160, 115, 5);        // Gold Dark (hover state)
        public static Color AccentPressed = Color.FromArgb(135, 95, 0);       // Gold Darkened (pressed state)

        // Secondary / utility buttons
        public static Color SecondaryButton = Color.FromArgb(220, 224, 228);  // Lit steel — visible on white panel
    }
}
