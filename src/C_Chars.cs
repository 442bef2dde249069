namespace AL4_project
{
    /// <summary>
    /// Named control characters. The menu builder joins its lines with Z13 + Z10 (CR LF).
    /// </summary>
    public static class C_Chars
    {
        public const string Z13 = "\r";
        public const string Z10 = "\n";
    }
}
