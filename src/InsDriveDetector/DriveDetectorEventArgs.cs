namespace InsDriveDetector
{
    /// <summary>
    /// Event data for DriveDetectorEventHandler.
    /// </summary>
    public class DriveDetectorEventArgs : System.EventArgs
    {
    }
}
