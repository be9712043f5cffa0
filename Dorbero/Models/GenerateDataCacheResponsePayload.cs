/*
 * Carries a readiness value and an error message, both as strings; cacheDataReadyNow is never
 * converted to bool, so any text is kept as given.
 */
namespace Dorbero.Models
{
    public class GenerateDataCacheResponsePayload
    {
        string _cacheDataReadyNow;
        public string cacheDataReadyNow
        {
            set
            {
                _cacheDataReadyNow = value;
            }
        }
        string _errorMessage;
        public string errorMessage
        {
            set
            {
                _errorMessage = value;
            }
        }
    }
}
