using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    /// <summary>
    /// GridView delle pagine (tagMapping nel Web.config): Mono legge l'argomento di un comando Select come indice
    /// di riga, mentre le griglie passano il nome del comando (sel, edit, SelVVSP_12, +1, ...) letto in RowCommand.
    /// Per questi comandi solleva RowCommand e poi seleziona la riga del pulsante, come fa ASP.NET.
    /// </summary>
    public class GridViewComandi : GridView
    {
        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            GridViewCommandEventArgs args = e as GridViewCommandEventArgs;
            Control pulsante = args == null ? null : args.CommandSource as Control;
            GridViewRow riga = pulsante == null ? null : pulsante.NamingContainer as GridViewRow;
            int indice;
            if (riga != null && args.CommandName == DataControlCommands.SelectCommandName
                && !int.TryParse(Convert.ToString(args.CommandArgument), out indice))
            {
                OnRowCommand(args);
                SelectRow(riga.RowIndex);
                return true;
            }
            return base.OnBubbleEvent(source, e);
        }
    }
}
