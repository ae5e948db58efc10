namespace Excel2SMS.code
{
    /// <summary>
    /// myWebRequest sends ToString() of these as the HTTP verb, so the names must stay spelled in
    /// upper case.
    /// </summary>
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}

public enum WorkType
{
    FIND = 1,
    REMOVE = 2
}
