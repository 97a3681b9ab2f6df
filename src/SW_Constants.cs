namespace selvalin
{
    /// <summary>
    /// ShowWindow 상수 (ShellExecute nShowCmd).
    /// </summary>
    public static class SW_Constants
    {
        public const int SW_NORMAL = 1;
    }
}
