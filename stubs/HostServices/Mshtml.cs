// Stands in for the Windows MSHTML interop (mshtml): the members that the controls' Copy code
// reaches through WebBrowser.Document.DomDocument. Mono's WebBrowser has no document, so nothing
// implements them here.
namespace mshtml
{
    /// <summary>
    /// The HTML document of a WebBrowser.
    /// </summary>
    public interface IHTMLDocument2
    {
        /// <summary>
        /// The current selection.
        /// </summary>
        IHTMLSelectionObject selection { get; }
    }

    /// <summary>
    /// A selection in an HTML document.
    /// </summary>
    public interface IHTMLSelectionObject
    {
        /// <summary>
        /// The text range of the selection (an IHTMLTxtRange for a text selection).
        /// </summary>
        object createRange();
    }

    /// <summary>
    /// A range of text in an HTML document.
    /// </summary>
    public interface IHTMLTxtRange
    {
        /// <summary>
        /// The plain text of the range.
        /// </summary>
        string text { get; }
    }
}
