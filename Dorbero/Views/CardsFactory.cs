using System.Collections.Generic;
using Dorbero.Models;
using Xamarin.Forms;

namespace Dorbero.Views
{
    /// <summary>
    /// Builds the ID cards page's head bar and cards. A left cell starts a new row of the page's
    /// container; a middle or right cell joins the last row.
    /// </summary>
    public class CardsFactory
    {
        readonly CardsType type;

        CardsFactory(CardsType type)
        {
            this.type = type;
        }

        public static CardsFactory CreateFactory(CardsType type)
        {
            return new CardsFactory(type);
        }

        public Xamarin.Forms.View CreateHeadbar(cards page, int selected)
        {
            return new Label { Text = "ID cards", FontAttributes = FontAttributes.Bold };
        }

        /// <summary>
        /// Adds the card of one policy, showing its number and state, to the container for this
        /// platform.
        /// </summary>
        public void Create(cards page, UserPolicy policy, IdCardsResponsePayload details, int position, List<PolicyNumbersToSubmit> policyNumbersToSubmit)
        {
            var container = Device.RuntimePlatform == Device.iOS ? page.containForIOS : page.containreload;
            var card = new Frame
            {
                StyleId = type.ToString(),
                Content = new StackLayout
                {
                    Children =
                    {
                        new Label { Text = policy.Pol },
                        new Label { Text = policy.Stt }
                    }
                }
            };
            var lastRow = container.Children.Count > 0 ? container.Children[container.Children.Count - 1] as StackLayout : null;
            if (type == CardsType.LeftCellCard || lastRow == null)
            {
                lastRow = new StackLayout { Orientation = StackOrientation.Horizontal };
                container.Children.Add(lastRow);
            }
            lastRow.Children.Add(card);
        }
    }
}
