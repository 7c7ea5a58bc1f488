namespace Genesis
{
    public delegate void BmpImporterEventHandler(BmpImporterEventArgs e);

    /// <summary>
    /// Raised with compile progress details.
    /// </summary>
    public delegate void CompileEventHandler(CompileEventArgs e);
}
