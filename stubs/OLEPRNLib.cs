// Stand-in for the interop assembly Interop.OLEPRNLib, which on Windows is made from the
// OleInstall control's type library and takes this file's place. It holds only the two
// interfaces that AxOLEPRNLib calls; nothing here implements them, as the control itself is
// Windows' and is not rebuilt.
namespace OLEPRNLib
{
    /// <summary>
    /// The control's own interface, which AxOleInstall forwards its methods to.
    /// </summary>
    public interface IOleInstall
    {
        void OpenPrintersFolder();

        void InstallPrinter(string pbstrUncName, string pbstrUrl);
    }

    /// <summary>
    /// The control's event interface, which AxOleInstallEventMulticaster implements as its sink.
    /// </summary>
    public interface _InstallEvent
    {
        void InstallError(int lErrCode);

        void OnProgress(int lProgress);
    }
}
