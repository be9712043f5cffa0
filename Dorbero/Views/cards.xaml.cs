/*
 * Rebuilds the policy card page each time it appears, from SessionService.UserPoliciesList. First,
 * a lookup on the exact policy count sets the height of scroll1. Then, on iOS or Android only, the
 * matching container is cleared and refilled with a head bar and one CardsFactory card per policy.
 * Cards follow a left, middle, right cycle by their 1-based position, except that counts 11 and 13
 * use three left cards and then only middle ones. Every card receives the policy it shows, its
 * position, and the full list of policy numbers and state codes. The iOS and Android builders are
 * line-for-line the same apart from the container, so a change to one has to be copied to the
 * other.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Dorbero.Models;
using Dorbero.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cards : ContentPage
    {
        public cards()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the session list directly, so a null list throws at Count before any layout is
        /// done.
        /// </summary>
        void MakeCards()
        {
            int policycount = SessionService.UserPoliciesList.Count;

            // Heights are picked by exact count, not by range: 1 gives 5, 3 gives 110, 10 gives
            // 215, and any unlisted count, such as 0, 6 or 30, gives 225.
            if (policycount == 15 ||
                policycount == 1  ||
                policycount == 2  ||
                policycount == 4  ||
                policycount == 5  ||
                policycount == 9 ||
                policycount == 17 ||
                policycount == 23 ||
                policycount == 26)
            {
                scroll1.HeightRequest = 5;
            }
            else if (policycount == 3  ||
                    policycount == 7  ||
                    policycount == 11 ||
                    policycount == 13)
            {
                scroll1.HeightRequest = 110;
            }
            else if (policycount == 21)
            {
                scroll1.HeightRequest = 120;
            }
            else if (policycount == 19 ||
                     policycount == 22 ||
                     policycount == 25)
            {
                     scroll1.HeightRequest = 130;
            }
            else if (policycount == 10 ||
                     policycount == 12
                    )
            {
                scroll1.HeightRequest = 215;
            }
            else
            {
                scroll1.HeightRequest = 225;
            }

            // DevicePlatform.ToString yields the names "iOS" and "Android". Any other platform
            // gets only the height change and no cards.
            switch (DeviceInfo.Platform.ToString())
            {
                case "iOS":
                    MakeCardsiOS();
                    break;
                case "Android":
                    MakeCardsDroid();
                    break;
                default:
                    break;
            }
        }

        void MakeCardsiOS()
        {
            // Clearing first keeps repeated OnAppearing calls from stacking duplicate cards; the
            // head bar is added before any card, so it sits at the top.
            containForIOS.Children.Clear();
            var MainView = CardsFactory.CreateFactory(CardsType.MainView).CreateHeadbar(this, 0);
            containForIOS.Children.Add(MainView);
            var userPoliciesList = SessionService.UserPoliciesList;

            int policycount = SessionService.UserPoliciesList.Count;

            //Getting policy numbers to submit and get detail policy information
            List<PolicyNumbersToSubmit> policyNumbersToSubmitList = new List<PolicyNumbersToSubmit>();
            // The full submission list, with every policy number and state code in list order, is
            // built before any card and passed to each card.
            foreach (var item in userPoliciesList)
            {
                PolicyNumbersToSubmit policyNumberToSubmit = new PolicyNumbersToSubmit();
                policyNumberToSubmit.PolicyNumber = item.Pol;
                policyNumberToSubmit.StateCode = item.Stt;
                policyNumbersToSubmitList.Add(policyNumberToSubmit);
            }

            // 11 and 13 policies never get a right card: 11 gives three left cards and eight
            // middle cards.
            if (policycount == 11)
            {
                for (int p = 1; p <= policycount; p++)
                {

                    if (p == 1 || p == 2 || p == 3)
                    {
                        CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                        continue;
                    }
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                }
                // Returning here skips the general three-column loop below.
                return;
            }
            else if (policycount == 13)
            {
                for (int p = 1; p <= policycount; p++)
                {

                    if (p == 1 || p == 2 || p == 3)
                    {
                        CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                        continue;
                    }
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                }
                return;
            }


            // The position p runs from 1, and p % 3 picks the column: 1 is left, 2 is middle and 0
            // is right. With 5 policies the order is left, middle, right, left, middle. With 0
            // policies the loop does not run, and only the head bar is shown.
            for (int p = 1; p <= policycount; p++)
            {

                if (p % 3 == 1)
                {
                    // p counts from 1, so the policy shown is userPoliciesList[p - 1].
                    CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                    continue;
                }
                if (p % 3 == 2)
                {
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                    continue;
                }
                CardsFactory.CreateFactory(CardsType.RightCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
            }
        }

        /// <summary>
        /// Same steps as MakeCardsiOS, but on containreload; the count lookup and the column rules
        /// must stay the same in both.
        /// </summary>
        void MakeCardsDroid()
        {
            containreload.Children.Clear();
            var MainView = CardsFactory.CreateFactory(CardsType.MainView).CreateHeadbar(this, 0);
            containreload.Children.Add(MainView);
            var userPoliciesList = SessionService.UserPoliciesList;

            int policycount = SessionService.UserPoliciesList.Count;

            //Getting policy numbers to submit and get detail policy information
            List<PolicyNumbersToSubmit> policyNumbersToSubmitList = new List<PolicyNumbersToSubmit>();
            foreach (var item in userPoliciesList)
            {
                PolicyNumbersToSubmit policyNumberToSubmit = new PolicyNumbersToSubmit();
                policyNumberToSubmit.PolicyNumber = item.Pol;
                policyNumberToSubmit.StateCode = item.Stt;
                policyNumbersToSubmitList.Add(policyNumberToSubmit);
            }

            // Same special case as on iOS: three left cards, then middle cards only, and the
            // general loop is skipped.
            if (policycount == 11)
            {
                for (int p = 1; p <= policycount; p++)
                {

                    if (p == 1 || p == 2 || p == 3)
                    {
                        CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                        continue;
                    }
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                }
                return;
            }
            else if (policycount == 13)
            {
                for (int p = 1; p <= policycount; p++)
                {

                    if (p == 1 || p == 2 || p == 3)
                    {
                        CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                        continue;
                    }
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                }
                return;
            }


            // Same cycle as on iOS: p % 3 == 1 is left, 2 is middle and 0 is right.
            for (int p = 1; p <= policycount; p++)
            {

                if (p % 3 == 1)
                {
                    CardsFactory.CreateFactory(CardsType.LeftCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                    continue;
                }
                if (p % 3 == 2)
                {
                    CardsFactory.CreateFactory(CardsType.MiddleCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
                    continue;
                }
                CardsFactory.CreateFactory(CardsType.RightCellCard).Create(this, userPoliciesList[p - 1], null, p, policyNumbersToSubmitList);
            }
        }

        /// <summary>
        /// Rebuilding on every appearance makes the page show the session's current policy list,
        /// not the list from when it was first created.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            MakeCards();
        }
    }
}
