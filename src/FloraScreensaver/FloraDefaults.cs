namespace FloraScreensaver
{
    public static class FloraDefaults
    {
        /// <summary>
        /// Stands for frmMain.ImageFolder in stored image paths.
        /// </summary>
        public const string PathMedia = "{machine}";
    }
}
