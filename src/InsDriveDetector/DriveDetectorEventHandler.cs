namespace InsDriveDetector
{
    /// <summary>
    /// Handler for drive change notifications.
    /// </summary>
    public delegate void DriveDetectorEventHandler(object sender, DriveDetectorEventArgs e);
}
