namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Notification raised with the parsed XAML and an accompanying comment.
    /// </summary>
    public delegate void XRXmlParserNotification(string postParsedXaml, string comment);
}
