/*
 * Handler for the StandardActionItemSetChanged event, given the new set of standard action items.
 */
using Fdi.DataTypes;
using System.CodeDom.Compiler;

namespace Fdi.Dtm.Ui
{
    public delegate void StandardActionsChangedHandler(Fdi.DataTypes.FdiList<Fdi.Dtm.Ui.StandardActionItem> newActionItemSet);
}
