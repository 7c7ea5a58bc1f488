// Temporary, branch lib1 only: declares the Krypton toolkit namespace that OptionControl.cs names
// (and Main.cs's IOptionForm needs OptionControl) until the Krypton stand-in (stubs/Krypton)
// lands. Delete this file when merging it.
namespace ComponentFactory.Krypton.Toolkit
{
    internal static class KryptonPending
    {
    }
}
