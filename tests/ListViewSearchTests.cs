/*
 * Checks ListViewSearch and ListViewColumnSorter on small one-column ListViews, and a
 * BinaryFormatter round trip of AddressAndValue lists. Make builds the control and Rows flattens
 * it to flag, selection mark and text per row. Each assertion therefore fixes both the order and
 * the search result: matching rows come first, selected with flag 0, and the others follow with
 * flag 1.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NHL_7.CSharp;
using NHL_7.CSharp.Serialization.MemoryDBTool;
using Xunit;

public class ListViewSearchTests {
    // One column and the flag subitem; the flag column's stored direction starts at 1.
    static ListView Make(params string[] values) {
        var lvw = new ListView { Tag = new int[] { 0, 1 } };
        lvw.Columns.Add("Value");
        foreach (string v in values)
            lvw.Items.Add(new ListViewItem(new[] { v, "" }));
        // Reading Handle creates the control's window before any search or sort runs on it.
        var handle = lvw.Handle;
        return lvw;
    }

    // Rows in order: flag, + when selected, text.
    static string Rows(ListView lvw) {
        return string.Join(",", lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + (i.Selected ? "+" : "-") + i.Text));
    }

    [Fact]
    public void TextSearchIgnoresCaseAndOuterSpaces() {
        var lvw = Make("Alpha", "beta GOAL ");
        lvw.Tag = null;
        new ListViewSearch(lvw, 0, " Goal ", true, 0, 0);
        Assert.Equal("0+beta GOAL ,1-Alpha", Rows(lvw));
    }

    [Fact]
    public void NumberSearchIsInclusiveAndCountsUnparsedAsZero() {
        var lvw = Make("51", "abc");
        new ListViewSearch(lvw, 0, "", false, 0, 50);
        // "abc" does not parse and counts as 0, so it lies inside 0..50 while 51 does not; with
        // 1..51 the bounds are inclusive and the two rows swap.
        Assert.Equal("0+abc,1-51", Rows(lvw));
        new ListViewSearch(lvw, 0, "", false, 1, 51);
        Assert.Equal("0+51,1-abc", Rows(lvw));
    }

    [Fact]
    public void SortersOrderBySearchedColumn() {
        var lvw = Make("b", "c", "a");
        // An empty text search matches every row, so all three are flagged 0 and selected, and as
        // the sorter it leaves them c, b, a.
        lvw.ListViewItemSorter = new ListViewSearch(lvw, 0, "", true, 0, 0);
        Assert.Equal("0+c,0+b,0+a", Rows(lvw));
        // Tag[0] is still 0, so this sorter sorts ascending and stores 1; the next one reads 1,
        // sorts descending and stores 0.
        lvw.ListViewItemSorter = new ListViewColumnSorter(lvw, 0);
        Assert.Equal("0+a,0+b,0+c", Rows(lvw));
        lvw.ListViewItemSorter = new ListViewColumnSorter(lvw, 0);
        Assert.Equal("0+c,0+b,0+a", Rows(lvw));
    }

    [Fact]
    public void SavedListLoadsBackWithAllValues() {
        var stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, new List<AddressAndValue> { new AddressAndValue(), new AddressAndValue {
            ASelected = true, ALocked = true, AIndex = -7, ATitle = "T", AAddress = "0x1F", AValueStr = "42", AOldValueStr = "41", AMark = "*" } });
        stream.Position = 0;
        var back = ((List<AddressAndValue>)new BinaryFormatter().Deserialize(stream)).Select(a => new object[] {
            a.ASelected, a.ALocked, a.AIndex, a.ATitle, a.AAddress, a.AValueStr, a.AOldValueStr, a.AMark });
        // A default AddressAndValue comes back as false, false, 0 and nulls, so unset fields
        // survive the round trip unchanged.
        Assert.Equal(new[] { new object[] { false, false, 0, null, null, null, null, null },
            new object[] { true, true, -7, "T", "0x1F", "42", "41", "*" } }, back);
    }
}
