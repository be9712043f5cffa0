// Stand-in for the mobile backend and the payment service: a small HTTP server on 127.0.0.1 that
// answers only the calls the app makes, each answer computed from its data file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace Backend
{
    public class BackendServer
    {
        const string Json = "application/json";

        readonly JsonArray users;
        readonly HttpListener listener = new HttpListener();
        int integrationRequests;

        public string Url { get; }

        BackendServer(string dataFile, int port)
        {
            users = JsonNode.Parse(File.ReadAllText(dataFile))["users"].AsArray();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
        }

        /// <summary>
        /// Starts serving the data file on the port, on a background thread.
        /// </summary>
        public static BackendServer Start(int port, string dataFile = null)
        {
            var server = new BackendServer(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"), port);
            server.listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : 5080;
            var server = Start(port);
            Console.WriteLine("backend stand-in on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                int status = 200;
                string body;
                string type = Json;
                try
                {
                    (status, body, type) = Answer(context.Request);
                }
                catch (Exception e)
                {
                    (status, body) = (400, Error(e.Message));
                }
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = type + "; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Error(string message) => new JsonObject { ["error"] = message }.ToJsonString();

        JsonNode User(string email) => users.FirstOrDefault(u => (string)u["email"] == email);

        (int, string, string) Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            JsonNode posted = request.HasEntityBody
                ? JsonNode.Parse(new StreamReader(request.InputStream).ReadToEnd())
                : null;
            switch (request.HttpMethod + " " + path)
            {
                case "POST /api/login":
                    var user = User((string)posted["email"]);
                    if (user == null || (string)user["password"] != (string)posted["password"])
                    {
                        return (401, Error("unknown e-mail or wrong password"), Json);
                    }
                    var policies = user["policies"].AsArray();
                    var reply = new JsonObject
                    {
                        ["user"] = new JsonObject
                        {
                            ["loginname"] = (string)user["email"],
                            ["fullPolicyNumber"] = policies.Count > 0 ? (string)policies[0]["Pol"] : null
                        },
                        ["policies"] = policies.DeepClone()
                    };
                    return (200, reply.ToJsonString(), Json);
                case "GET /api/users/exists":
                    var exists = User(request.QueryString["email"]) != null;
                    return (200, new JsonObject { ["exists"] = exists }.ToJsonString(), Json);
                case "GET /api/Payment/pending_quote":
                    var quote = User(request.QueryString["email"])?["quote"];
                    return quote == null ? (404, Error("no pending quote"), Json) : (200, quote.ToJsonString(), Json);
                case "POST /api/Payment/send_payment":
                    return SendPayment(posted, request.Url.GetLeftPart(UriPartial.Authority));
                case "GET /api/Payment/page":
                    var q = request.QueryString;
                    return (200, "<html><body><p>Payment of quote " + WebUtility.HtmlEncode(q["application_quote_id"])
                        + " with plan " + WebUtility.HtmlEncode(q["payment_plan_id"]) + "</p><a href=\"/api/Payment/return?integration_request_id="
                        + WebUtility.HtmlEncode(q["integration_request_id"]) + "\">Back to the app</a></body></html>", "text/html");
                case "GET /api/Payment/return":
                    return (200, "<html><body><p>Payment done.</p></body></html>", "text/html");
                default:
                    return (404, Error("no such call"), Json);
            }
        }

        /// <summary>
        /// Checks the posted quote and plan against the data and answers the payment page's address
        /// for a new integration request.
        /// </summary>
        (int, string, string) SendPayment(JsonNode posted, string baseUrl)
        {
            var quote = users.Select(u => u["quote"]).FirstOrDefault(q => q != null
                && q["iInsureSoftQId"].ToString() == (string)posted["application_quote_id"]
                && q["iAspireUserID"].ToString() == (string)posted["userId"]);
            if (quote == null)
            {
                return (404, Error("no such quote"), Json);
            }
            if ((string)quote["status"] != "pending")
            {
                return (409, Error("quote is " + (string)quote["status"]), Json);
            }
            var plan = quote["PaymentPlans"].AsArray().FirstOrDefault(p => p["iPaymentPlanId"].ToString() == (string)posted["payment_plan_id"]);
            if (plan == null)
            {
                return (404, Error("no such payment plan"), Json);
            }
            int id = Interlocked.Increment(ref integrationRequests);
            string address = baseUrl + "/api/Payment/page?integration_request_id=" + id
                + "&application_quote_id=" + quote["iInsureSoftQId"] + "&payment_plan_id=" + plan["iPaymentPlanId"]
                + "&stage_status_id=" + WebUtility.UrlEncode((string)posted["stage_status_id"]);
            return (200, new JsonArray(new JsonObject { ["msg"] = address }).ToJsonString(), Json);
        }
    }
}
