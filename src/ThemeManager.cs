/*
 * Reads a theme name and optional custom colour values from a fixed settings.json path. It turns
 * them into a map from WPF resource key to an #AARRGGBB colour string, then writes a frozen
 * SolidColorBrush for each entry into the running application's resource dictionary.
 * ApplyThemeIfSet is the public entry point: it parses the file and passes the values to
 * ApplyTheme, which asks GetThemeColors for the map. Named themes return fixed tables, while
 * "custom" derives every background shade from one HSV colour through HsvToColor and LightenColor
 * and picks black or white text by luminance. Errors while reading settings, or while converting a
 * single colour, are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Media;

namespace World_Client_Installer
{
    /// <summary>
    /// Holds no fields, so nothing is cached: every call to ApplyThemeIfSet rereads the file and
    /// rewrites the brushes from scratch.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// Collects five settings, each with a fallback, and always finishes by calling ApplyTheme,
        /// so a missing or broken file still applies the default table.
        /// </summary>
        public static void ApplyThemeIfSet()
        {
            // Absolute path, not relative to the executable; if the file is not there, the
            // defaults below are used unchanged.
            string settingsPath = @"C:\Program Files (x86)\World\Release\settings.json";
            string theme = "default";
            string customAccentColor = "#FF007ACC";
            // Units follow how GetThemeColors uses them: hue in degrees (0 to 360), saturation as
            // a 0 to 1 fraction passed straight to HsvToColor, brightness on a 0 to 100 scale that
            // is divided by 100.
            double bgHue = 0, bgSat = 0.05, bgBright = 50;
            if (File.Exists(settingsPath))
            {
                // One try covers all reads, so the first failure stops parsing; properties read
                // before it keep their parsed values and later ones keep defaults. For example,
                // "CustomBgHue": "30" (a JSON string) makes GetDouble throw, so saturation and
                // brightness are never read.
                try
                {
                    string json = File.ReadAllText(settingsPath);
                    // JsonDocument rents pooled buffers, so the using declaration returns them
                    // when the try block ends.
                    using var doc = JsonDocument.Parse(json);
                    // TryGetProperty matches names case-sensitively. The value is lowercased and
                    // spaces become hyphens to match the switch labels, so "Ocean Blue" becomes
                    // "ocean-blue" and "Solarized Dark" becomes "solarized-dark". A JSON null
                    // falls back to "default"; a non-string value throws and ends parsing.
                    if (doc.RootElement.TryGetProperty("Theme", out var themeProp))
                        theme = (themeProp.GetString() ?? "default").ToLowerInvariant().Replace(" ", "-");
                    // The accent string is not checked here; an unparseable value only surfaces in
                    // ApplyTheme, where the three keys that use it are skipped.
                    if (doc.RootElement.TryGetProperty("CustomAccentColor", out var accentProp))
                        customAccentColor = accentProp.GetString() ?? "#FF007ACC";
                    // GetDouble requires a JSON number; any other value kind throws and is
                    // swallowed by the catch below.
                    if (doc.RootElement.TryGetProperty("CustomBgHue", out var hueProp))
                        bgHue = hueProp.GetDouble();
                    if (doc.RootElement.TryGetProperty("CustomBgSaturation", out var satProp))
                        bgSat = satProp.GetDouble();
                    if (doc.RootElement.TryGetProperty("CustomBgBrightness", out var brightProp))
                        bgBright = brightProp.GetDouble();
                }
                catch { }
            }
            // Reached on every path: file missing, parse error or success.
            ApplyTheme(theme, customAccentColor, bgHue, bgSat, bgBright);
        }

        /// <summary>
        /// Converts each colour string from GetThemeColors into a brush and stores it under its
        /// key. It must run after the WPF Application object exists, on that application's thread,
        /// because it writes to Application.Current.Resources.
        /// </summary>
        private static void ApplyTheme(string theme, string customAccentColor, double bgHue, double bgSat, double bgBright)
        {
            var resources = System.Windows.Application.Current.Resources;
            var colors = GetThemeColors(theme, customAccentColor, bgHue, bgSat, bgBright);
            // Assignment by key overwrites existing entries, but keys missing from the returned
            // map are left as they were. Switching from "mica" to "dark" therefore keeps mica's
            // ButtonBorderBrush, ButtonHoverBackgroundBrush and ButtonHoverBorderBrush in the
            // dictionary.
            foreach (var kvp in colors)
            {
                // Failures are caught per entry, so one bad string, such as an invalid custom
                // accent, skips only that key. The resource keeps its previous value, and the loop
                // continues with the rest.
                try
                {
                    // ColorConverter accepts the #AARRGGBB form used by every table here; the
                    // leading byte is alpha, so "#99..." values are partly transparent and
                    // "#00000000" is fully transparent.
                    var brush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(kvp.Value));
                    // Freezing makes the brush immutable, so WPF need not track changes to it and
                    // it can be shared across threads.
                    brush.Freeze();
                    resources[kvp.Key] = brush;
                }
                catch { }
            }
        }

        /// <summary>
        /// Standard HSV to RGB conversion: h in degrees, s and v as 0 to 1 fractions. For h=200,
        /// s=0.5, v=0.8, it gets hi=3, f≈0.333, p=0.4, q≈0.667 and t≈0.533; case 3 gives r=0.4,
        /// g≈0.667, b=0.8, which becomes bytes (102, 170, 204).
        /// </summary>
        private static System.Windows.Media.Color HsvToColor(double h, double s, double v)
        {
            // Splits the hue circle into six 60° sectors; the % 6 makes h=360 land in sector 0,
            // the same as h=0.
            int hi = (int)(h / 60.0) % 6;
            // Position within the sector, 0 at its start and approaching 1 at its end; it drives
            // the rising (t) and falling (q) channels.
            double f = h / 60.0 - (int)(h / 60.0);
            // p is the lowest channel value for the given saturation; at s=0, p, q and t all equal
            // v, which gives a grey.
            double p = v * (1.0 - s);
            double q = v * (1.0 - f * s);
            double t = v * (1.0 - (1.0 - f) * s);
            double r, g, b;
            // Each sector fixes which channel is at full value v, which is at minimum p, and which
            // is ramping through q or t.
            switch (hi)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                // Covers hi=5, the 300° to 360° sector.
                default: r = v; g = p; b = q; break;
            }
            // The byte casts truncate rather than round, so 0.5 becomes 127, not 128.
            return System.Windows.Media.Color.FromRgb((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
        }

        /// <summary>
        /// Moves each channel toward 255 by the fraction amount: 0 leaves the colour unchanged and
        /// 1 gives white. For R=100 and amount=0.1, 100 + 155*0.1 = 115.5, which truncates to 115.
        /// </summary>
        private static System.Windows.Media.Color LightenColor(System.Windows.Media.Color c, double amount)
        {
            // Math.Min caps the result at 255; for amounts up to 1 the sum cannot exceed 255
            // anyway.
            byte r = (byte)Math.Min(255, c.R + (255 - c.R) * amount);
            byte g = (byte)Math.Min(255, c.G + (255 - c.G) * amount);
            byte b = (byte)Math.Min(255, c.B + (255 - c.B) * amount);
            return System.Windows.Media.Color.FromRgb(r, g, b);
        }

        /// <summary>
        /// Returns a fresh map from resource key to colour string. "custom" is computed from the
        /// HSV inputs; every other name goes through the switch, and names it does not recognise
        /// get the default table.
        /// </summary>
        private static Dictionary<string, string> GetThemeColors(string theme, string customAccentColor, double bgHue, double bgSat, double bgBright)
        {
            // Always writes alpha FF with two uppercase hex digits per channel, so every computed
            // custom brush is opaque; only customAccentColor can carry its own alpha.
            string ColorToHex(System.Windows.Media.Color c) => $"#FF{c.R:X2}{c.G:X2}{c.B:X2}";

            // Checked before the switch, so "custom" never reaches it.
            if (theme == "custom")
            {
                // Brightness 0 to 100 becomes HSV value 0 to 1; the defaults (hue 0, saturation
                // 0.05, brightness 50) give v=0.5.
                double v = bgBright / 100.0;
                // With the defaults, hi=0, f=0, p=0.475, q=0.5 and t=0.475, so case 0 gives (0.5,
                // 0.475, 0.475), which truncates to bytes (127, 121, 121).
                var baseColor = HsvToColor(bgHue, bgSat, v);
                // Each derived shade is the base colour lightened by a fixed fraction, ordered
                // panel 0.04 < tab inactive and button 0.06 < toggle 0.08 < header and slider 0.10
                // < hover and tab border 0.12 < border 0.16. With the default base, the panel
                // becomes (132, 126, 126), written as "#FF847E7E".
                var panelColor = LightenColor(baseColor, 0.04);
                var borderColor = LightenColor(baseColor, 0.16);
                var headerColor = LightenColor(baseColor, 0.10);
                var tabInactiveColor = LightenColor(baseColor, 0.06);
                var tabInactiveBorder = LightenColor(baseColor, 0.12);
                var buttonBgColor = LightenColor(baseColor, 0.06);
                var buttonHoverColor = LightenColor(baseColor, 0.12);
                var sliderTrackColor = LightenColor(baseColor, 0.10);
                var toggleTrackColor = LightenColor(baseColor, 0.08);
                // Weighted sum of the channels using the Rec. 601 luma weights, on the 0 to 255
                // scale. For the default base (127, 121, 121): 37.973 + 71.027 + 13.794 ≈ 122.8.
                double lum = (0.299 * baseColor.R + 0.587 * baseColor.G + 0.114 * baseColor.B);
                // The midpoint 128 decides text contrast; the default base's 122.8 is below it, so
                // it is treated as dark and gets white text.
                bool isLight = lum >= 128;
                // Text, button text and toggle thumb all follow this one flag, so they flip
                // together between "#FF000000" and "#FFFFFFFF".
                var textColor = isLight ? "#FF000000" : "#FFFFFFFF";
                var secondaryColor = isLight ? "#FF646464" : "#FFB4B4B4";

                // Sets the same 18 keys as most named tables, including ButtonHoverBrush but not
                // ButtonBorderBrush. The accent string is used unchanged for both accent keys and
                // the slider thumb.
                return new Dictionary<string, string>
                {
                    ["VsWindowBackgroundBrush"] = ColorToHex(baseColor),
                    ["VsPanelBackgroundBrush"] = ColorToHex(panelColor),
                    ["VsPanelHeaderBrush"] = ColorToHex(headerColor),
                    ["VsBorderBrush"] = ColorToHex(borderColor),
                    ["VsTextBrush"] = textColor,
                    ["VsTextSecondaryBrush"] = secondaryColor,
                    ["VsAccentBrush"] = customAccentColor,
                    ["VsAccentBackgroundBrush"] = customAccentColor,
                    ["VsTabInactiveBrush"] = ColorToHex(tabInactiveColor),
                    ["VsTabInactiveBorderBrush"] = ColorToHex(tabInactiveBorder),
                    ["VsTabActiveBrush"] = ColorToHex(baseColor),
                    ["ButtonBackgroundBrush"] = ColorToHex(buttonBgColor),
                    ["ButtonHoverBrush"] = ColorToHex(buttonHoverColor),
                    ["ButtonTextBrush"] = textColor,
                    ["SliderTrackBrush"] = ColorToHex(sliderTrackColor),
                    ["SliderThumbBrush"] = customAccentColor,
                    ["ToggleTrackBrush"] = ColorToHex(toggleTrackColor),
                    ["ToggleThumbBrush"] = (isLight ? "#FF000000" : "#FFFFFFFF")
                };
            }

            // Matches the normalised name from ApplyThemeIfSet exactly; any other string,
            // including the fallback "default", falls to the default case.
            switch (theme)
            {
                // The only table whose background colours have alpha below FF, and its inactive
                // tab is fully transparent. It sets ButtonBorderBrush, ButtonHoverBackgroundBrush
                // and ButtonHoverBorderBrush instead of ButtonHoverBrush, 20 keys in all, so
                // ButtonHoverBrush keeps whatever an earlier theme stored.
                case "mica":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#F20B1020",
                        ["VsPanelBackgroundBrush"] = "#99161B22",
                        ["VsPanelHeaderBrush"] = "#9921262D",
                        ["VsBorderBrush"] = "#FF30363D",
                        ["VsTextBrush"] = "#FFC9D1D9",
                        ["VsTextSecondaryBrush"] = "#FF8B949E",
                        ["VsAccentBrush"] = "#FF58A6FF",
                        ["VsAccentBackgroundBrush"] = "#FF1F6FEB",
                        ["VsTabInactiveBrush"] = "#00000000",
                        ["VsTabInactiveBorderBrush"] = "#FF30363D",
                        ["VsTabActiveBrush"] = "#99161B22",
                        ["ButtonBackgroundBrush"] = "#9921262D",
                        ["ButtonBorderBrush"] = "#FF30363D",
                        ["ButtonHoverBackgroundBrush"] = "#9930363D",
                        ["ButtonHoverBorderBrush"] = "#FF8B949E",
                        ["ButtonTextBrush"] = "#FFC9D1D9",
                        ["SliderTrackBrush"] = "#FF30363D",
                        ["SliderThumbBrush"] = "#FF58A6FF",
                        ["ToggleTrackBrush"] = "#9921262D",
                        ["ToggleThumbBrush"] = "#FFC9D1D9"
                    };
                // The only fixed table whose VsTextBrush equals the custom branch's
                // light-background text value "#FF000000". Here the active tab equals the window
                // background.
                case "light":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FFFFFFFF",
                        ["VsPanelBackgroundBrush"] = "#FFF0F0F0",
                        ["VsPanelHeaderBrush"] = "#FFE0E0E0",
                        ["VsBorderBrush"] = "#FFCCCCCC",
                        ["VsTextBrush"] = "#FF000000",
                        ["VsTextSecondaryBrush"] = "#FF666666",
                        ["VsAccentBrush"] = "#FF007ACC",
                        ["VsAccentBackgroundBrush"] = "#FFE3F2FD",
                        ["VsTabInactiveBrush"] = "#FFE8E8E8",
                        ["VsTabInactiveBorderBrush"] = "#FFCCCCCC",
                        ["VsTabActiveBrush"] = "#FFFFFFFF",
                        ["ButtonBackgroundBrush"] = "#FFE0E0E0",
                        ["ButtonHoverBrush"] = "#FFD0D0D0",
                        ["ButtonTextBrush"] = "#FF000000",
                        ["SliderTrackBrush"] = "#FFCCCCCC",
                        ["SliderThumbBrush"] = "#FF007ACC",
                        ["ToggleTrackBrush"] = "#FFCCCCCC",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Same 18 keys as the custom branch. The active tab equals the window background
                // and the inactive tab equals the panel background, a pairing most tables below
                // repeat.
                case "ocean-blue":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF0D1B2A",
                        ["VsPanelBackgroundBrush"] = "#FF1B263B",
                        ["VsPanelHeaderBrush"] = "#FF415A77",
                        ["VsBorderBrush"] = "#FF778DA9",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FF00B4D8",
                        ["VsAccentBackgroundBrush"] = "#FF0077B6",
                        ["VsTabInactiveBrush"] = "#FF1B263B",
                        ["VsTabInactiveBorderBrush"] = "#FF415A77",
                        ["VsTabActiveBrush"] = "#FF0D1B2A",
                        ["ButtonBackgroundBrush"] = "#FF415A77",
                        ["ButtonHoverBrush"] = "#FF778DA9",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF415A77",
                        ["SliderThumbBrush"] = "#FF00B4D8",
                        ["ToggleTrackBrush"] = "#FF415A77",
                        ["ToggleThumbBrush"] = "#FFE0E1DD"
                    };
                // The accent and the slider thumb share one value, and the toggle thumb equals the
                // text colour.
                case "forest":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF1B2F1B",
                        ["VsPanelBackgroundBrush"] = "#FF2D4A2D",
                        ["VsPanelHeaderBrush"] = "#FF3E5E3E",
                        ["VsBorderBrush"] = "#FF4F7F4F",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FF32CD32",
                        ["VsAccentBackgroundBrush"] = "#FF228B22",
                        ["VsTabInactiveBrush"] = "#FF2D4A2D",
                        ["VsTabInactiveBorderBrush"] = "#FF3E5E3E",
                        ["VsTabActiveBrush"] = "#FF1B2F1B",
                        ["ButtonBackgroundBrush"] = "#FF3E5E3E",
                        ["ButtonHoverBrush"] = "#FF4F7F4F",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF2D4A2D",
                        ["SliderThumbBrush"] = "#FF32CD32",
                        ["ToggleTrackBrush"] = "#FF2D4A2D",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // One value is reused for the border, accent, button hover and slider thumb, so
                // changing it in one place here does not change the others.
                case "purple":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF2E1A47",
                        ["VsPanelBackgroundBrush"] = "#FF4A2C6A",
                        ["VsPanelHeaderBrush"] = "#FF663D8D",
                        ["VsBorderBrush"] = "#FF8A4FFF",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FF8A4FFF",
                        ["VsAccentBackgroundBrush"] = "#FF6A0DAD",
                        ["VsTabInactiveBrush"] = "#FF4A2C6A",
                        ["VsTabInactiveBorderBrush"] = "#FF663D8D",
                        ["VsTabActiveBrush"] = "#FF2E1A47",
                        ["ButtonBackgroundBrush"] = "#FF663D8D",
                        ["ButtonHoverBrush"] = "#FF8A4FFF",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF4A2C6A",
                        ["SliderThumbBrush"] = "#FF8A4FFF",
                        ["ToggleTrackBrush"] = "#FF4A2C6A",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Same layout as "purple": border, accent, button hover and slider thumb share one
                // value.
                case "mint":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF1A3A3A",
                        ["VsPanelBackgroundBrush"] = "#FF2D5555",
                        ["VsPanelHeaderBrush"] = "#FF407070",
                        ["VsBorderBrush"] = "#FF00CED1",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FF00CED1",
                        ["VsAccentBackgroundBrush"] = "#FF008B8B",
                        ["VsTabInactiveBrush"] = "#FF2D5555",
                        ["VsTabInactiveBorderBrush"] = "#FF407070",
                        ["VsTabActiveBrush"] = "#FF1A3A3A",
                        ["ButtonBackgroundBrush"] = "#FF407070",
                        ["ButtonHoverBrush"] = "#FF00CED1",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF2D5555",
                        ["SliderThumbBrush"] = "#FF00CED1",
                        ["ToggleTrackBrush"] = "#FF2D5555",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Again border, accent, button hover and slider thumb share a single value.
                case "rose":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF3A1A2A",
                        ["VsPanelBackgroundBrush"] = "#FF5A2A4A",
                        ["VsPanelHeaderBrush"] = "#FF7A3A6A",
                        ["VsBorderBrush"] = "#FFFF69B4",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FFFF69B4",
                        ["VsAccentBackgroundBrush"] = "#FFDB7093",
                        ["VsTabInactiveBrush"] = "#FF5A2A4A",
                        ["VsTabInactiveBorderBrush"] = "#FF7A3A6A",
                        ["VsTabActiveBrush"] = "#FF3A1A2A",
                        ["ButtonBackgroundBrush"] = "#FF7A3A6A",
                        ["ButtonHoverBrush"] = "#FFFF69B4",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF5A2A4A",
                        ["SliderThumbBrush"] = "#FFFF69B4",
                        ["ToggleTrackBrush"] = "#FF5A2A4A",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Border and slider thumb share one value, and accent and button hover share
                // another; the secondary text is not the common "#FFCCCCCC".
                case "sunset":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF2D0F16",
                        ["VsPanelBackgroundBrush"] = "#FF4A1A2C",
                        ["VsPanelHeaderBrush"] = "#FF6D2540",
                        ["VsBorderBrush"] = "#FFFF4500",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFFFCCBC",
                        ["VsAccentBrush"] = "#FFFF7F50",
                        ["VsAccentBackgroundBrush"] = "#FF8B0000",
                        ["VsTabInactiveBrush"] = "#FF4A1A2C",
                        ["VsTabInactiveBorderBrush"] = "#FF6D2540",
                        ["VsTabActiveBrush"] = "#FF2D0F16",
                        ["ButtonBackgroundBrush"] = "#FF6D2540",
                        ["ButtonHoverBrush"] = "#FFFF7F50",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF4A1A2C",
                        ["SliderThumbBrush"] = "#FFFF4500",
                        ["ToggleTrackBrush"] = "#FF4A1A2C",
                        ["ToggleThumbBrush"] = "#FFFFE4B5"
                    };
                // Its window background value is the same as the "midnight" table's. Border,
                // button hover and toggle thumb share one value, and accent and slider thumb share
                // another.
                case "cyberpunk":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF050510",
                        ["VsPanelBackgroundBrush"] = "#FF0B0B19",
                        ["VsPanelHeaderBrush"] = "#FF1A1A2E",
                        ["VsBorderBrush"] = "#FF00F0FF",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFD1D1D1",
                        ["VsAccentBrush"] = "#FFFF0099",
                        ["VsAccentBackgroundBrush"] = "#FF2D0036",
                        ["VsTabInactiveBrush"] = "#FF0B0B19",
                        ["VsTabInactiveBorderBrush"] = "#FF1A1A2E",
                        ["VsTabActiveBrush"] = "#FF050510",
                        ["ButtonBackgroundBrush"] = "#FF1A1A2E",
                        ["ButtonHoverBrush"] = "#FF00F0FF",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF0B0B19",
                        ["SliderThumbBrush"] = "#FFFF0099",
                        ["ToggleTrackBrush"] = "#FF0B0B19",
                        ["ToggleThumbBrush"] = "#FF00F0FF"
                    };
                // Button text differs from VsTextBrush here, while the toggle thumb reuses the
                // VsTextBrush value.
                case "coffee":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF261815",
                        ["VsPanelBackgroundBrush"] = "#FF3E2723",
                        ["VsPanelHeaderBrush"] = "#FF4E342E",
                        ["VsBorderBrush"] = "#FF8D6E63",
                        ["VsTextBrush"] = "#FFFFE0B2",
                        ["VsTextSecondaryBrush"] = "#FFA1887F",
                        ["VsAccentBrush"] = "#FFD7CCC8",
                        ["VsAccentBackgroundBrush"] = "#FF5D4037",
                        ["VsTabInactiveBrush"] = "#FF3E2723",
                        ["VsTabInactiveBorderBrush"] = "#FF4E342E",
                        ["VsTabActiveBrush"] = "#FF261815",
                        ["ButtonBackgroundBrush"] = "#FF4E342E",
                        ["ButtonHoverBrush"] = "#FF8D6E63",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF3E2723",
                        ["SliderThumbBrush"] = "#FFD7CCC8",
                        ["ToggleTrackBrush"] = "#FF3E2723",
                        ["ToggleThumbBrush"] = "#FFFFE0B2"
                    };
                // Secondary text reuses the border value. Panel header, accent background,
                // inactive tab border, button background and toggle track all share one value.
                case "dracula":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF21222C",
                        ["VsPanelBackgroundBrush"] = "#FF282A36",
                        ["VsPanelHeaderBrush"] = "#FF44475A",
                        ["VsBorderBrush"] = "#FF6272A4",
                        ["VsTextBrush"] = "#FFF8F8F2",
                        ["VsTextSecondaryBrush"] = "#FF6272A4",
                        ["VsAccentBrush"] = "#FFBD93F9",
                        ["VsAccentBackgroundBrush"] = "#FF44475A",
                        ["VsTabInactiveBrush"] = "#FF282A36",
                        ["VsTabInactiveBorderBrush"] = "#FF44475A",
                        ["VsTabActiveBrush"] = "#FF21222C",
                        ["ButtonBackgroundBrush"] = "#FF44475A",
                        ["ButtonHoverBrush"] = "#FFBD93F9",
                        ["ButtonTextBrush"] = "#FFF8F8F2",
                        ["SliderTrackBrush"] = "#FF282A36",
                        ["SliderThumbBrush"] = "#FFFF79C6",
                        ["ToggleTrackBrush"] = "#FF44475A",
                        ["ToggleThumbBrush"] = "#FF50FA7B"
                    };
                // Secondary text differs from the common "#FFCCCCCC", and the button text does not
                // match VsTextBrush.
                case "midnight":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF050510",
                        ["VsPanelBackgroundBrush"] = "#FF0F0F1A",
                        ["VsPanelHeaderBrush"] = "#FF1A1A2E",
                        ["VsBorderBrush"] = "#FF6A5ACD",
                        ["VsTextBrush"] = "#FFE6E6FA",
                        ["VsTextSecondaryBrush"] = "#FF7B68EE",
                        ["VsAccentBrush"] = "#FF8A2BE2",
                        ["VsAccentBackgroundBrush"] = "#FF483D8B",
                        ["VsTabInactiveBrush"] = "#FF0F0F1A",
                        ["VsTabInactiveBorderBrush"] = "#FF1A1A2E",
                        ["VsTabActiveBrush"] = "#FF050510",
                        ["ButtonBackgroundBrush"] = "#FF1A1A2E",
                        ["ButtonHoverBrush"] = "#FF6A5ACD",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF0F0F1A",
                        ["SliderThumbBrush"] = "#FF8A2BE2",
                        ["ToggleTrackBrush"] = "#FF1A1A2E",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Panel background, accent background, inactive tab, slider track and toggle track
                // share one value, which also serves as the toggle thumb in "solarized-light".
                case "solarized-dark":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF002B36",
                        ["VsPanelBackgroundBrush"] = "#FF073642",
                        ["VsPanelHeaderBrush"] = "#FF586E75",
                        ["VsBorderBrush"] = "#FF2AA198",
                        ["VsTextBrush"] = "#FF839496",
                        ["VsTextSecondaryBrush"] = "#FF586E75",
                        ["VsAccentBrush"] = "#FF268BD2",
                        ["VsAccentBackgroundBrush"] = "#FF073642",
                        ["VsTabInactiveBrush"] = "#FF073642",
                        ["VsTabInactiveBorderBrush"] = "#FF586E75",
                        ["VsTabActiveBrush"] = "#FF002B36",
                        ["ButtonBackgroundBrush"] = "#FF586E75",
                        ["ButtonHoverBrush"] = "#FF2AA198",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF073642",
                        ["SliderThumbBrush"] = "#FF859900",
                        ["ToggleTrackBrush"] = "#FF073642",
                        ["ToggleThumbBrush"] = "#FF93A1A1"
                    };
                // Mirrors "solarized-dark" key for key but with its own values; the accent and
                // slider thumb values are the same in both tables.
                case "solarized-light":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FFFDF6E3",
                        ["VsPanelBackgroundBrush"] = "#FFEEE8D5",
                        ["VsPanelHeaderBrush"] = "#FF93A1A1",
                        ["VsBorderBrush"] = "#FF586E75",
                        ["VsTextBrush"] = "#FF657B83",
                        ["VsTextSecondaryBrush"] = "#FF93A1A1",
                        ["VsAccentBrush"] = "#FF268BD2",
                        ["VsAccentBackgroundBrush"] = "#FFEEE8D5",
                        ["VsTabInactiveBrush"] = "#FFEEE8D5",
                        ["VsTabInactiveBorderBrush"] = "#FF93A1A1",
                        ["VsTabActiveBrush"] = "#FFFDF6E3",
                        ["ButtonBackgroundBrush"] = "#FF93A1A1",
                        ["ButtonHoverBrush"] = "#FF839496",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FFEEE8D5",
                        ["SliderThumbBrush"] = "#FF859900",
                        ["ToggleTrackBrush"] = "#FFEEE8D5",
                        ["ToggleThumbBrush"] = "#FF073642"
                    };
                // Eight keys, covering every background, track and accent-background entry, share
                // "#FF000000", so distinctions rely on the border, text and thumb values.
                case "high-contrast":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF000000",
                        ["VsPanelBackgroundBrush"] = "#FF000000",
                        ["VsPanelHeaderBrush"] = "#FF1A1A1A",
                        ["VsBorderBrush"] = "#FFFFFFFF",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FF00FFFF",
                        ["VsAccentBrush"] = "#FFFF0000",
                        ["VsAccentBackgroundBrush"] = "#FF000000",
                        ["VsTabInactiveBrush"] = "#FF000000",
                        ["VsTabInactiveBorderBrush"] = "#FFFFFFFF",
                        ["VsTabActiveBrush"] = "#FF000000",
                        ["ButtonBackgroundBrush"] = "#FF000000",
                        ["ButtonHoverBrush"] = "#FF1A1A1A",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF000000",
                        ["SliderThumbBrush"] = "#FF00FF00",
                        ["ToggleTrackBrush"] = "#FF000000",
                        ["ToggleThumbBrush"] = "#FFFFFF00"
                    };
                // Border and button hover share one value, and accent and slider thumb share
                // another.
                case "cherry-blossom":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF2E151B",
                        ["VsPanelBackgroundBrush"] = "#FF3D1C24",
                        ["VsPanelHeaderBrush"] = "#FF5C2B36",
                        ["VsBorderBrush"] = "#FFFFB7C5",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFFFC0CB",
                        ["VsAccentBrush"] = "#FFFF69B4",
                        ["VsAccentBackgroundBrush"] = "#FF800040",
                        ["VsTabInactiveBrush"] = "#FF3D1C24",
                        ["VsTabInactiveBorderBrush"] = "#FF5C2B36",
                        ["VsTabActiveBrush"] = "#FF2E151B",
                        ["ButtonBackgroundBrush"] = "#FF5C2B36",
                        ["ButtonHoverBrush"] = "#FFFFB7C5",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF3D1C24",
                        ["SliderThumbBrush"] = "#FFFF69B4",
                        ["ToggleTrackBrush"] = "#FF3D1C24",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Accent and slider thumb share one value; the toggle thumb reuses the VsTextBrush
                // value.
                case "slate":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF1F2C39",
                        ["VsPanelBackgroundBrush"] = "#FF2C3E50",
                        ["VsPanelHeaderBrush"] = "#FF34495E",
                        ["VsBorderBrush"] = "#FF95A5A6",
                        ["VsTextBrush"] = "#FFECF0F1",
                        ["VsTextSecondaryBrush"] = "#FFBDC3C7",
                        ["VsAccentBrush"] = "#FFE74C3C",
                        ["VsAccentBackgroundBrush"] = "#FFC0392B",
                        ["VsTabInactiveBrush"] = "#FF2C3E50",
                        ["VsTabInactiveBorderBrush"] = "#FF34495E",
                        ["VsTabActiveBrush"] = "#FF1F2C39",
                        ["ButtonBackgroundBrush"] = "#FF34495E",
                        ["ButtonHoverBrush"] = "#FF95A5A6",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF2C3E50",
                        ["SliderThumbBrush"] = "#FFE74C3C",
                        ["ToggleTrackBrush"] = "#FF2C3E50",
                        ["ToggleThumbBrush"] = "#FFECF0F1"
                    };
                // Border and button hover share one value, and accent and slider thumb share
                // another.
                case "amber":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF261C00",
                        ["VsPanelBackgroundBrush"] = "#FF3E2C00",
                        ["VsPanelHeaderBrush"] = "#FF5C4200",
                        ["VsBorderBrush"] = "#FFFFBF00",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFFFD700",
                        ["VsAccentBrush"] = "#FFFFA500",
                        ["VsAccentBackgroundBrush"] = "#FF8B4500",
                        ["VsTabInactiveBrush"] = "#FF3E2C00",
                        ["VsTabInactiveBorderBrush"] = "#FF5C4200",
                        ["VsTabActiveBrush"] = "#FF261C00",
                        ["ButtonBackgroundBrush"] = "#FF5C4200",
                        ["ButtonHoverBrush"] = "#FFFFBF00",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF3E2C00",
                        ["SliderThumbBrush"] = "#FFFFA500",
                        ["ToggleTrackBrush"] = "#FF3E2C00",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Border and button hover share one value, and accent and slider thumb share
                // another; panel, inactive tab, slider track and toggle track share a third.
                case "deep-space":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF0A0A0A",
                        ["VsPanelBackgroundBrush"] = "#FF121212",
                        ["VsPanelHeaderBrush"] = "#FF1F1F1F",
                        ["VsBorderBrush"] = "#FFBB86FC",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFB0BEC5",
                        ["VsAccentBrush"] = "#FF03DAC6",
                        ["VsAccentBackgroundBrush"] = "#FF018786",
                        ["VsTabInactiveBrush"] = "#FF121212",
                        ["VsTabInactiveBorderBrush"] = "#FF1F1F1F",
                        ["VsTabActiveBrush"] = "#FF0A0A0A",
                        ["ButtonBackgroundBrush"] = "#FF1F1F1F",
                        ["ButtonHoverBrush"] = "#FFBB86FC",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF121212",
                        ["SliderThumbBrush"] = "#FF03DAC6",
                        ["ToggleTrackBrush"] = "#FF121212",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Selected only by the literal name "dark"; the fallback "default" from
                // ApplyThemeIfSet skips this case. Accent and accent background have the same
                // value here.
                case "dark":
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF1E1E1E",
                        ["VsPanelBackgroundBrush"] = "#FF252526",
                        ["VsPanelHeaderBrush"] = "#FF3C3C3C",
                        ["VsBorderBrush"] = "#FF3F3F46",
                        ["VsTextBrush"] = "#FFFFFFFF",
                        ["VsTextSecondaryBrush"] = "#FFCCCCCC",
                        ["VsAccentBrush"] = "#FF007ACC",
                        ["VsAccentBackgroundBrush"] = "#FF007ACC",
                        ["VsTabInactiveBrush"] = "#FF2D2D30",
                        ["VsTabInactiveBorderBrush"] = "#FF3F3F46",
                        ["VsTabActiveBrush"] = "#FF1E1E1E",
                        ["ButtonBackgroundBrush"] = "#FF2D2D2D",
                        ["ButtonHoverBrush"] = "#FF3A3A3A",
                        ["ButtonTextBrush"] = "#FFFFFFFF",
                        ["SliderTrackBrush"] = "#FF404040",
                        ["SliderThumbBrush"] = "#FF007ACC",
                        ["ToggleTrackBrush"] = "#FF3A3A3A",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
                // Reached for "default", an unrecognised name, or a name whose spelling differs
                // from every label after normalisation. It sets 19 keys: the usual 18 plus
                // ButtonBorderBrush, but not mica's two hover keys.
                default:
                    return new Dictionary<string, string>
                    {
                        ["VsWindowBackgroundBrush"] = "#FF030712",
                        ["VsPanelBackgroundBrush"] = "#FF0A1226",
                        ["VsPanelHeaderBrush"] = "#FF111B36",
                        ["VsBorderBrush"] = "#FF1A2440",
                        ["VsTextBrush"] = "#FFE6EBF5",
                        ["VsTextSecondaryBrush"] = "#FF94A0B8",
                        ["VsAccentBrush"] = "#FF3B82F6",
                        ["VsAccentBackgroundBrush"] = "#FF3B82F6",
                        ["VsTabInactiveBrush"] = "#FF0A1226",
                        ["VsTabInactiveBorderBrush"] = "#FF1A2440",
                        ["VsTabActiveBrush"] = "#FF030712",
                        ["ButtonBackgroundBrush"] = "#FF111B36",
                        ["ButtonBorderBrush"] = "#FF22305A",
                        ["ButtonHoverBrush"] = "#FF18244A",
                        ["ButtonTextBrush"] = "#FFE6EBF5",
                        ["SliderTrackBrush"] = "#FF111B36",
                        ["SliderThumbBrush"] = "#FF3B82F6",
                        ["ToggleTrackBrush"] = "#FF111B36",
                        ["ToggleThumbBrush"] = "#FFFFFFFF"
                    };
            }
        }
    }
}
