namespace RalvaRio.Controls.FilePickerButton
{
    /// <summary>
    /// The sources a file picker offers: a photo taken or picked, a file, the gallery, or a
    /// document scanned with the camera.
    /// </summary>
    public enum FilePickerOptions
    {
        TakePhoto,
        PickPhoto,
        File,
        Gallery,
        CameraScan,
    }
}
