/*
 * Lists the stages of a payment from None to Error. None is the first member, with value 0, so it
 * is the default.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Models;
using Dorbero.Services;
using Xamarin.Essentials;
using static Dorbero.Models.allServices.AppResponse;

namespace Dorbero.Views
{
    public enum PaymentProgress
    {
        None,
        PaymentMethodAccepted,
        PaymentMade,
        PaymentPosted,
        PaymentVoided,
        PaymentUnableToVoid,
        Error
    }

}
