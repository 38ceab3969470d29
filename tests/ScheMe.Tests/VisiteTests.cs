/*
 * Tests of the visit pages. They cover the visit lists that link to each form by date, the VVSP_12
 * insert, edit and delete cycle, read-only access for a limited role, and the VRF report panel,
 * including after an asynchronous timer postback. Each test signs in, picks a patient with
 * ChoosePatient, seeds rows with SQL, and posts fields prefixed with the frmView naming container.
 * Decimals are posted with a dot, stored with a dot and displayed with a comma.
 */
using System.Text.RegularExpressions;

namespace ScheMe.Tests;

[Collection("site")]
public class VisiteTests(Site site)
{
    const string F = "ctl00$MainContent$frmView$", Timer = "ctl00$mod_top$Timer1";

    /// <summary>
    /// The button's name is posted with a dummy value, which selects the command, followed by any
    /// extra fields.
    /// </summary>
    static Browser Cmd(Browser b, string button, params (string, string)[] fields) => b.Post([(F + button, "x"), .. fields]);

    [Fact]
    public void VisitListOpensEachFormForTheRowDate()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        // The seeded 'P' visit gives the lists a second date besides today.
        site.Sql($"INSERT INTO VBMA VALUES ({idx}, '2020-03-04 00:00:00', 'P')");
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        foreach (string page in new[] { "Visite", "Valutazioni" })
        {
            b.Get(page);
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), b["grView"].TextContent);
            Assert.Contains("04/03/2020", b["grView"].TextContent);
        }
        // Today's row is index 0, so the seeded date is row 1, and its form opens with the stored
        // 'P' selected.
        b.Click(b["SelVBMA_1"]);
        Assert.Equal("/VBMA?cmd=sel&DataVisita=2020-03-04", b.Url.PathAndQuery);
        Assert.Equal("P", b["ddlFukudaIpot"].QuerySelector("[selected]").GetAttribute("value"));
        // For each form, New opens cmd=new and Sel opens cmd=sel, both for today's row date.
        foreach (string form in new[] { "VVSP_12", "VVSP_345", "VBMA", "VL", "VRF" })
        {
            b.Get("Visite").Click(b[$"New{form}_0"]);
            Assert.Equal($"/{form}?cmd=new&DataVisita={today}", b.Url.PathAndQuery);
            Assert.NotNull(b["btnInsert"]);
            b.Get("Valutazioni").Click(b[$"Sel{form}_0"]);
            Assert.Equal($"/{form}?cmd=sel&DataVisita={today}", b.Url.PathAndQuery);
        }
        b.Get("Visite").Click(b["edit_0"]);
        Assert.Equal($"/AccettazioneEdit?IdxPaziente={idx}", b.Url.PathAndQuery);
    }

    [Fact]
    public void Vvsp12InsertEditDelete()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        b.Get("VVSP_12?cmd=new&DataVisita=2020-05-06");
        // The new form already shows height and weight, with comma decimals.
        Assert.Equal("1,8", b["txtAltezza"].GetAttribute("value"));
        Assert.Equal("75,5", b["txtPeso"].GetAttribute("value"));
        Assert.Contains("Moderato", b["ddlSP"].TextContent);
        Assert.Contains("Positivo", b["ddlRP"].TextContent);
        Cmd(b, "btnInsert", (F + "txtAltezza", "1.75"), (F + "txtCD", "2.5"), (F + "ddlSP", "2"), (F + "ddlRP", "P"));
        string where = $"FROM VVSP_12 WHERE IdxPaziente={idx} AND DataVisita='2020-05-06 00:00:00'";
        // Peso keeps its displayed 75.5 because it was not posted, while GL and SA hold 0 and N.
        Assert.Equal("1.75|75.5|2.5|2|0|N|P", site.Sql("SELECT Altezza, Peso, CD, SP, GL, SA, RP " + where));
        Assert.Equal("1,75", b["txtAltezza"].GetAttribute("value"));
        // After the insert the form is in read mode, so no update button is shown.
        Assert.Null(b["btnUpdate"]);
        Cmd(b, "btnEdit");
        Assert.Equal("1,75", b["txtAltezza"].GetAttribute("value"));
        Cmd(b, "btnUpdate", (F + "txtPeso", "80.25"), (F + "ddlGL", "3"));
        // Only the posted fields change; Altezza stays 1.75.
        Assert.Equal("1.75|80.25|3", site.Sql("SELECT Altezza, Peso, GL " + where));
        Assert.Equal("80,25", b["txtPeso"].GetAttribute("value"));
        Cmd(b, "btnDelete");
        Assert.Equal("/Valutazioni", b.Url.AbsolutePath);
        Assert.Equal("0", site.Sql("SELECT count(*) " + where));
    }

    [Fact]
    public void WithoutWriteNewStaysReadOnly()
    {
        // This role can open the listed pages but cannot write.
        var b = site.SignIn("SOLOLETTURA", "Visite", "Valutazioni", "VVSP_12", "Accettazione");
        int idx = b.ChoosePatient();
        b.Get("VVSP_12?cmd=new&DataVisita=2020-05-06");
        // With no stored row, cmd=new renders no input fields.
        Assert.Null(b["txtAltezza"]);
        site.Sql($"INSERT INTO VVSP_12 (IdxPaziente, DataVisita, Altezza, Peso, CD) VALUES ({idx}, '2020-05-06 00:00:00', 1.7, 70, 1)");
        b.Get("VVSP_12?cmd=new&DataVisita=2020-05-06");
        // Once a row exists, cmd=new shows it read-only, with no edit or delete buttons.
        Assert.Equal("1,7", b["txtAltezza"].GetAttribute("value"));
        Assert.Null(b["btnEdit"]);
        Assert.Null(b["btnDelete"]);
    }

    [Fact]
    public void ReportShowsVisitValuesAndPrintPageByRole()
    {
        // The admin sign-in expects PrintPage 1 and the MEDICO sign-in expects 0.
        foreach (var (b, page) in new[] { (site.SignIn(), "1"), (site.SignIn("MEDICO", "MedicoRef", "Accettazione", "VRF"), "0") })
        {
            int idx = b.ChoosePatient();
            site.Sql($"INSERT INTO VVSP_12 (IdxPaziente, DataVisita, Altezza, CD) VALUES ({idx}, '2020-07-08 00:00:00', 1.75, 3);"
                + $"INSERT INTO VL VALUES ({idx}, '2020-07-08 00:00:00', 'nota lab');INSERT INTO VRF VALUES ({idx}, '2020-07-08 00:00:00', 'nota rf')");
            b.Get("VRF?cmd=sel&DataVisita=2020-07-08");
            // then mod_top's Timer1 ticks: an asynchronous postback of the ScriptManager, answered with the panels' markup
            foreach (bool tick in new[] { false, true })
            {
                // The first field's name comes from the ScriptManager's _initialize call in the
                // page, and its value names the upHead panel and the timer.
                if (tick) b.Post((Regex.Match(b.Html, @"_initialize\('([^']+)'").Groups[1].Value, "ctl00$upHead|" + Timer), ("__EVENTTARGET", Timer), ("__ASYNCPOST", "true"));
                var report = b.Page.QuerySelector("table.report").TextContent;
                // The report must show the patient's surname from the database, the height with a
                // comma decimal and both notes.
                foreach (string v in new[] { site.Sql($"SELECT Cognome FROM AnagPazienti WHERE IdxPaziente={idx}"), "1,75", "nota lab", "nota rf" })
                    Assert.Contains(v, report);
                Assert.Equal("PrintPage=" + page, b.Page.QuerySelector("ul.report-parameters").TextContent);
            }
        }
        var a = site.SignIn();
        a.ChoosePatient();
        a.Get("VRF?cmd=new&DataVisita=2020-07-09");
        // A new, unsaved VRF form has no report; the report appears after the insert and is hidden
        // again in edit mode.
        Assert.Null(a.Page.QuerySelector("table.report"));
        Cmd(a, "btnInsert", (F + "txtNote", "scritta"));
        Assert.Contains("scritta", a.Page.QuerySelector("table.report").TextContent);
        Cmd(a, "btnEdit");
        Assert.Null(a.Page.QuerySelector("table.report"));
    }
}
