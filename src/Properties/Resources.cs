/*
 * Holds the user instructions as one constant of RTF markup, for a control that renders rich text.
 */
namespace HEICConverterWizard.Properties
{
    /// <summary>
    /// The markup sets Arial at \fs20, which is 10 points because RTF counts half-points; \b bolds
    /// the heading and each \par ends a paragraph.
    /// </summary>
    internal static class Resources
    {
        // Instructions shown on the Start tab.
        internal const string Terms = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 " +
            @"{\b QuickIndexer}\par " +
            @"Check Links: type a website address (http://...) and click Check Links. The External, Broken, Internal, OK and Redirects tabs list what was found; Summary shows the counts.\par " +
            @"Scan Folder: pick a folder to list the .heic files below it. Add Files: pick .heic files to list.\par " +
            @"Save: select rows in a list and click Save Selected, or right-click for Save Selected Rows or Save Selected Links. Summary saves all rows or all links.\par }";
    }
}
