/*
 * Reads lottery draw results for three games from result web pages and pulls the numbers out with
 * regular expressions. For each game, a get_latest_number method fetches the current results page
 * and reports the highest draw number in its headers. A get_result method first looks for the
 * requested draw on that current page. If the draw is not there and is not newer than the latest,
 * it fetches the archive index and tries linked pages one by one, handing each to a parser. For
 * Loto6 and MiniLoto it tries range pages first and then per-game archive pages; for Loto7 it
 * tries only archive pages. Each parser fills parallel lists of main numbers, bonus numbers and
 * draw numbers from one page and copies the requested draw's numbers into result_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LOTO_WinChecker
{
    /// <summary>
    /// Has no fields of its own, so every call fetches its pages again and shares nothing with
    /// other calls.
    /// </summary>
    class lotoWeb:htmlRequest
    {
        /// <summary>
        /// Returns the largest draw number found in the six-column header cells of the Loto6 page;
        /// returns false with latest_number 0 when no header yields a number.
        /// </summary>
        public bool loto6_get_latest_number(out int latest_number)
        {
            latest_number = 0;
            int tmp;
            const string loto6StringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/loto6/index.html";
            // Group 2 captures the digits between the 第 and 回 parts of a header, so a header
            // 第1800回 gives 1800; an empty capture fails TryParse and is skipped.
            const string latestNumberPath = "(<th colspan=\"6\" class=\"alnCenter bgf7f7f7\">第)([0-9]*)(回</th>)";

            MatchCollection latestNumberCollect;

            string htmlSrc;
            // If the fetch fails, htmlSrc is empty, nothing matches, latest_number stays 0 and the
            // method returns false.
            getHtmlSource(loto6StringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            // The order of the scan does not matter here because Math.Max keeps the largest value;
            // headers 1801 and 1800 give 1801.
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest_number = Math.Max(tmp, latest_number);
                }
            }

            if (latest_number != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills result_data with six main numbers and then the bonus for draw number. Returns
        /// false after showing a message when number is newer than the latest draw, or when no
        /// fetched page holds it.
        /// </summary>
        public bool loto6_get_result( int number, out List<int> result_data)
        {
            int tmp;
            int latest = 0;
            const string loto6StringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/loto6/index.html";
            const string loto6BackNumber = "http://www.mizuhobank.co.jp/takarakuji/loto/backnumber/";
            const string latestNumberPath = "(<th colspan=\"6\" class=\"alnCenter bgf7f7f7\">第)([0-9]*)(回</th>)";
            // Group 2 is the range page file name, and groups 4 and 6 are the first and last draw
            // numbers of the span that page covers.
            const string latestPastPath = "(<td><a tabindex=\"200\" href=\"/takarakuji/loto/backnumber/)(loto6[0-9][0-9][0-9][0-9].html)(\">第)([0-9]*)(回～第)([0-9]*)(回</a></td>)";
            // Group 2 is the file name of an archive page whose link is labelled for this game.
            const string latestTwoPath = "(href=\"/takarakuji/loto/backnumber/)(lt6-[0-9]*[.]html)(\">ロト6</a>)";

            result_data = new List<int>();

            MatchCollection latestNumberCollect;
            MatchCollection htmlCollect;

            string htmlSrc;
            getHtmlSource(loto6StringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            // Scans the current page's headers from last to first. A header equal to number parses
            // this same page and returns at once, while latest tracks the highest draw seen, for
            // the check below.
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest = Math.Max(tmp, latest);
                    if (tmp == number)
                    {                        
                        get_loto6_list_from_src(htmlSrc, result_data, number);
                        return true;
                    }
                }
            }
            //抽選結果から最新の番号を取得する
            if (latest < number)
            {
                // Also reached when the current page cannot be fetched: latest stays 0, so any
                // positive number shows the message with 0.
                MessageBox.Show("最新回は" + latest.ToString()+ "です");
                return false;
            }
            
            //振込結果確認から最新の一つ前の回に対応した結果を見る
            getHtmlSource(loto6BackNumber + "index.html", Encoding.GetEncoding("utf-8"), out htmlSrc);
            // htmlSrc now holds the archive index, which serves both this range search and the
            // archive-link search that follows.
            getMatchSrc(htmlSrc, latestPastPath, out htmlCollect);
            // A link is skipped unless both of its bounds parse. The span is inclusive, so draw
            // 150 selects a link for draws 101 to 200, and that range page is then fetched and
            // parsed.
            for (int i = htmlCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(htmlCollect[i].Groups[4].Value, out tmp))
                {
                }
                else
                {
                    continue;
                }
                int tmp2;
                if (int.TryParse(htmlCollect[i].Groups[6].Value, out tmp2))
                {
                }
                else
                {
                    continue;
                }
                if (tmp <= number && number <= tmp2)
                {
                    string pageSrc;
                    getHtmlSource(loto6BackNumber + htmlCollect[i].Groups[2].Value, Encoding.GetEncoding("utf-8"), out pageSrc);
                    // When a range page does not hold the draw, the loop moves on to the earlier
                    // links instead of giving up.
                    if (get_loto6_list_from_src_backNumber(pageSrc, result_data, number))
                    {
                        return true;
                    }
                }
            }

            //振込結果確認から最新の二つ前の回に対応した結果を見る
            getMatchSrc(htmlSrc, latestTwoPath, out htmlCollect);
            // htmlSrc still holds the archive index here, because range pages are read into
            // pageSrc. Links are tried from the last one backwards, and the first page that
            // contains the draw ends the search.
            for (int i = htmlCollect.Count - 1; i >= 0; i--)
            {
                // Overwriting htmlSrc here does not affect the loop, because htmlCollect already
                // holds every link taken from the index.
                getHtmlSource(loto6BackNumber + htmlCollect[i].Groups[2].Value, Encoding.GetEncoding("utf-8"), out htmlSrc);
                if (get_loto6_list_from_src(htmlSrc, result_data, number))
                {
                    return true;
                }
            }

            // Reached when neither a range page nor an archive page yields the draw, which
            // includes the case where every fetch fails.
            MessageBox.Show("Webからの取得に失敗しました");
            return false;
        }

        /// <summary>
        /// Parses a range page, where matches come in page order: six plain number cells and one
        /// bonus cell per draw, plus one header per draw. Header i is paired with main entries 6i
        /// to 6i+5 and with bonus i, so the third header (i = 2) takes main entries 12 to 17.
        /// </summary>
        bool get_loto6_list_from_src_backNumber(string htmlSrc, List<int> result_data, int number)
        {
            MatchCollection collect;

            //まずその回の数字を格納する
            const string findWinNumber = "(<td>)([0-9][0-9])(</td>)";
            // Any cell that holds exactly two digits counts as a main number, so the six-per-draw
            // indexing holds only while these cells are the only such cells on the page.
            getMatchSrc(htmlSrc, findWinNumber, out collect);
            List<string> str_winNums = new List<string>();
            foreach(Match mc in collect)
            {
                str_winNums.Add(mc.Groups[2].Value);
            }

            //次にボーナス数を取得
            List<string> str_bonusNums = new List<string>();
            const string findBonusNumber = "(<td class=\"alnCenter green\">)([0-9][0-9])(</td>)";
            getMatchSrc(htmlSrc, findBonusNumber, out collect);
            foreach(Match mc in collect)
            {
                str_bonusNums.Add(mc.Groups[2].Value);
            }

            //ロト６回数取得
            List<string> str_loto6Number = new List<string>();
            // The single dot on each side matches one character before and after the digits, so
            // group 2 is just the draw number.
            const string findloto6Number = "(<th class=\"bgf7f7f7\">.)([0-9]+)(.</th>)";
            getMatchSrc(htmlSrc, findloto6Number, out collect);
            foreach (Match mc in collect)
            {
                str_loto6Number.Add(mc.Groups[2].Value);
            }

            int i;
            for(i = 0; i < str_loto6Number.Count; i++)
            {
                if(number == int.Parse(str_loto6Number[i]))
                {
                    // Copies the six main numbers in page order and then the bonus, which gives
                    // seven entries.
                    result_data.Add(int.Parse(str_winNums[i*6]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 1]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 2]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 3]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 4]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 5]));
                    result_data.Add(int.Parse(str_bonusNums[i]));

                    return true;
                }
            }
            // On false, result_data is left unchanged, so the caller can hand the same list to the
            // next page.
            return false;
        }

        /// <summary>
        /// Parses a current-format page. All three match lists are built from last to first, so
        /// index 0 is the last draw on the page. Because the main numbers are reversed too, draw
        /// i's numbers sit at 6i+5 down to 6i. With two draws A and B, the reversed mains read B6
        /// to B1 and then A6 to A1, and header index 0 is B.
        /// </summary>
        bool get_loto6_list_from_src(string htmlSrc, List<int> result_data, int number)
        {
            MatchCollection collect;

            //まずその回の数字を格納する
            const string findWinNumber = "(<td class=\"alnCenter extension\"><strong>)([0-9][0-9])(</strong></td>)";
            getMatchSrc(htmlSrc, findWinNumber, out collect);
            List<string> str_winNums = new List<string>();
            for(int i = collect.Count-1; i >= 0; --i)
            {
                str_winNums.Add(collect[i].Groups[2].Value);
            }

            //次にボーナス数を取得
            List<string> str_bonusNums = new List<string>();
            // The bonus cell wraps its number in parentheses, which the [(] and [)] classes match
            // literally.
            const string findBonusNumber = "(<td class=\"alnCenter extension green\"><strong>[(])([0-9][0-9])([)]</strong></td>)";
            getMatchSrc(htmlSrc, findBonusNumber, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_bonusNums.Add(collect[i].Groups[2].Value);
            }

            //ロト６回数取得
            List<string> str_loto6Number = new List<string>();
            const string findloto6Number = "(<th colspan=\"6\" class=\"alnCenter bgf7f7f7\">.)([0-9]+)(.</th>)";
            getMatchSrc(htmlSrc, findloto6Number, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_loto6Number.Add(collect[i].Groups[2].Value);
            }

            // Header i and bonus i both count from the last draw, and each draw has one bonus, so
            // the two lists stay paired.
            for (int i = 0; i < str_loto6Number.Count; i++)
            {
                if (number == int.Parse(str_loto6Number[i]))
                {
                    // Adding from index 6i+5 down to 6i undoes the reversal, so the six numbers
                    // come out in page order with the bonus last.
                    result_data.Add(int.Parse(str_winNums[i * 6 + 5]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 4]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 3]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 2]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 1]));
                    result_data.Add(int.Parse(str_winNums[i * 6 + 0]));
                    result_data.Add(int.Parse(str_bonusNums[i]));

                    return true;
                }
            }
            return false;

        }

        /*-----------------------------------------------------------
         *  loto7に関する機能
         *-----------------------------------------------------------
         */
        public bool loto7_get_latest_number(out int latest_number)
        {
            // Works like the Loto6 version but matches seven-column headers on the Loto7 page.
            latest_number = 0;
            int tmp;
            const string loto7StringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/loto7/index.html";
            const string latestNumberPath = "(<th colspan=\"7\" class=\"alnCenter bgf7f7f7\">第)([0-9]*)(回</th>)";

            MatchCollection latestNumberCollect;

            string htmlSrc;
            getHtmlSource(loto7StringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest_number = Math.Max(tmp, latest_number);
                }
            }

            if (latest_number != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as loto6_get_result, except that after the current page it only
        /// tries archive pages linked from the index, with no range-page search. On success,
        /// result_data gets seven main numbers and then two bonuses.
        /// </summary>
        public bool loto7_get_result(int number, out List<int> result_data)
        {
            int tmp;
            int latest = 0;
            const string loto7StringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/loto7/index.html";
            const string loto7BackNumber = "http://www.mizuhobank.co.jp/takarakuji/loto/backnumber/";
            const string latestNumberPath = "(<th colspan=\"7\" class=\"alnCenter bgf7f7f7\">第)([0-9]*)(回</th>)";
            const string latestTwoPath = "(href=\"/takarakuji/loto/backnumber/)(lt7-[0-9]*[.]html)(\">ロト7</a>)";

            result_data = new List<int>();

            MatchCollection latestNumberCollect;
            MatchCollection htmlCollect;

            string htmlSrc;
            getHtmlSource(loto7StringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest = Math.Max(tmp, latest);
                    if (tmp == number)
                    {
                        // The current page is parsed in place; its headers have already been
                        // matched above, so the draw is known to be listed there.
                        get_loto7_list_from_src(htmlSrc, result_data, number);
                        return true;
                    }
                }
            }
            //抽選結果から最新の番号を取得する
            if (latest < number)
            {
                // As with Loto6, latest is 0 here if the current page could not be fetched.
                MessageBox.Show("最新回は" + latest.ToString() + "です");
                return false;
            }
            
            //振込結果確認から最新の二つ前の回に対応した結果を見る
            getHtmlSource(loto7BackNumber + "index.html", Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestTwoPath, out htmlCollect);
            // Links are tried from the last one backwards; replacing htmlSrc inside the loop does
            // not change the links, which are already in htmlCollect.
            for (int i = htmlCollect.Count - 1; i >= 0; i--)
            {
                getHtmlSource(loto7BackNumber + htmlCollect[i].Groups[2].Value, Encoding.GetEncoding("utf-8"), out htmlSrc);
                if (get_loto7_list_from_src(htmlSrc, result_data, number))
                {
                    return true;
                }
            }

            // Reached when no linked archive page yields the draw.
            MessageBox.Show("Webからの取得に失敗しました");
            return false;
        }

        /// <summary>
        /// Parses a current-format page with seven main numbers and two bonuses per draw, with all
        /// lists reversed so index 0 is the last draw. For that last draw, page bonuses x and y
        /// become reversed entries 0 = y and 1 = x. Adding index 2i+1 and then 2i outputs x then y,
        /// which keeps page order.
        /// </summary>
        bool get_loto7_list_from_src(string htmlSrc, List<int> result_data, int number)
        {
            MatchCollection collect;

            //まずその回の数字を格納する
            const string findWinNumber = "(<strong>)([0-9][0-9])(</strong></td>)";
            getMatchSrc(htmlSrc, findWinNumber, out collect);
            List<string> str_winNums = new List<string>();
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_winNums.Add(collect[i].Groups[2].Value);
            }

            //次にボーナス数を取得
            List<string> str_bonusNums = new List<string>();
            const string findBonusNumber = "(<td class=\"extension alnCenter green\"><strong>[(])([0-9][0-9])([)]</strong></td>)";
            getMatchSrc(htmlSrc, findBonusNumber, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_bonusNums.Add(collect[i].Groups[2].Value);
            }

            //ロト７回数取得
            List<string> str_loto7Number = new List<string>();
            // Takes one entry per header that reads 第 followed by digits and 回</th>, with no
            // column or class check.
            const string loto7Number = "(第)([0-9]+)(回</th>)";
            getMatchSrc(htmlSrc, loto7Number, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_loto7Number.Add(collect[i].Groups[2].Value);
            }

            for (int i = 0; i < str_loto7Number.Count; i++)
            {
                if (number == int.Parse(str_loto7Number[i]))
                {
                    // Adds the seven main numbers from index 7i+6 down to 7i, which undoes the
                    // reversal and restores page order.
                    result_data.Add(int.Parse(str_winNums[i * 7 + 6]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 5]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 4]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 3]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 2]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 1]));
                    result_data.Add(int.Parse(str_winNums[i * 7 + 0]));
                    result_data.Add(int.Parse(str_bonusNums[i * 2 + 1]));
                    result_data.Add(int.Parse(str_bonusNums[i * 2]));
                    return true;
                }
            }
            return false;
        }

        /*-----------------------------------------------------------
         *  miniLotoに関する機能
         *-----------------------------------------------------------
         */
        public bool miniloto_get_latest_number(out int latest_number)
        {
            // Unlike the Loto6 and Loto7 versions, this header pattern has no column count or
            // class, so any 第…回</th> header on the page counts.
            latest_number = 0;
            int tmp;
            const string miniLotoStringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/miniloto/index.html";
            const string latestNumberPath = "(第)([0-9]*)(回</th>)";

            MatchCollection latestNumberCollect;

            string htmlSrc;
            getHtmlSource(miniLotoStringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest_number = Math.Max(tmp, latest_number);
                }
            }

            if (latest_number != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same search order as loto6_get_result: current page, then range pages, then
        /// archive pages. On success, result_data gets five main numbers and then one bonus.
        /// </summary>
        public bool miniloto_get_result(int number, out List<int> result_data)
        {
            int tmp;
            int latest = 0;
            const string miniLotoStringPath = "http://www.mizuhobank.co.jp/takarakuji/loto/miniloto/index.html";
            const string miniLotoBackNumber = "http://www.mizuhobank.co.jp/takarakuji/loto/backnumber/";
            const string latestNumberPath = "(第)([0-9]*)(回</th>)";
            const string latestPastPath = "(<td><a tabindex=\"200\" href=\"/takarakuji/loto/backnumber/)(loto[0-9][0-9][0-9][0-9].html)(\">第)([0-9]*)(回～第)([0-9]*)(回</a></td>)";
            const string latestTwoPath = "(href=\"/takarakuji/loto/backnumber/)(loto-[0-9]*[.]html)(\">ミニロト</a>)";

            result_data = new List<int>();

            MatchCollection latestNumberCollect;
            MatchCollection htmlCollect;

            string htmlSrc;
            getHtmlSource(miniLotoStringPath, Encoding.GetEncoding("utf-8"), out htmlSrc);
            getMatchSrc(htmlSrc, latestNumberPath, out latestNumberCollect);
            // A matching header on the current page is parsed there and returns at once; otherwise
            // latest holds the highest draw seen, for the range check.
            for (int i = latestNumberCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(latestNumberCollect[i].Groups[2].Value, out tmp))
                {
                    latest = Math.Max(tmp, latest);
                    if (tmp == number)
                    {
                        get_miniloto_list_from_src(htmlSrc, result_data, number);
                        return true;
                    }
                }
            }
            //抽選結果から最新の番号を取得する
            if (latest < number)
            {
                // Shows the latest draw number, which is 0 when the current page yielded no
                // header.
                MessageBox.Show("最新回は" + latest.ToString() + "です");
                return false;
            }

            //振込結果確認から最新の一つ前の回に対応した結果を見る
            getHtmlSource(miniLotoBackNumber + "index.html", Encoding.GetEncoding("utf-8"), out htmlSrc);
            // htmlSrc holds the archive index from here on, and the archive-link match below
            // reuses it.
            getMatchSrc(htmlSrc, latestPastPath, out htmlCollect);
            // Uses the same inclusive range test as Loto6. The range page is read into pageSrc, so
            // htmlSrc stays the index for the next search.
            for (int i = htmlCollect.Count - 1; i >= 0; i--)
            {
                if (int.TryParse(htmlCollect[i].Groups[4].Value, out tmp))
                {
                }
                else
                {
                    continue;
                }
                int tmp2;
                if (int.TryParse(htmlCollect[i].Groups[6].Value, out tmp2))
                {
                }
                else
                {
                    continue;
                }
                if (tmp <= number && number <= tmp2)
                {
                    string pageSrc;
                    getHtmlSource(miniLotoBackNumber + htmlCollect[i].Groups[2].Value, Encoding.GetEncoding("utf-8"), out pageSrc);
                    // When the range page lacks the draw, earlier links are still tried.
                    if (get_miniloto_list_from_src_backNumber(pageSrc, result_data, number))
                    {
                        return true;
                    }
                }
            }

            //振込結果確認から最新の二つ前の回に対応した結果を見る
            getMatchSrc(htmlSrc, latestTwoPath, out htmlCollect);
            for (int i = htmlCollect.Count - 1; i >= 0; i--)
            {
                // Each archive page replaces htmlSrc; the links were taken from the index before
                // this loop started.
                getHtmlSource(miniLotoBackNumber + htmlCollect[i].Groups[2].Value, Encoding.GetEncoding("utf-8"), out htmlSrc);
                if (get_miniloto_list_from_src(htmlSrc, result_data, number))
                {
                    return true;
                }
            }

            // Reached when no range or archive page yields the draw.
            MessageBox.Show("Webからの取得に失敗しました");
            return false;
        }

        /// <summary>
        /// Range-page parser like the Loto6 one, but with five main numbers per draw in page order:
        /// draw i takes entries 5i to 5i+4 and bonus i, so i = 1 takes entries 5 to 9.
        /// </summary>
        bool get_miniloto_list_from_src_backNumber(string htmlSrc, List<int> result_data, int number)
        {
            MatchCollection collect;

            //まずその回の数字を格納する
            const string findWinNumber = "(<td>)([0-9][0-9])(</td>)";
            getMatchSrc(htmlSrc, findWinNumber, out collect);
            List<string> str_winNums = new List<string>();
            foreach (Match mc in collect)
            {
                str_winNums.Add(mc.Groups[2].Value);
            }

            //次にボーナス数を取得
            List<string> str_bonusNums = new List<string>();
            const string findBonusNumber = "(<td class=\"alnCenter green\">)([0-9][0-9])(</td>)";
            getMatchSrc(htmlSrc, findBonusNumber, out collect);
            foreach (Match mc in collect)
            {
                str_bonusNums.Add(mc.Groups[2].Value);
            }

            //ミニロト回数取得
            List<string> str_miniLotoNumber = new List<string>();
            const string findMiniLotoNumber = "(<th class=\"bgf7f7f7\">.)([0-9]+)(.</th>)";
            getMatchSrc(htmlSrc, findMiniLotoNumber, out collect);
            foreach (Match mc in collect)
            {
                str_miniLotoNumber.Add(mc.Groups[2].Value);
            }

            int i;
            for (i = 0; i < str_miniLotoNumber.Count; i++)
            {
                if (number == int.Parse(str_miniLotoNumber[i]))
                {
                    // Copies the five main numbers in page order and then the bonus, which gives
                    // six entries.
                    result_data.Add(int.Parse(str_winNums[i * 5]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 1]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 2]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 3]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 4]));
                    result_data.Add(int.Parse(str_bonusNums[i]));

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Current-page parser with all lists reversed, as in the Loto6 version. Draw i's five
        /// numbers sit at 5i+4 down to 5i, and they are added from high to low to restore page
        /// order, followed by bonus i.
        /// </summary>
        bool get_miniloto_list_from_src(string htmlSrc, List<int> result_data, int number)
        {
            MatchCollection collect;

            //まずその回の数字を格納する
            const string findWinNumber = "(<strong>)([0-9][0-9])(</strong></td>)";
            getMatchSrc(htmlSrc, findWinNumber, out collect);
            List<string> str_winNums = new List<string>();
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_winNums.Add(collect[i].Groups[2].Value);
            }

            //次にボーナス数を取得
            List<string> str_bonusNums = new List<string>();
            // Same strong-cell form as the main numbers, but with parentheses around the digits,
            // so the two patterns never match the same cell.
            const string findBonusNumber = "(<strong>[(])([0-9][0-9])([)]</strong></td>)";
            getMatchSrc(htmlSrc, findBonusNumber, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_bonusNums.Add(collect[i].Groups[2].Value);
            }

            //ミニロト回数取得
            List<string> str_miniLotoNumber = new List<string>();
            const string findMiniLotoNumber = "(第)([0-9]+)(回</th>)";
            getMatchSrc(htmlSrc, findMiniLotoNumber, out collect);
            for (int i = collect.Count - 1; i >= 0; --i)
            {
                str_miniLotoNumber.Add(collect[i].Groups[2].Value);
            }

            for (int i = 0; i < str_miniLotoNumber.Count; i++)
            {
                if (number == int.Parse(str_miniLotoNumber[i]))
                {
                    // Adding from 5i+4 down to 5i undoes the reversal, so the numbers come out in
                    // page order with the bonus last.
                    result_data.Add(int.Parse(str_winNums[i * 5 + 4]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 3]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 2]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 1]));
                    result_data.Add(int.Parse(str_winNums[i * 5 + 0]));
                    result_data.Add(int.Parse(str_bonusNums[i]));

                    return true;
                }
            }
            return false;
        }

    }
}
