/*
 * Declares two enums: build types UAT and PROD, and payment processors OneInc and TransPay. The
 * file has no logic.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Models;
using Xamarin.Essentials;
using static Dorbero.Models.allServices.AppResponse;
using Dorbero.Views;

namespace Dorbero.Services
{
    public enum BuildTypeEnum
    {
        UAT,
        PROD
    }
    public enum PayProcesserEnum
    {
        OneInc,
        TransPay
    }
}
