/*
 * Maps fixed integer ids to strings through a switch; an id with no case returns an empty string
 * rather than throwing.
 */
namespace HEICConverterWizard
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            switch (id)
            {
                case 1329: return "NOAA";
                case 1366: return "QuickIndexer";
                case 1387: return "-";
                case 7456: return "NOAA-Weather-Stations";
                case 13124: return "This edition saves the first 5 selected rows only.";
                default: return string.Empty;
            }
        }
    }
}
