namespace Genesis
{
    /// <summary>
    /// The revision of a version: Unknown and None show the revision as a number, any other value
    /// as a letter. AdvanceVersion reads a stored revision n as the value n + 1 and draws the
    /// letter of value - 1, so the values 1 to 26 stand for the letters a to z; Release is the
    /// first of them. A service reporting any stage but Release offers an update.
    /// </summary>
    public enum RevisionType
    {
        Unknown = 0,
        Release = 1,
        None = 27,
        Auto = 28
    }
}
