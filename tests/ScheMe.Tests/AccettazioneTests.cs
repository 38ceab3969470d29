/*
 * Tests for the Accettazione patient list and the AccettazioneEdit form. They drive the pages
 * through Browser postbacks against the shared Site and check both the rendered HTML and the
 * database rows read back with site.Sql. Patients are inserted directly into the database with a
 * unique surname prefix, so a search shows only the rows made by the current test, even though the
 * other tests share the same database.
 */
using AngleSharp.Html.Dom;

namespace ScheMe.Tests;

[Collection("site")]
public class AccettazioneTests(Site site)
{
    /// <summary>
    /// UniqueID prefixes of the controls in the master's MainContent placeholder and of the form
    /// view inside it; posted field names have to match them exactly or the server ignores the
    /// value.
    /// </summary>
    const string M = "ctl00$MainContent$", F = M + "frmView$";

    /// <summary>
    /// "A" plus the first 10 hex digits of a new GUID, used as a surname prefix that no other
    /// test's patient shares.
    /// </summary>
    static string Uid() => "A" + Guid.NewGuid().ToString("N")[..10];

    /// <summary>
    /// Text of the second cell of each row of the grid whose id ends in grView, which the
    /// assertions compare with surnames.
    /// </summary>
    static string[] Rows(Browser b) => b.Page.QuerySelectorAll("[id$=grView] td:nth-child(2)").Select(c => c.TextContent).ToArray();

    static string Val(Browser b, string id) => ((IHtmlSelectElement)b[id]).Value;

    /// <summary>
    /// Posts the drop-down's new value with __EVENTTARGET naming it, as an auto-postback select
    /// does; returns the same Browser, now holding the resulting page.
    /// </summary>
    static Browser Change(Browser b, string ddl, string v) => b.Post((M + ddl, v), ("__EVENTTARGET", M + ddl));

    /// <summary>
    /// Inserts the patient and one Pazienti2Labels row per label. last_insert_rowid is read in the
    /// same sqlite3 call because each Sql call opens a new connection. Values are spliced into the
    /// SQL text, so surname and note must contain no quotes.
    /// </summary>
    int NewPatient(string surname, string note, params string[] labels)
    {
        int id = int.Parse(site.Sql($"INSERT INTO AnagPazienti (Cognome, Nome, DataNasc, Altezza, Peso, Note) VALUES ('{surname}', 'Test', '1980-01-02 00:00:00', 1.8, 75.5, '{note}'); SELECT last_insert_rowid();"));
        foreach (var l in labels) site.Sql($"INSERT INTO Pazienti2Labels VALUES ({id}, '{l}')");
        return id;
    }

    [Fact]
    public void ListNarrowsByLabelsAndSearch()
    {
        string s = Uid();
        // A 50-character note checks truncation in the list: the cell shows the first 40
        // characters followed by "[...]".
        NewPatient(s + "a", new string('x', 50), "AMB", "AMB-CAR");
        NewPatient(s + "b", "", "DOM");
        var b = site.SignIn().Get("Accettazione").Post((M + "txtSearch", s));
        Assert.Equal([s + "a", s + "b"], Rows(b));
        Assert.Contains(new string('x', 40) + "[...]</td>", b.Html);
        Assert.True(b["ddlFiltDue"].HasAttribute("disabled"));
        // With the first filter on AMB, the patient labelled only DOM drops out and the second
        // filter becomes usable.
        Change(b, "ddlFiltUno", "AMB");
        Assert.Equal([s + "a"], Rows(b));
        Assert.False(b["ddlFiltDue"].HasAttribute("disabled"));
        Assert.Equal(["*", "AMB-CAR", "AMB-NEU"], ((IHtmlSelectElement)b["ddlFiltDue"]).Options.Select(o => o.Value));
        // Patient "a" carries AMB-CAR but not AMB-NEU, so that filter empties the list.
        Assert.Empty(Rows(Change(b, "ddlFiltDue", "AMB-NEU")));
        Assert.Equal([s + "a"], Rows(Change(b, "ddlFiltDue", "AMB-CAR")));
        Change(b, "ddlFiltUno", "*");
        Assert.Equal([s + "a", s + "b"], Rows(b));
        Assert.True(b["ddlFiltDue"].HasAttribute("disabled"));
    }

    [Fact]
    public void ChooseShowsPatientAndEditOpensIt()
    {
        var b = site.SignIn();
        int id = b.ChoosePatient();
        string s = site.Sql($"SELECT Cognome FROM AnagPazienti WHERE IdxPaziente = {id}");
        Assert.Equal(s + " Test (02/01/1980)", b["pazienteSel"].TextContent);
        b.Click(b["lbtnEdit_0"]);
        // The edit address carries the current filter values in its query string, here both '*'.
        Assert.Equal($"/AccettazioneEdit?IdxPaziente={id}&selFiltUno=*&selFiltDue=*", b.Url.PathAndQuery);
        Assert.Equal(s, b["txtCognome"].GetAttribute("value"));
        Assert.True(b["ddlFiltDue"].HasAttribute("disabled")); // no labels: the first filter is '*'
    }

    [Fact]
    public void NewStoresPatientAndLabels()
    {
        string s = Uid();
        var b = site.SignIn().Get("Accettazione");
        // The receiver chain runs before the argument is evaluated, so lbtnNew is looked up on the
        // page left after both filter changes.
        Change(Change(b, "ddlFiltUno", "AMB"), "ddlFiltDue", "AMB-CAR").Click(b["lbtnNew"]);
        Assert.Equal("/AccettazioneEdit?selFiltUno=AMB&selFiltDue=AMB-CAR", b.Url.PathAndQuery);
        Assert.Null(b["btnSave"]);
        // No sex is chosen yet on a new record, so the option's button is btn-default; after
        // saving it becomes btn-primary.
        Assert.Contains("btn-default", b["rblSex_1"].ParentElement.ClassName);
        // Date as dd/MM/yyyy and decimals with a comma; the row checked below shows them stored as
        // 1980-01-02, 1.75 and 70.5.
        b.Post((F + "txtCognome", s), (F + "txtNome", "Ada"), (F + "txtDataNasc", "02/01/1980"), (F + "rblSex", "F"),
            (F + "txtAltezza", "1,75"), (F + "txtPeso", "70,5"), (F + "txtNote", "n"), (F + "btnInsert", "Salva"));
        string id = site.Sql($"SELECT IdxPaziente FROM AnagPazienti WHERE Cognome = '{s}'");
        Assert.Equal("1980-01-02 00:00:00|F|1.75|70.5|n", site.Sql($"SELECT DataNasc, Sesso, Altezza, Peso, Note FROM AnagPazienti WHERE IdxPaziente = {id}"));
        // The sqlite3 shell prints one row per line and separates columns with '|'.
        Assert.Equal("AMB\nAMB-CAR", site.Sql($"SELECT CodLabel FROM Pazienti2Labels WHERE IdxPaziente = {id} ORDER BY 1"));
        Assert.Equal($"/AccettazioneEdit?IdxPaziente={id}&selFiltUno=AMB&selFiltDue=AMB-CAR", b.Url.PathAndQuery);
        Assert.Contains("btn-primary", b["rblSex_1"].ParentElement.ClassName);
    }

    [Fact]
    public void EditLoadsLabelsSavesThemAndTheFields()
    {
        int id = NewPatient(Uid(), "n", "DOM", "DOM-ADI");
        var b = site.SignIn().Get($"AccettazioneEdit?IdxPaziente={id}&selFiltUno=*&selFiltDue=*");
        // Although the query string asks for '*', the edit page preselects the filters from the
        // patient's own labels.
        Assert.Equal(("DOM", "DOM-ADI"), (Val(b, "ddlFiltUno"), Val(b, "ddlFiltDue")));
        Assert.Equal(["02/01/1980", "1,8"], new[] { "txtDataNasc", "txtAltezza" }.Select(t => b[t].GetAttribute("value")));
        // btnSave stays disabled until a filter changes, and saving replaces the stored labels
        // with the two chosen ones.
        Assert.True(b["btnSave"].HasAttribute("disabled"));
        Assert.False(Change(b, "ddlFiltUno", "AMB")["btnSave"].HasAttribute("disabled"));
        b.Post((M + "ddlFiltDue", "AMB-NEU"), (M + "btnSave", "x"));
        Assert.Equal("AMB\nAMB-NEU", site.Sql($"SELECT CodLabel FROM Pazienti2Labels WHERE IdxPaziente = {id} ORDER BY 1"));
        Assert.True(b["btnSave"].HasAttribute("disabled"));
        // Saving the fields sends the browser back to the list.
        b.Post((F + "txtPeso", "80,5"), (F + "btnUpdate", "Salva"));
        Assert.Equal("/Accettazione", b.Url.AbsolutePath);
        Assert.Equal("1.8|80.5|n", site.Sql($"SELECT Altezza, Peso, Note FROM AnagPazienti WHERE IdxPaziente = {id}"));
    }
}
