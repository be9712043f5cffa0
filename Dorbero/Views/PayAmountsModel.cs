/*
 * Pairs a description with an amount, both write-only from outside.
 */
using Dorbero.Services;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    public class PayAmountsModel
    {
        public string desc { private get; set; }
        public string amount { private get; set; }
    }
}
