using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.CodeDom.Compiler;

namespace DravoRa
{
    /// <summary>
    /// Members are declared red, blue, green, so green is 2, not 1.
    /// </summary>
    public enum ZAxis { red, blue, green };
}
