namespace sylaTro
{
    /// <summary>
    /// Scanner state flags set by tScanner: blnOpenScanner while a session is open, blnFjtwn
    /// while the driver is usable.
    /// </summary>
    public static class ModuleScan
    {
        public static bool blnFjtwn { get; set; }
        public static bool blnOpenScanner { get; set; }
    }
}
