/*
 * Tests for the other visit forms (VAC, VVFAnz, VCP, VSV, VVF, VVFGT). Each page is opened with
 * cmd=new or cmd=sel for a fixed DataVisita, its drop-downs are filled, and the resulting database
 * row is checked after the form is posted.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;

namespace ScheMe.Tests;

[Collection("site")]
public class AltreSchedeTests(Site site)
{
    const string Data = "DataVisita=2026-12-13";

    /// <summary>
    /// A button's posted name with a dummy value; the name being present is what makes the server
    /// raise its click.
    /// </summary>
    static (string, string) Button(Browser b, string id) => (b[id].GetAttribute("name"), "x");

    /// <summary>Picks the first or last option of every drop-down; returns the choices in form order.</summary>
    static (string, string)[] Choose(Browser b, bool last) =>
        b.Page.QuerySelectorAll<IHtmlSelectElement>("select").Select(s => (s.Name, (last ? s.Options.Last() : s.Options.First()).Value)).ToArray();

    [Fact]
    public void VacInsertUpdateDelete()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        string row() => site.Sql($"SELECT * FROM VAC WHERE IdxPaziente={idx}");

        // Picks the last option of each of the 15 drop-downs. The row is compared column by column
        // with the choices in form order, so this relies on the VAC columns following the
        // drop-downs' order.
        var choices = Choose(b.Get("VAC?cmd=new&" + Data), true);
        Assert.Equal(15, choices.Length);
        b.Post([.. choices, Button(b, "btnInsert")]);
        Assert.Equal($"{idx}|2026-12-13 00:00:00|" + string.Join("|", choices.Select(c => c.Item2)), row());
        // After insertion the form shows the record read-only, with its selects inside a disabled
        // fieldset.
        Assert.NotNull(b.Page.QuerySelector("fieldset[disabled] select"));

        // The first options differ from the last ones, so a successful update visibly changes the
        // row.
        choices = Choose(b.Post(Button(b, "btnEdit")), false);
        b.Post([.. choices, Button(b, "btnUpdate")]);
        Assert.Equal($"{idx}|2026-12-13 00:00:00|" + string.Join("|", choices.Select(c => c.Item2)), row());

        b.Get("VAC?cmd=sel&" + Data);
        // cmd=sel shows the stored record, with a selected option in each of the 15 lists.
        Assert.Equal(15, b.Page.QuerySelectorAll("option[selected]").Length);
        b.Post(Button(b, "btnDelete"));
        // Deleting leaves the form for the visit list and removes the row.
        Assert.Equal("/Visite", b.Url.AbsolutePath);
        Assert.Equal("", row());
    }

    [Fact]
    public void VvfAnzPrefillsFromPatientAndStoresDecimals()
    {
        var b = site.SignIn();
        int idx = b.ChoosePatient();
        b.Get("VVFAnz?cmd=new&" + Data);
        // The new form takes height and weight from the patient (1.8 and 75.5), shown with a
        // decimal comma and stored with a point.
        Assert.Equal("1,8", b["txtAltezza"].GetAttribute("value"));
        Assert.Equal("75,5", b["txtPeso"].GetAttribute("value"));
        b.Post(Button(b, "btnInsert"));
        Assert.Equal("1.8|75.5", site.Sql($"SELECT Altezza, Peso FROM VVFAnz WHERE IdxPaziente={idx}"));
    }

    [Fact]
    public void NewOpensInsertFormWithLists()
    {
        var b = site.SignIn();
        b.ChoosePatient();
        // Each page is paired with the number of drop-downs its new form must have, each offering
        // more than one option.
        foreach (var (page, lists) in new[] { ("VCP", 1), ("VSV", 13), ("VVF", 7), ("VVFGT", 0) })
        {
            b.Get(page + "?cmd=new&" + Data);
            Assert.NotNull(b["btnInsert"]);
            var selects = b.Page.QuerySelectorAll<IHtmlSelectElement>("select");
            Assert.Equal(lists, selects.Count());
            Assert.All(selects, s => Assert.True(s.Options.Length > 1));
        }
        Assert.NotNull(b["txtNote"]);
    }
}
