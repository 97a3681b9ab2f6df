namespace selvalin
{
    /// <summary>
    /// FTP 업로드 대상 (clsEasyFax.FtpUpload).
    /// </summary>
    public enum FtpType
    {
        Fax,
        Mail,
        Salary
    }
}
