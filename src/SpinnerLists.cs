/*
 * Fixed string tables held as static arrays: choices for spinners, plus the status file names that
 * SharedMethods.clearDCDfiles deletes.
 */
using System;

namespace JalriZo
{
    public static class SpinnerLists
    {
        /// <summary>
        /// The order matters, because Settings maps spinner positions 0, 1 and 2 of this list to
        /// service addresses.
        /// </summary>
        public static String[] ServiceNames = new string[] { "JALRAREL", "MAIN", "RICH" };
        public static String[] Hwys = new string[] { "", "401", "403", "404", "405", "406", "420", "115", "48", "7", "7A", "7 12", "5", "6N", "6S", "8", "20", "140", "58", "58A", "7146", "7186", "7191", "451", "3","7189" };
        public static String[] Direction = new string[] { "East Bound", "West Bound", "North Bound", "South Bound" };
        public static String[] LocHwy = new string[] { "Core", "Collector", "Express", "Transfer", "Ramp", "HOV" };
        public static String[] Plans = new string[] { "A", "B", "C", "D", "E", "F", "G" };
        public static string[] dcdFiles = new string[] { "plow.bin", "Temp.bin", "Spreader.bin", "Engine.bin", "GPS.bin", "cell.bin", "handcode.bin" };
    }
}
