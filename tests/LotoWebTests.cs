/*
 * Calls lotoWeb's three parallel lookups directly against the site that SiteFixture serves,
 * checking latest draw numbers, result lists and the message boxes each call shows. A result list
 * is expected as the main numbers in page order, followed by the bonus numbers. A failing result
 * lookup is expected to return false, leave an empty list and show exactly one message.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace LOTO_WinChecker.Tests
{
    [Collection("site")]
    public class LotoWebTests
    {
        /// <summary>
        /// Any lottery name other than loto6 or loto7 selects the third lookup.
        /// </summary>
        static bool GetResult(string lottery, int number, out List<int> result_data)
        {
            var web = new lotoWeb();
            switch (lottery)
            {
                case "loto6": return web.loto6_get_result(number, out result_data);
                case "loto7": return web.loto7_get_result(number, out result_data);
                default: return web.miniloto_get_result(number, out result_data);
            }
        }

        [Fact]
        public void LatestNumbersAreTheHighestDrawOnEachLatestPage()
        {
            var web = new lotoWeb();
            int latest;
            Assert.True(web.loto6_get_latest_number(out latest));
            Assert.Equal(9, latest);
            Assert.True(web.loto7_get_latest_number(out latest));
            Assert.Equal(7, latest);
            Assert.True(web.miniloto_get_latest_number(out latest));
            Assert.Equal(8, latest);
        }

        /// <summary>
        /// For loto6 draw 5 the expected list ends 40, 36, so main numbers keep page order and are
        /// not sorted, and the bonus number comes last.
        /// </summary>
        [Theory]
        [InlineData("loto6", 8, new[] { 2, 4, 17, 19, 22, 26, 36 })]              // latest page
        [InlineData("loto6", 2, new[] { 2, 8, 14, 21, 23, 38, 42 })]              // range page loto60001
        [InlineData("loto6", 5, new[] { 1, 3, 5, 9, 18, 40, 36 })]                // lt6-5, after dead range link and lt6-6
        [InlineData("loto7", 6, new[] { 6, 10, 11, 12, 13, 19, 37, 4, 20 })]      // latest page
        [InlineData("loto7", 1, new[] { 5, 6, 13, 21, 26, 28, 36, 18, 35 })]      // lt7-1, after lt7-3
        [InlineData("miniloto", 7, new[] { 10, 14, 24, 28, 29, 26 })]             // latest page
        [InlineData("miniloto", 2, new[] { 3, 8, 14, 17, 22, 26 })]               // range page loto0001
        [InlineData("miniloto", 5, new[] { 4, 20, 28, 29, 30, 14 })]              // loto-5, after dead range link
        public void ResultHoldsMainNumbersInPageOrderThenBonus(string lottery, int number, int[] expected)
        {
            List<int> result_data = null;
            // Wrapping the call closes any message box it would show, so a stray box cannot block
            // the test, and the collected texts must be empty.
            var messages = SiteFixture.ClosingMessageBoxes(() => Assert.True(GetResult(lottery, number, out result_data)));
            Assert.Empty(messages);
            Assert.Equal(expected, result_data);
        }

        [Theory]
        [InlineData("loto6", 10, "最新回は9です")]
        [InlineData("loto6", 4, "Webからの取得に失敗しました")]
        [InlineData("loto7", 8, "最新回は7です")]
        [InlineData("loto7", 4, "Webからの取得に失敗しました")]
        [InlineData("miniloto", 9, "最新回は8です")]
        [InlineData("miniloto", 4, "Webからの取得に失敗しました")]
        public void DrawPastTheLatestOrOnNoPageIsFalseWithMessage(string lottery, int number, string message)
        {
            List<int> result_data = null;
            var messages = SiteFixture.ClosingMessageBoxes(() => Assert.False(GetResult(lottery, number, out result_data)));
            Assert.Equal(new[] { message }, messages);
            // Even on failure result_data comes back non-null and empty.
            Assert.Empty(result_data);
        }

        [Fact]
        public void FailedFetchGivesFalseAndZero()
        {
            IWebProxy site = WebRequest.DefaultWebProxy;
            // Routes every request through a loopback proxy on port 1, where nothing is expected
            // to answer, so each fetch fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                var web = new lotoWeb();
                int latest;
                Assert.False(web.loto6_get_latest_number(out latest));
                Assert.Equal(0, latest);
                Assert.False(web.loto7_get_latest_number(out latest));
                Assert.Equal(0, latest);
                Assert.False(web.miniloto_get_latest_number(out latest));
                Assert.Equal(0, latest);
                List<int> result_data = null;
                var messages = SiteFixture.ClosingMessageBoxes(() => Assert.False(web.loto6_get_result(1, out result_data)));
                // With no latest number fetched, the result lookup reports the latest draw as 0
                // and returns false.
                Assert.Equal(new[] { "最新回は0です" }, messages);
                Assert.Empty(result_data);
            }
            finally
            {
                // Restores the fixture's proxy so that later tests in the collection still reach
                // the site.
                WebRequest.DefaultWebProxy = site;
            }
        }
    }
}
