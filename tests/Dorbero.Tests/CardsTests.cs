/*
 * Checks how the cards page lays out policy cards. Each test puts a chosen number of policies into
 * the session (P-1, P-2 and so on, all in state FL) and opens shell item 3. It then reads the rows
 * under containForIOS as card-type:policy strings, skipping the first child, which is a label.
 */
using System.Collections.Generic;
using System.Linq;
using Dorbero.Models;
using Dorbero.Services;
using Dorbero.Views;
using Xamarin.Forms;
using Xunit;

namespace Dorbero.Tests
{
    public class CardsTests
    {
        static cards ShowCards(int policies)
        {
            Ui.StartApp();
            SessionService.UserPoliciesList = Enumerable.Range(1, policies)
                .Select(n => new UserPolicy { Pol = "P-" + n, Stt = "FL" }).ToList();
            Ui.ShowItem(3);
            return Ui.WaitFor<cards>();
        }

        /// <summary>
        /// Each row of the container: its cards' cell types and policy numbers.
        /// </summary>
        static List<string> Rows(cards page) => Ui.Run(() => page.FindByName<StackLayout>("containForIOS").Children.Skip(1)
            .Select(row => string.Join(" ", ((StackLayout)row).Children.Select(card =>
                card.StyleId + ":" + ((Label)((StackLayout)((Frame)card).Content).Children[0]).Text)))
            .ToList());

        /// <summary>
        /// Expected scroll heights for 3, 12 and 6 policies do not follow the count in order: 6
        /// policies expect more height than 12.
        /// </summary>
        [Theory]
        [InlineData(3, 110)]
        [InlineData(12, 215)]
        [InlineData(6, 225)]
        public void ScrollHeightFollowsThePolicyCount(int policies, double height)
        {
            var page = ShowCards(policies);
            Assert.Equal(height, Ui.Run(() => page.FindByName<ScrollView>("scroll1").HeightRequest));
        }

        [Fact]
        public void CardsCycleLeftMiddleRight()
        {
            // Five policies fill one row left, middle, right with P-1 to P-3, and a second row
            // with P-4 and P-5.
            var page = ShowCards(5);
            Assert.Equal(new[] { "LeftCellCard:P-1 MiddleCellCard:P-2 RightCellCard:P-3", "LeftCellCard:P-4 MiddleCellCard:P-5" }, Rows(page));
            Assert.IsType<Label>(Ui.Run(() => page.FindByName<StackLayout>("containForIOS").Children[0]));
        }

        /// <summary>
        /// With eleven policies the layout changes: P-1 and P-2 stand alone in their rows, and the
        /// third row holds P-3 as a left card followed by eight middle cards, P-4 to P-11.
        /// </summary>
        [Fact]
        public void ElevenPoliciesHaveThreeLeftCardsThenMiddleOnes()
        {
            var rows = Rows(ShowCards(11));
            Assert.Equal(new[] { "LeftCellCard:P-1", "LeftCellCard:P-2" }, rows.Take(2));
            Assert.Equal("LeftCellCard:P-3 " + string.Join(" ", Enumerable.Range(4, 8).Select(n => "MiddleCellCard:P-" + n)), rows[2]);
        }

        /// <summary>
        /// Leaving for item 0 and coming back must not add a second set: four policies still give
        /// two rows holding four cards in all.
        /// </summary>
        [Fact]
        public void CardsAreRebuiltNotDoubledWhenThePageAppearsAgain()
        {
            var page = ShowCards(4);
            Ui.ShowItem(0);
            Ui.WaitFor<HomePage>();
            Ui.ShowItem(3);
            Ui.WaitFor<cards>();

            Assert.Equal(2, Rows(page).Count);
            Assert.Equal(4, Rows(page).Sum(row => row.Split(' ').Length));
        }
    }
}
