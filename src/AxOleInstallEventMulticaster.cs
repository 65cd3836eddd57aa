namespace AxOLEPRNLib
{
    /// <summary>
    /// Handles _InstallEvent .NET events and converts them to AxHost events
    /// </summary>    
    public class AxOleInstallEventMulticaster : OLEPRNLib._InstallEvent
    { 
    	
    	/// <summary>
    	/// Never null-checked, so a null parent makes every incoming event throw.
    	/// </summary>
    	private AxOleInstall parent;
    	
    	public AxOleInstallEventMulticaster(AxOleInstall parent)
    	{
    		this.parent = parent;
    	}

        /// <summary>
        /// Occurs when setup has failed
        /// </summary>
        /// <param name="lErrCode">Type: Long</param>
        public virtual void InstallError(int lErrCode) {
            _InstallEvent_InstallErrorEvent e =
                new _InstallEvent_InstallErrorEvent(lErrCode);
            // Passes the hosting control as sender, so form handlers see the AxOleInstall rather
            // than this sink.
            parent.RaiseOnInstallError(parent, e);
        }

        /// <summary>
        /// Occurs with setup status information
        /// </summary>
        /// <param name="lProgress">Type: Long</param>
        public virtual void OnProgress(int lProgress) {
            _InstallEvent_OnProgressEvent e =
                new _InstallEvent_OnProgressEvent(lProgress);
            parent.RaiseOnOnProgress(parent, e);
        }
    }
}
