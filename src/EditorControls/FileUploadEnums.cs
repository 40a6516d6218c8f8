namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Whether the upload shows one file or several.
    /// </summary>
    public enum FileUploadMode
    {
        Single,
        Multiple
    }

    /// <summary>
    /// The unit in which file sizes are shown.
    /// </summary>
    public enum SizeMetric
    {
        Auto,
        Bytes,
        KBytes,
        MBytes
    }
}
