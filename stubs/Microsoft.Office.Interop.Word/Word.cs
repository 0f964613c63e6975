// Stand-in for the Microsoft Office Word interop: not the real thing. It only lets the calling code
// run: opening a document, selecting and copying it and quitting do nothing, so nothing reaches the
// clipboard.
namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();

        public void Quit(object SaveChanges, object OriginalFormat, object RouteDocument) { }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Application : _Application { }

    public class Documents
    {
        public _Document Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles,
            object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument,
            object WritePasswordTemplate, object Format, object Encoding, object Visible, object OpenAndRepair,
            object DocumentDirection, object NoEncodingDialog, object XMLTransform)
        {
            // The file name is never read here, so a missing file still gives a document, unlike
            // Word, which fails the call with a COMException.
            return new _Document();
        }

        public _Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new _Document();
        }
    }

    public class _Document
    {
        public Window ActiveWindow { get; } = new Window();
    }

    public class Window
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Selection
    {
        public void WholeStory() { }

        public void Copy() { }
    }
}
