/*
 * Declares the handler signature for compile events, which receive CompileEventArgs.
 */
namespace Genesis
{
    public delegate void CompileEventHandler(CompileEventArgs e);
}
