// Stand-in for Microsoft Internet Controls (COM library SHDocVw): the browser interface through
// which EWebBrowser turns off script-error dialogs.
namespace SHDocVw
{
    public interface IWebBrowser2
    {
        bool Silent { get; set; }
    }
}
