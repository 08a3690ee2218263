// Works around a fault of Mono's libgdiplus 6.1 with pango 1.50 (Debian), not of LTodo: a private
// font collection's pango font map lists its fonts before AddFontFile adds any, so every font made
// from PrivateFonts.Families[0] throws FontFamilyNotFound when its height is asked. Telling pango
// that the collection's fontconfig changed makes it list the added font. Windows needs nothing.
using System;
using System.Drawing.Text;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LTodo
{
    internal static class LibGdiplusFontFix
    {
        [DllImport("libpangoft2-1.0.so.0")]
        private static extern void pango_fc_font_map_config_changed(IntPtr fontMap);

        /// <summary>
        /// Refreshes the pango font map of the collection, the third pointer of libgdiplus'
        /// GpFontCollection (font set, fontconfig, pango font map).
        /// </summary>
        internal static void Apply(PrivateFontCollection fonts)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;

            FieldInfo field = typeof(FontCollection).GetField("_nativeFontCollection", BindingFlags.NonPublic | BindingFlags.Instance);
            IntPtr collection = (IntPtr)field.GetValue(fonts);
            pango_fc_font_map_config_changed(Marshal.ReadIntPtr(collection, 2 * IntPtr.Size));
        }
    }
}
