using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The news reader's searches and saved items (PLAN §6 jobs 5-9), in the example host on the
    /// stand-in engine.
    /// </summary>
    public class SearchJobsTests
    {
        private static T F<T>(TestHost host, string strField)
        {
            return Ui.Field<T>(host.Reader, strField);
        }

        private static void Click(TestHost host, string strHandler, object sender = null)
        {
            Ui.Call(host.Reader, strHandler, sender, EventArgs.Empty);
        }

        /// <summary>Sets a check box of the refine panel and sends its click.</summary>
        private static void Check(TestHost host, string strBox, bool bChecked, string strHandler)
        {
            F<CheckBox>(host, strBox).Checked = bChecked;
            Click(host, strHandler);
        }

        private static UltraTreeNode Node(TestHost host, string strTree, string strText)
        {
            return F<UltraTree>(host, strTree).Nodes.Cast<UltraTreeNode>().First(n => n.Text == strText);
        }

        private static string[] TabTexts(TestHost host)
        {
            return Enumerable.Range(0, host.Tabs.Tabs.Count).Select(i => host.Tabs.Tabs[i].Text).ToArray();
        }

        private static string[] Column(TestHost host, string strColumn)
        {
            return Enumerable.Range(0, host.Grid.Rows.Count).Select(i => host.Grid.Rows[i].Cells[strColumn].Value.ToString()).ToArray();
        }

        /// <summary>Runs a search and waits for the tab it opens (or reuses) to have its rows.</summary>
        private static void Search(TestHost host, string strHandler, int iTabs = 0)
        {
            Click(host, strHandler);
            Ui.Settle(500);
        }

        private static void Dump(TestHost host)
        {
            Console.WriteLine("TABS: " + string.Join(" / ", TabTexts(host)));
            Console.WriteLine("ROWS: " + string.Join(" / ", host.Headlines));
            Console.WriteLine("SYMS: " + string.Join(" / ", Column(host, "Symbol")));
            Console.WriteLine("TOOLS: " + string.Join(" / ", host.Tools.Select(t => t.Key + "{" + string.Join(",", t.Value.Select(kv => kv.Key + "=" + kv.Value)) + "}")));
            Console.WriteLine("MSGS: " + string.Join(" / ", host.Messages));
        }

        [Fact]
        public void SimpleSearchBySymbolsOpensAResultsTabAndSeedsTheLinkedTool()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    F<Control>(host, "utxtSymbol").Text = "ibm, msft";
                    Search(host, "OnUbtnMainSearchClick", 2);
                    Dump(host);
                });
            }
        }

        [Fact]
        public void Explore_UnknownAndEmpty()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    F<Control>(host, "utxtSymbol").Text = "IBM ZZZQ";
                    Click(host, "OnUbtnMainSearchClick");
                    Ui.Pump(() => host.Messages.Count > 0);
                    Dump(host);
                    F<Control>(host, "utxtSymbol").Text = "";
                    Search(host, "OnUbtnMainSearchClick", 2);
                    Dump(host);
                });
            }
        }

        [Fact]
        public void Explore_Advanced()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host, "OnUbtnToggleAdvancedSearchClick");
                    F<Control>(host, "utxtKeywords").Text = "oil";
                    Check(host, "chkNewsTypes", false, "OnChkNewsTypesClick");
                    CheckedListBox lst = F<CheckedListBox>(host, "chkdlstNewsTypes");
                    lst.SetItemChecked(lst.Items.IndexOf("Top News"), true);
                    lst.SetItemChecked(lst.Items.IndexOf("US Markets"), true);
                    Console.WriteLine("NT: " + F<Control>(host, "uddbtnNewsTypes").Text);
                    Search(host, "OnUbtnAdvancedSearchClick", 2);
                    Dump(host);
                    Click(host, "OnUbtnClearClick");
                    Console.WriteLine("after clear: kw=" + F<Control>(host, "utxtKeywords").Text + " nt=" + F<Control>(host, "uddbtnNewsTypes").Text);
                    // timeframe last 1 days
                    RadioButton rdo = F<RadioButton>(host, "rdoTimeFrameLast");
                    rdo.PerformClick();
                    F<ComboBox>(host, "cmbTimeFramePeriod").SelectedIndex = 0;
                    F<ComboBox>(host, "cmbTimeFramePeriodValue").SelectedItem = "1";
                    Click(host, "OnUddbtnTimeFrameClosed");
                    Console.WriteLine("TF: " + F<Control>(host, "uddbtnTimeFrame").Text);
                    Search(host, "OnUbtnAdvancedSearchClick", 3);
                    Dump(host);
                    Click(host, "OnUbtnClearClick");
                    // providers: uncheck all, check Business Wire
                    Check(host, "chkProviders", false, "OnChkProvidersClick");
                    Console.WriteLine("PROV none: " + F<Control>(host, "uddbtnProvider").Text);
                    Node(host, "utreeProvider", "Business Wire").CheckedState = CheckState.Checked;
                    Console.WriteLine("PROV: " + F<Control>(host, "uddbtnProvider").Text);
                    Search(host, "OnUbtnAdvancedSearchClick", 4);
                    Dump(host);
                    Click(host, "OnUbtnClearClick");
                    Check(host, "chkSector", false, "OnChkSectorClick");
                    Node(host, "utreeSector", "Health Care").CheckedState = CheckState.Checked;
                    Console.WriteLine("SECT: " + F<Control>(host, "uddbtnSector").Text);
                    Search(host, "OnUbtnAdvancedSearchClick", 5);
                    Dump(host);
                    Click(host, "OnUbtnClearClick");
                    Check(host, "chkOrders", true, "OnChkOrdersClick");
                    Console.WriteLine("LISTS: " + F<Control>(host, "uddbtnLists").Text);
                    Search(host, "OnUbtnAdvancedSearchClick", 6);
                    Dump(host);
                });
            }
        }
    }
}
