/*
 * Hosts an ActiveX control, identified by a fixed CLSID, as a Windows Forms AxHost so a form can
 * call its two methods and subscribe to its two events. AttachInterfaces casts the hosted object
 * to IOleInstall, and each method wrapper throws InvalidActiveXStateException while that reference
 * is missing. CreateSink connects an AxOleInstallEventMulticaster to the control's _InstallEvent
 * connection point and keeps the cookie, which DetachSink later uses to disconnect. The internal
 * Raise methods fire the public events for callers inside this assembly.
 */
namespace AxOLEPRNLib
{    

    [System.Windows.Forms.AxHost.ClsidAttribute("{c3701884-b39b-11d1-9d68-00c04fc30df6}")]
    [System.ComponentModel.DefaultEventAttribute("OnProgress")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxOleInstall : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Stays null if GetOcx or the cast throws, because AttachInterfaces swallows the
        /// exception; the wrappers check it before every call.
        /// </summary>
        private OLEPRNLib.IOleInstall ocx;
        private AxOleInstallEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only by CreateSink and read only by DetachSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxOleInstall() : 
                base("c3701884-b39b-11d1-9d68-00c04fc30df6")
        {
        }

        public event _InstallEvent_InstallErrorEventHandler InstallError;

        public event _InstallEvent_OnProgressEventHandler OnProgress;

        public virtual void OpenPrintersFolder()
        {
            if (this.ocx == null)
            {
                // Passing the method name and MethodInvoke makes the exception report which call
                // was attempted before the control was ready.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenPrintersFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenPrintersFolder();
        }
        
        public virtual void InstallPrinter(string pbstrUncName, string pbstrUrl)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InstallPrinter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InstallPrinter(pbstrUncName, pbstrUrl);
        }
        
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxOleInstallEventMulticaster(this);
                // Failures here are swallowed, so the methods can still work even when no events
                // will arrive.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(OLEPRNLib._InstallEvent));
            }
            catch (System.Exception )
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is still null and the resulting exception is
                // absorbed by this catch.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (OLEPRNLib.IOleInstall)this.GetOcx();
            }
            catch (System.Exception )
            {
            }
        }
        
        internal void RaiseOnInstallError(object sender, _InstallEvent_InstallErrorEvent e)
        {
            // With no subscribers, raising does nothing.
            if (this.InstallError != null)
            {
                this.InstallError(sender, e);
            }
        }
        
        internal void RaiseOnOnProgress(object sender, _InstallEvent_OnProgressEvent e)
        {
            if (this.OnProgress != null)
            {
                this.OnProgress(sender, e);
            }
        }
    }
    /// <summary>
    ///_InstallEvent_InstallErrorEvent
    ///</summary>
    public class _InstallEvent_InstallErrorEvent
    {
        
        /// <summary>
        /// The code comes from the control unchanged; nothing here interprets it.
        /// </summary>
        public int lErrCode;

        public _InstallEvent_InstallErrorEvent(int lErrCode)
        {
            this.lErrCode = lErrCode;
        }
    }

    /// <summary>
    ///_InstallEvent_OnProgressEvent
    ///</summary>
    public class _InstallEvent_OnProgressEvent
    {        
        public int lProgress;

        public _InstallEvent_OnProgressEvent(int lProgress)
        {
            this.lProgress = lProgress;
        }
    }

    public delegate void _InstallEvent_InstallErrorEventHandler(object sender, _InstallEvent_InstallErrorEvent e);

    public delegate void _InstallEvent_OnProgressEventHandler(object sender, _InstallEvent_OnProgressEvent e);
}
