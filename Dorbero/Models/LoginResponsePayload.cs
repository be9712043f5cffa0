/*
 * Holds login results: two token strings, a cache flag and an array of route entries, each stored
 * through a set-only property.
 */
namespace Dorbero.Models
{
    /// <summary>
    /// route keeps two strings, c1 and c2, each in its own private field.
    /// </summary>
    public class route
    {
        string _c1;
        public string c1
        {
            set
            {
                _c1 = value;
            }
        }
        string _c2;
        public string c2
        {
            set
            {
                _c2 = value;
            }
        }
    }
    public class LoginResponsePayload
    {
        string _token;
        public string token
        {
            set
            {
                _token = value;
            }
        }
        string _xsrfToken;
        /// <summary>
        /// The public name xsrf_token differs from the field _xsrfToken, so callers must set the
        /// value through the underscored property name.
        /// </summary>
        public string xsrf_token
        {
            set
            {
                _xsrfToken = value;
            }
        }
        /// <summary>
        /// cache is a bool, so it reads false in the field until something sets it.
        /// </summary>
        bool _cache;
        public bool cache
        {
            set
            {
                _cache = value;
            }
        }
        route[] _routes;
        public route[] routes
        {
            set
            {
                _routes = value;
            }
        }
    }
}
