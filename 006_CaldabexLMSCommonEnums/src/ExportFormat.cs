/*
 * Report export formats, int-backed, running without gaps from None (0) to EmailReport (44).
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ExportFormat : int
    {
        /// <summary>
        /// None is 0, so an unset format compares equal to None.
        /// </summary>
        None = 0,
        Pdf = 1,
        Xps = 2,
        HtmlTable = 3,
        HtmlSpan = 4,
        HtmlDiv = 5,
        Rtf = 6,
        RtfTable = 7,
        RtfFrame = 8,
        RtfMode1 = 9,
        RtfWinWord = 10,
        RtfMode2 = 11,
        RtfTabbedText = 12,
        RtfMode3 = 13,
        Text = 14,
        Excel = 15,
        ExcelXml = 16,
        Excel2007 = 17,
        Word2007 = 18,
        Xml = 19,
        Csv = 20,
        Dif = 21,
        Sylk = 22,
        Image = 23,
        ImageGif = 24,
        ImageBmp = 25,
        ImagePng = 26,
        ImageTiff = 27,
        ImageJpeg = 28,
        ImagePcx = 29,
        ImageEmf = 30,
        ImageSvg = 31,
        ImageSvgz = 32,
        Mht = 33,
        Dbf = 34,
        Html = 35,
        Ods = 36,
        Odt = 37,
        Ppt2007 = 38,
        Html5 = 39,
        Data = 40,
        Json = 41,
        Document = 42,
        /// <summary>
        /// The last two values name report actions, printing and emailing, rather than file
        /// formats. A switch over file types has to handle them apart.
        /// </summary>
        PrintReport = 43,
        EmailReport = 44,
    }
}
