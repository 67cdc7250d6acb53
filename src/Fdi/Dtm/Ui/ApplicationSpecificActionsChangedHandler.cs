/*
 * Handler for the ApplicationSpecificActionItemSetChanged event, given the new set of action
 * items.
 */
using Fdi.DataTypes;
using System.CodeDom.Compiler;

namespace Fdi.Dtm.Ui
{
    public delegate void ApplicationSpecificActionsChangedHandler(Fdi.DataTypes.FdiList<Fdi.Dtm.Ui.ApplicationSpecificActionItem> newActionItemSet);
}
