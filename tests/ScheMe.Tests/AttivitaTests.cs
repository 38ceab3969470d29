/*
 * Tests for the file upload control on the Attivita page. A file is sent as a multipart postback
 * through Browser.Post and read back either through its download link or from tblFiles. The tests
 * cover adding a row, replacing the selected row, cancelling, empty uploads and a group without
 * write rights.
 */
using System.Net.Http.Headers;

namespace ScheMe.Tests;

[Collection("site")]
public class AttivitaTests(Site site)
{
    /// <summary>
    /// UniqueID prefix of the mod_fileUpload1 user control; posted names are built from it.
    /// </summary>
    const string P = "ctl00$MainContent$mod_fileUpload1$";

    /// <summary>
    /// Eight hex digits plus the extension, so Link finds exactly one anchor with that text.
    /// </summary>
    static string Name(string ext) => Guid.NewGuid().ToString("N")[..8] + ext;

    static Browser Upload(Browser b, byte[] bytes, string name, string type)
    {
        var f = new ByteArrayContent(bytes);
        f.Headers.ContentType = new MediaTypeHeaderValue(type);
        // The part's name must be the FileUpload1 control's UniqueID for the server to bind the
        // file; the quotes are written out because these header values are sent as given.
        f.Headers.ContentDisposition = new("form-data") { Name = $"\"{P}FileUpload1\"", FileName = $"\"{name}\"" };
        // The name of btnUpload is sent along so the server raises its click.
        return b.Post(f, (P + "btnUpload", "Carica"));
    }

    static AngleSharp.Dom.IElement Link(Browser b, string name) => b.Page.QuerySelectorAll("a").Single(a => a.TextContent == name);

    [Fact]
    public void UploadThenDownloadGivesTheSameFile()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        var bytes = new byte[5000];
        new Random().NextBytes(bytes);
        string name = Name(".pdf");
        Upload(b.Get("Attivita").Post((P + "btnAdd", "Nuovo")), bytes, name, "application/pdf");
        // The row is stored under the uploader's group, ADMIN by default in SignIn.
        Assert.Equal("ADMIN", site.Sql($"SELECT Gruppo FROM tblFiles WHERE IdxPaziente={idx}"));
        b.Click(Link(b, name));
        Assert.Equal(bytes, b.Response.Content.ReadAsByteArrayAsync().Result);
        Assert.Equal("application/pdf", b.Response.Content.Headers.ContentType.MediaType);
        // The download names the file in the filename* parameter of Content-Disposition.
        Assert.Equal(name, b.Response.Content.Headers.ContentDisposition.FileNameStar);
    }

    [Fact]
    public void SelectedRowIsReplacedAndCancelClearsSelection()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        string first = Name(".txt"), second = Name(".txt");
        Upload(b.Get("Attivita").Post((P + "btnAdd", "Nuovo")), [1, 2], first, "text/plain");
        // Sostituisci selects the row and opens the upload box; Annulla closes it again.
        b.Click(b.Page.QuerySelectorAll("a").Single(a => a.TextContent == "Sostituisci"));
        Assert.NotNull(b["FileUpload1"]);
        b.Post((P + "btnCancel", "Annulla"));
        Assert.Null(b["FileUpload1"]);
        b.Click(b.Page.QuerySelectorAll("a").Single(a => a.TextContent == "Sostituisci"));
        Upload(b, [], "", "application/octet-stream"); // no file chosen: the row stays as it is
        Upload(b, [3], second, "text/csv");
        // Replacing keeps a single row for the patient, now with the new name, type and data (hex
        // 03).
        Assert.Equal($"1|{second}|text/csv|03", site.Sql($"SELECT count(*), FileName, ContentType, hex(Data) FROM tblFiles WHERE IdxPaziente={idx}"));
        Upload(b.Post((P + "btnAdd", "Nuovo")), [4], first, "text/plain");
        b.Click(b.Page.QuerySelectorAll("a").First(a => a.TextContent == "Sostituisci"));
        // Cancelling clears the selection, so the next upload after Nuovo adds a row instead of
        // replacing one: three rows in the end.
        b.Post((P + "btnCancel", "Annulla")).Post((P + "btnAdd", "Nuovo"));
        Upload(b, [], "", "application/octet-stream");
        Upload(b, [5], Name(".txt"), "text/plain");
        Assert.Equal("3", site.Sql($"SELECT count(*) FROM tblFiles WHERE IdxPaziente={idx}"));
    }

    [Fact]
    public void WithoutWriteTheListShowsButNotTheUploadBox()
    {
        // A group that may open Accettazione and Attivita but lacks any write right.
        var b = site.SignIn("SENZASCRITTURA", "Accettazione", "Attivita");
        int idx = b.ChoosePatient();
        string name = Name(".txt");
        // The file is inserted directly as a one-byte blob, x'41'.
        site.Sql($"INSERT INTO tblFiles (Gruppo, IdxPaziente, FileName, ContentType, Data) VALUES ('X', {idx}, '{name}', 'text/plain', x'41')");
        b.Get("Attivita");
        Assert.NotNull(Link(b, name));
        // Without write rights neither the upload box nor the row selection link is rendered.
        Assert.Null(b["divNewEdit"]);
        Assert.Null(b["lbtnSel"]);
    }
}
