using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    /// <summary>
    /// The base of the program's windows: a Krypton form.
    /// </summary>
    public class BaseForm : KryptonForm
    {
    }
}
