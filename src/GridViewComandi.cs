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
        // come ASP.NET, ignora i cambi della sorgente dati durante la propria select (Mono rilegherebbe la griglia
        // dentro la select: una SessionParameter valutata la prima volta rompe le DataKeys)
        private bool inSelect;

        protected override void PerformSelect()
        {
            inSelect = true;
            try { base.PerformSelect(); }
            finally { inSelect = false; }
        }

        protected override void OnDataSourceViewChanged(object sender, EventArgs e)
        {
            if (!inSelect) base.OnDataSourceViewChanged(sender, e);
        }

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            GridViewCommandEventArgs args = e as GridViewCommandEventArgs;
            Control pulsante = args == null ? null : args.CommandSource as Control;
            GridViewRow riga = pulsante == null ? null : pulsante.NamingContainer as GridViewRow;
            int indice;
            if (riga != null && args.CommandName == DataControlCommands.SelectCommandName
                && !int.TryParse(Convert.ToString(args.CommandArgument), System.Globalization.NumberStyles.None, null, out indice))
            {
                OnRowCommand(args);
                SelectRow(riga.RowIndex);
                return true;
            }
            return base.OnBubbleEvent(source, e);
        }
    }
}
