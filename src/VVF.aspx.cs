/*
 * Drives a form view page: on the first request the cmd query value picks read-only or insert
 * mode, a delete through ods sends the browser to Visite, and each mode switch records the mode
 * being left.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public class VVF : CyraVo.UserPage
    {
            protected void Page_Load(object sender, EventArgs e)
            {
            // Only the first request sets the mode; postbacks keep the current one.
            if (!Page.IsPostBack)
            {
                // A cmd value not listed here leaves the mode unchanged.
                switch (Request.QueryString["cmd"])
                {
                    case null:
                    case "":
                    case "sel":
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                        break;
                    case "new":
                        // verifico se posso editare ed abilito edit..
                        if (isWriteEnabled)
                        {
                            frmView.ChangeMode(FormViewMode.Insert);
                        }
                        else
                        {
                            // SENNO visualizzo mod read e basta
                            frmView.ChangeMode(FormViewMode.ReadOnly);
                        }
                        break;
                }
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
        }

        protected void ods_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // Redirect ends the response, so the page is not rendered again after a delete.
            Response.Redirect("Visite");
        }

        /// <summary>
        /// Set just before each mode change; it lasts only for this request, since each request
        /// builds a new page object.
        /// </summary>
        public FormViewMode prevMode { get; set; }

        protected void frmView_ModeChanging(object sender, FormViewModeEventArgs e)
        {
            prevMode = frmView.CurrentMode;
        }

        protected FormView frmView;
        protected ObjectDataSource ods;
        protected ObjectDataSource odsFAI;
        protected ObjectDataSource odsFP;
        protected ObjectDataSource odsGA;
        protected ObjectDataSource odsE;
        protected ObjectDataSource odsFT;
        protected ObjectDataSource odsFS;
        protected ObjectDataSource odsRischio;
    }
}
