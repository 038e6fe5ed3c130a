/*
 * Builds one shared set of Font objects from a single family name the first time the class is
 * used. The static constructor calls UpdateFonts, which gets the family from GetFontFamily and
 * creates each font through CreateFont. CreateFont falls back to the system caption font's family
 * if construction throws. Point-sized fonts grow with the screen DPI when drawn, while the three
 * Fixed fonts are set in pixels and keep their size. Every caller shares these instances, so none
 * should dispose or replace them.
 */
using System.Drawing;

namespace Zenvitor.VideoDownloadCapture
{
    internal static class Fonts
    {
        /// <summary>
        /// Holds the family the fonts were built from; while it is empty, UpdateFonts always builds
        /// the whole set.
        /// </summary>
        static string curFontFamily = "";

        /// <summary>
        /// Most names give the pixel height at 96 DPI rather than the point size: Font14 is 10.5
        /// pt, and 10.5 × 96 / 72 = 14 px; Font12 is 9 pt, which is 12 px.
        /// </summary>
        public static Font Font11 { get; private set; }
        public static Font Font11Underline { get; private set; }
        public static Font Font12 { get; private set; }
        public static Font Font12Bold { get; private set; }
        public static Font Font12Italic { get; private set; }
        public static Font Font12Underline { get; private set; }
        public static Font Font13 { get; private set; }
        public static Font Font13Bold { get; private set; }
        public static Font Font14 { get; private set; }
        public static Font Font14Italic { get; private set; }
        public static Font Font14Bold { get; private set; }
        public static Font Font15 { get; private set; }
        public static Font Font15Bold { get; private set; }
        public static Font Font16 { get; private set; }
        public static Font Font16Bold { get; private set; }
        public static Font Font17Bold { get; private set; }
        public static Font Font18 { get; private set; }
        public static Font Font18Bold { get; private set; }
        public static Font Font20Bold { get; private set; }
        public static Font Font22Bold { get; private set; }
        public static Font Font24 { get; private set; }
        public static Font Font24Bold { get; private set; }
        public static Font Font30 { get; private set; }
        public static Font Font32 { get; private set; }
        public static Font FixedFont11 { get; private set; }
        public static Font FixedFont12 { get; private set; }
        public static Font FixedFont13 { get; private set; }

        static Fonts()
        {
            UpdateFonts();
        }

        static void UpdateFonts()
        {
            string fontFamily = GetFontFamily();
            // Rebuilding is skipped only when a family was recorded and is unchanged, so the empty
            // starting value makes the first call create every font.
            if (!string.IsNullOrEmpty(curFontFamily) &&
                curFontFamily == fontFamily) { 
                return; 
            }

            Font11 = CreateFont(fontFamily, 8.0f, FontStyle.Regular, GraphicsUnit.Point);
            Font11Underline = CreateFont(fontFamily, 8.0f, FontStyle.Underline, GraphicsUnit.Point);
            Font12 = CreateFont(fontFamily, 9.0f, FontStyle.Regular, GraphicsUnit.Point);
            Font12Bold = CreateFont(fontFamily, 9.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font12Italic = CreateFont(fontFamily, 9.0f, FontStyle.Italic, GraphicsUnit.Point);
            Font12Underline = CreateFont(fontFamily, 9.0f, FontStyle.Underline, GraphicsUnit.Point);
            Font13 = CreateFont(fontFamily, 10.0f, FontStyle.Regular, GraphicsUnit.Point);
            Font13Bold = CreateFont(fontFamily, 10.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font14 = CreateFont(fontFamily, 10.5f, FontStyle.Regular, GraphicsUnit.Point);
            Font14Italic = CreateFont(fontFamily, 10.5f, FontStyle.Italic, GraphicsUnit.Point);
            Font14Bold = CreateFont(fontFamily, 10.5f, FontStyle.Bold, GraphicsUnit.Point);
            Font15 = CreateFont(fontFamily, 11.25f, FontStyle.Regular, GraphicsUnit.Point);
            Font15Bold = CreateFont(fontFamily, 11.25f, FontStyle.Bold, GraphicsUnit.Point);
            Font16 = CreateFont(fontFamily, 12.0f, FontStyle.Regular, GraphicsUnit.Point);
            Font16Bold = CreateFont(fontFamily, 12.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font17Bold = CreateFont(fontFamily, 12.75f, FontStyle.Bold, GraphicsUnit.Point);
            Font18 = CreateFont(fontFamily, 13.5f, FontStyle.Regular, GraphicsUnit.Point);
            Font18Bold = CreateFont(fontFamily, 13.5f, FontStyle.Bold, GraphicsUnit.Point);
            Font20Bold = CreateFont(fontFamily, 15.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font22Bold = CreateFont(fontFamily, 16.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font24 = CreateFont(fontFamily, 18.0f, FontStyle.Regular, GraphicsUnit.Point);
            Font24Bold = CreateFont(fontFamily, 18.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font30 = CreateFont(fontFamily, 22.5f, FontStyle.Regular, GraphicsUnit.Point);
            Font32 = CreateFont(fontFamily, 24.0f, FontStyle.Regular, GraphicsUnit.Point);
            // Pixel units keep these heights fixed on any screen: FixedFont12 is always 12 px,
            // while Font12, at 9 pt, draws 18 px at 144 DPI.
            FixedFont11 = CreateFont(fontFamily, 11.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            FixedFont12 = CreateFont(fontFamily, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            FixedFont13 = CreateFont(fontFamily, 13.0f, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Returns one hard-coded family name; CreateFont handles systems where building a font
        /// from it throws.
        /// </summary>
        static string GetFontFamily()
        {
            return "Meiryo";
        }

        /// <summary>
        /// The fallback changes only the family and keeps the requested size, style and unit, so
        /// layouts built on these sizes still hold.
        /// </summary>
        static Font CreateFont(string familyName, float size, FontStyle style, GraphicsUnit unit)
        {
            try
            {
                return new Font(familyName, size, style, unit);
            }
            catch
            {
                return new Font(SystemFonts.CaptionFont.FontFamily, size, style, unit);
            }
        }
    }
}
