/*
 * Lists, uploads, replaces and downloads files. grView shows the rows, and fisVisFU switches
 * between the Add button and the upload panel. Upload stores the posted bytes with the "Gruppo"
 * and "IdxPaziente" values read through ML. Whether Upload inserts or updates depends only on
 * grView.SelectedIndex, so a selected row makes the next upload replace that file, and hiding the
 * panel clears the selection. DownloadFile streams one stored file back as an attachment.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;
using CyraVo.logger;
using System.IO;
using ScheMe_Data;



namespace ScheMe.WebUserControls
{
    public partial class mod_fileUpload : CyraVo.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                fisVisFU(false);
                grView.DataBind();
            }
            // Runs on postbacks too, so the edit area follows isWriteEnabled from the base control
            // on every request.
            divNewEdit.Visible = isWriteEnabled;
        }

        protected void Upload(object sender, EventArgs e)
        {
            if (!FileUpload1.HasFile)
            {
                return;
            }
            // Path.GetFileName drops any client path a browser sends, so "C:\docs\a.pdf" is stored
            // as "a.pdf".
            string filename = Path.GetFileName(FileUpload1.PostedFile.FileName);
            string contentType = FileUpload1.PostedFile.ContentType;
            string Gruppo = ML.StringSessionObj("Gruppo");
            int idxPaziente = ML.IntSessionObj("IdxPaziente");

            using (Stream fs = FileUpload1.PostedFile.InputStream)
            {
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Reads the whole upload into memory in one call, sized by the stream length.
                    byte[] bytes = br.ReadBytes((Int32)fs.Length);
                    if (grView.SelectedIndex != -1)
                    {
                        // sono in edit
                        try
                        {
                            // se c'è un file selezionato in griglia facio edit del file
                            int idxFile = Convert.ToInt32(grView.SelectedValue);
                            // A failed update goes to lg.scriviLog and returns before the
                            // redirect, leaving the panel open. An insert failure is not caught
                            // here and propagates.
                            DtProxy.man.taFile.UpdateQuery(Gruppo, idxPaziente, filename, contentType, bytes, idxFile);
                            
                        }
                        catch (Exception ex)
                        {
                            lg.scriviLog(string.Format("Errore in aggiornamento file:{0}{1}", Environment.NewLine, ex), tipoLog.Exception);
                            return;
                        }
                    }
                    else
                    {
                        // altrimenti insert
                        DtProxy.man.taFile.InsertQuery(Gruppo, idxPaziente, filename, contentType, bytes);
                    }
                }
            }
            // Redirecting to the same URL makes the next request a GET. That request rebinds the
            // grid with the new file, and Page_Load resets the panel.
            Response.Redirect(Request.Url.AbsoluteUri);
        }

        protected void DownloadFile(object sender, EventArgs e)
        {
            // The clicked LinkButton's CommandArgument holds the file key. A non-numeric value
            // makes int.Parse throw, and a missing row makes [0] throw.
            int id = int.Parse((sender as LinkButton).CommandArgument);
            byte[] bytes;
            string fileName, contentType;
            DS_Utility.tblFilesRow rigaFile = DtProxy.man.taFile.getByKey(id)[0];
            bytes = rigaFile.Data;
            contentType = rigaFile.ContentType;
            fileName = rigaFile.FileName;

            Response.Clear();
            Response.Buffer = true;
            Response.Charset = "";
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.ContentType = contentType;
            // filename* carries the name as UTF-8 percent-encoding, so "note è.pdf" is sent as
            // note%20%C3%A8.pdf.
            Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + Uri.EscapeDataString(fileName));
            Response.BinaryWrite(bytes);
            Response.Flush();
            // Response.End stops page processing so that no page markup is appended to the file
            // bytes.
            Response.End();
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            fisVisFU(true);
            btnUpload.Text = "Aggiorna File";
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            fisVisFU(true);
            btnUpload.Text = "Carica Nuovo";
        }

        private void fisVisFU(bool showAdd)
        {
            divFileUpl.Visible = showAdd;
            btnAdd.Visible = !showAdd;
            btnCancel.Visible = showAdd;
            // Clearing the selection on hide means a later upload inserts a new file. Otherwise it
            // would overwrite the row picked before Cancel.
            if (grView.SelectedIndex != -1 && !showAdd)
            {
                grView.SelectedIndex = -1;
            }

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            fisVisFU(false);
        }
    }
}
