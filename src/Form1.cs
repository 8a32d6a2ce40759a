/*
 * Turns the combo box choice into one of three parallel lotoWeb calls, then either fills the draw
 * box with the latest draw number or writes a draw's numbers into labelResult. The combo index
 * picks both the lookup and how many leading numbers count as main numbers, so the latest-draw
 * button can fill the box that the result button then reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LOTO_WinChecker
{
    /// <summary>
    /// Main window: the chosen lottery's latest draw number, and the winning numbers of the draw
    /// in the box, read through lotoWeb.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// One lotoWeb instance serves both buttons for the whole life of the form.
        /// </summary>
        lotoWeb web = new lotoWeb();

        public Form1()
        {
            InitializeComponent();
            // Selecting index 0 at start keeps SelectedIndex from being -1, which both switches
            // below would send to their default branch.
            comboBoxLoto.SelectedIndex = 0;
        }

        private void buttonLatest_Click(object sender, EventArgs e)
        {
            int latest_number;
            bool ok;
            switch (comboBoxLoto.SelectedIndex)
            {
                case 0: ok = web.loto6_get_latest_number(out latest_number); break;
                case 1: ok = web.loto7_get_latest_number(out latest_number); break;
                default: ok = web.miniloto_get_latest_number(out latest_number); break;
            }
            if (ok)
            {
                textBoxNumber.Text = latest_number.ToString();
            }
            else
            {
                MessageBox.Show("最新回の取得に失敗しました");
            }
        }

        private void buttonResult_Click(object sender, EventArgs e)
        {
            int number;
            // Clearing first means that a bad number or a failed lookup leaves the label empty
            // instead of showing the previous draw.
            labelResult.Text = "";
            if (!int.TryParse(textBoxNumber.Text, out number))
            {
                MessageBox.Show("回号を数字で入力してください");
                return;
            }

            //本数字の数: ロト6は6個、ロト7は7個、ミニロトは5個で、残りがボーナス数字
            List<int> result_data;
            bool ok;
            int mainCount;
            switch (comboBoxLoto.SelectedIndex)
            {
                case 0: ok = web.loto6_get_result(number, out result_data); mainCount = 6; break;
                case 1: ok = web.loto7_get_result(number, out result_data); mainCount = 7; break;
                default: ok = web.miniloto_get_result(number, out result_data); mainCount = 5; break;
            }
            // An empty list counts as failure here; this handler itself shows no message for a
            // failed lookup.
            if (ok && result_data.Count > 0)
            {
                // Example: a list of 5,6,13,21,26,28,36,18,35 with mainCount 7 gives main numbers
                // 05 06 13 21 26 28 36 and bonus numbers (18) (35).
                labelResult.Text = "本数字: " + string.Join(" ", result_data.Take(mainCount).Select(n => n.ToString("00")))
                    + "  ボーナス数字: " + string.Join(" ", result_data.Skip(mainCount).Select(n => "(" + n.ToString("00") + ")"));
            }
        }
    }
}
