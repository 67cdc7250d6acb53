/*
 * Parameterless delegate, so a handler learns only that the event was raised.
 */
using Fdi.DataTypes;
using System.CodeDom.Compiler;

namespace Fdi.Frame.Ui
{
    public delegate void CancelEventHandler();
}
