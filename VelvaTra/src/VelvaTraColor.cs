/*
 * Exposes fixed colors as static read-only properties, each getter building an immutable Color on
 * every read, so no caller can alter the shared values.
 */
using System.Drawing;

namespace VelvaTra
{
    /// <summary>
    /// Provides predefined colors and color utility methods for the VelvaTra application.
    /// </summary>
    internal static class VelvaTraColor
    {
        /// <summary>
        /// Built from the same ARGB values as LightGreen, so the two compare equal.
        /// </summary>
        public static Color RequieredColor
        {
            get { return Color.FromArgb(192, 255, 192); }
        }
        public static Color DatabaseColor
        {
            get { return Color.FromArgb(192, 192, 255); }
        }
        public static Color BaseColor
        {
            get { return Color.White; }
        }
        public static Color LightRed
        {
            get { return Color.FromArgb(255, 192, 192); }
        }
        public static Color LightGreen
        {
            get { return Color.FromArgb(192, 255, 192); }
        }
        public static Color LightOrange
        {
            get { return Color.FromArgb(255, 192, 128); }
        }
        /// <summary>
        /// Unlike the ARGB-built colors above, this returns a named known color, so its
        /// IsKnownColor is true.
        /// </summary>
        public static Color Important
        {
            get { return Color.Khaki; }
        }
    }
}
