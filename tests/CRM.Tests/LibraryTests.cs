/*
 * Tests for the Common library helpers, most of them on in-memory objects only. They cover the
 * rights dictionary's text round trip and the administrator shortcut, and the keyed check list in
 * MyCheckedOper. They also cover AdpaterQX's mapping between a rights row and a tree of
 * checkboxes, the converters' fallbacks, and copying a single row into its own table. The
 * administrator test sets the shared static CommonPara.UserInfo, which other test classes also set
 * before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace CRM.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void UserAur_rights_survive_the_string_round_trip()
        {
            // One right, keyed by a menu id; the value carries its path, display names and the A,
            // R and P flags.
            var rights = new Dictionary<string, ModelAur>
            {
                ["XSBBXSLRCX"] = new ModelAur { Path = "M_XSBB.XSLRCX", Mname = "销售利润", CName = "M_XSBB", BName = "销售报表", A = true, R = true, P = false },
            };
            // DataToString and FromString must between them keep the key and every property
            // asserted below.
            var back = UserAur.FromString(UserAur.DataToString(rights));
            var m = back["XSBBXSLRCX"];
            Assert.Equal(("M_XSBB.XSLRCX", "销售利润", true, true, false), (m.Path, m.Mname, m.A, m.R, m.P));
            // Null text gives null, not an empty dictionary, so callers must check for it.
            Assert.Null(UserAur.FromString(null));
        }

        [Fact]
        public void Administrator_gets_every_right_without_a_rights_row()
        {
            // With IsAdmin set, Load is expected to grant everything without reading any rights
            // row for this user.
            CommonPara.UserInfo = new UserInfo { IsAdmin = true };
            // "anything" is a key no rights row holds, so GetOper must build a full-rights model
            // even for unknown keys.
            var m = UserAur.Load(1, "总店").GetOper("anything");
            Assert.True(m.A && m.R && m.P);
        }

        [Fact]
        public void MyCheckedOper_runs_checks_by_key_and_stops_at_the_first_failure()
        {
            var calls = new List<string>();
            var oper = new MyCheckedOper();
            // A string key names a row column that decides whether the check runs; the bool key in
            // the next call fixes that directly.
            oper.Add("Sup", (ref string msg) => { calls.Add("Sup"); msg = "no"; return false; });
            oper.Add(true, (ref string msg) => { calls.Add("true"); return true; });
            oper.Add("Cw", (ref string msg) => { calls.Add("Cw"); return true; });

            var dt = new DataTable();
            dt.Columns.Add("Sup", typeof(bool));
            dt.Columns.Add("Cw", typeof(bool));
            dt.Rows.Add(true, true);
            string m = "";
            // Sup is enabled and fails first; with FalseBreak at its default the loop stops there,
            // and the failing check's message comes back through ref.
            Assert.False(oper.Check(ref m, dt.Rows[0]));
            Assert.Equal(new[] { "Sup" }, calls);
            Assert.Equal("no", m);

            // Without FalseBreak the loop goes on, but && skips the later checks.
            calls.Clear();
            oper.FalseBreak = false;
            // This overload takes no message.
            Assert.False(oper.Check(dt.Rows[0]));
            Assert.Equal(new[] { "Sup" }, calls);

            // A column that is false skips its check; without a row, string keys read as false.
            calls.Clear();
            dt.Rows[0]["Sup"] = false;
            // With Sup false its check is skipped; the bool-keyed check and Cw then run in the
            // order they were added, and both pass.
            Assert.True(oper.Check(dt.Rows[0]));
            Assert.Equal(new[] { "true", "Cw" }, calls);
            calls.Clear();
            // With no row only the check added under true can run.
            Assert.True(oper.Check());
            Assert.Equal(new[] { "true" }, calls);
        }

        [Fact]
        public void AdpaterQX_builds_the_right_groups_from_a_row_and_back()
        {
            // The column list is read from the private static field dic by reflection, so the test
            // follows the real list.
            var columns = ((Dictionary<string, string>)typeof(AdpaterQX).GetField("dic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Values;
            var dt = new DataTable();
            foreach (var c in columns) dt.Columns.Add(c, typeof(bool));
            // Only Sup and OnlyMe are true; every other rights column is false.
            DataRow dr = dt.Rows.Add(columns.Select(c => (object)(c == "Sup" || c == "OnlyMe")).ToArray());
            var tree = new TreeView();
            AdpaterQX.RowToTree(dr, tree.Nodes);

            Assert.Equal("系统管理", tree.Nodes[0].Text);
            // The first group's children carry their column names in Tag, in this order.
            Assert.Equal(new[] { "Sup", "Org", "Sys", "PrnDes", "Qc" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => (string)n.Tag));
            // The child count over all groups equals the column count.
            Assert.Equal(columns.Count, tree.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));
            Assert.True(tree.Nodes[0].Nodes[0].Checked);
            // A group whose children are only partly ticked stays unticked.
            Assert.False(tree.Nodes[0].Checked);

            // Ticking a whole group and writing back sets those columns and keeps the others.
            foreach (TreeNode n in tree.Nodes[0].Nodes) n.Checked = true;
            // TreeToRow writes each child's Checked back into its column of the row.
            AdpaterQX.TreeToRow(tree.Nodes, ref dr);
            Assert.True((bool)dr["Qc"] && (bool)dr["OnlyMe"]);
            // CpDl sits outside the ticked group and keeps its false.
            Assert.False((bool)dr["CpDl"]);
            AdpaterQX.RowToTree(dr, tree.Nodes);
            Assert.True(tree.Nodes[0].Checked);

            // A row without the right columns can't be shown.
            var bare = new DataTable();
            bare.Columns.Add("Sup", typeof(bool));
            // A row lacking the mapped columns throws an ArgumentException or a subclass.
            Assert.ThrowsAny<ArgumentException>(() => AdpaterQX.RowToTree(bare.Rows.Add(true), tree.Nodes));
        }

        [Fact]
        public void Expand_converters_turn_null_DBNull_and_bad_text_into_defaults()
        {
            Assert.Equal("", ((object)null).CString());
            Assert.Equal("", DBNull.Value.CString());
            Assert.Equal("1.5", 1.50m.CString());
            // Text with a decimal point gives 0, not 12 or 13.
            Assert.Equal(0, "12.5".CInt());
            Assert.Equal(1, true.CInt());
            Assert.Equal(0m, "abc".CDecimal());
            Assert.False("yes".CBool());
            // Text that is not a date falls back to today's date.
            Assert.Equal(DateTime.Now.Date, "not a date".CDateTime());
            Assert.Equal(new DateTime(2026, 1, 2), "2026-01-02".CDateTime());
        }

        [Fact]
        public void CopyToNewTable_copies_one_row_with_its_columns()
        {
            var dt = new DataTable("CkdT");
            dt.Columns.Add("bh", typeof(string));
            dt.Columns.Add("je", typeof(decimal));
            dt.Rows.Add("A1", 1m);
            dt.Rows.Add("A2", 2.5m);
            // The second row is copied: the result holds that row alone, with the source's column
            // names and types.
            var copy = dt.Rows[1].CopyToNewTable();
            Assert.Single(copy.Rows);
            Assert.Equal(typeof(decimal), copy.Columns["je"].DataType);
            Assert.Equal(("A2", 2.5m), ((string)copy.Rows[0]["bh"], (decimal)copy.Rows[0]["je"]));
        }
    }
}
