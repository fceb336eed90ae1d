/*
 * Builds three rows into a four-column ListView and runs one ListViewSearch over it, picked by the
 * argument count. It prints each row's flag, selection, title and value. It then writes the list
 * to a temp file with BinaryFormatter and reads it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NHL_7.CSharp;
using NHL_7.CSharp.Serialization.MemoryDBTool;

// Searches a list shown in a ListView (args: a key for Title, or min max for Value), then saves and
// loads the list.
static class Program {
    static void Main(string[] args) {
        var list = new List<AddressAndValue> {
            new AddressAndValue { ATitle = "Period", AAddress = "0x1000", AValueStr = "90" },
            new AddressAndValue { ATitle = "Away shots", AAddress = "0x1004", AValueStr = "?" },
            new AddressAndValue { ATitle = "Home goals", AAddress = "0x1008", AValueStr = "3" } };
        // The int[4] Tag gives ListViewColumnSorter one stored sort direction for each of the
        // three columns and the empty fourth subitem.
        var lvw = new ListView { View = View.Details, Tag = new int[4] };
        foreach (string c in new[] { "Title", "Address", "Value" })
            lvw.Columns.Add(c);
        foreach (AddressAndValue a in list)
            lvw.Items.Add(new ListViewItem(new[] { a.ATitle, a.AAddress, a.AValueStr, "" }));
        var form = new Form();
        form.Controls.Add(lvw);
        form.Show();

        // One argument searches Title (column 0) as text; otherwise the first two arguments are
        // parsed as the minimum and maximum for Value (column 2).
        if (args.Length == 1)
            new ListViewSearch(lvw, 0, args[0], true, 0, 0);
        else
            new ListViewSearch(lvw, 2, "", false, int.Parse(args[0]), int.Parse(args[1]));
        // Subitem 3 is the empty fourth subitem the search fills with its flag, printed ahead of
        // the selection mark.
        foreach (ListViewItem i in lvw.Items)
            Console.WriteLine("{0} {1,-8} {2,-10} {3}", i.SubItems[3].Text, i.Selected ? "selected" : "", i.Text, i.SubItems[2].Text);

        string file = Path.Combine(Path.GetTempPath(), "list.bin");
        using (var stream = File.Create(file))
            new BinaryFormatter().Serialize(stream, list);
        using (var stream = File.OpenRead(file))
            foreach (AddressAndValue a in (List<AddressAndValue>)new BinaryFormatter().Deserialize(stream))
                Console.WriteLine("loaded: {0}, {1}, {2}", a.ATitle, a.AAddress, a.AValueStr);
    }
}
