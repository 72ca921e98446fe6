// Stands for the CRM server's sign-in services beside POST Auth: password recovery (the user's
// challenge question, a PIN sent to the user's e-mail, a new password), from
// data/passwordrecovery.json and users.json. The PIN is the one that the recovery record holds:
// the stand-in sends nothing.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class SignInRoutes
    {
        /// <summary>One user's way through recovery: asked, answered (PIN sent), PIN verified (reset token).</summary>
        class Recovery
        {
            public string UserName { get; set; }
            public bool Answered { get; set; }
            public string ResetToken { get; set; }
        }

        public static void Map(RouteGroupBuilder api, Store store)
        {
            // Challenge token -> recovery under way.
            ConcurrentDictionary<string, Recovery> recoveries = new ConcurrentDictionary<string, Recovery>();

            JsonObject LoginOf(string userName) => store.All("users").FirstOrDefault(user => string.Equals(Store.Text(user, "UserName"), userName, StringComparison.OrdinalIgnoreCase));
            JsonObject RecordOf(string userName) => store.All("passwordrecovery").FirstOrDefault(record => string.Equals(Store.Text(record, "UserName"), userName, StringComparison.OrdinalIgnoreCase));
            JsonObject Failed(string reason) => new JsonObject { ["success"] = false, ["failureReason"] = reason };

            // GET PasswordRecovery//{user} (the app puts a slash before the user) and PasswordRecovery//{user}/VerifyPin/{pin}.
            api.MapGet("SecuritySettings/PasswordRecovery/{**rest}", (string rest) =>
            {
                string[] parts = (rest ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 1)
                {
                    JsonObject record = RecordOf(parts[0]);
                    if (LoginOf(parts[0]) == null) return Program.Json(Failed("The user name was not found."));
                    if (record == null) return Program.Json(Failed("No recovery method is set up for this user."));
                    string token = Guid.NewGuid().ToString("N");
                    recoveries[token] = new Recovery { UserName = Store.Text(record, "UserName") };
                    return Program.Json(new JsonObject
                    {
                        ["success"] = true,
                        ["token"] = token,
                        ["questionText"] = Store.Text(record, "Question"),
                        ["canSkipQuestion"] = false,
                    });
                }
                if (parts.Length == 3 && parts[1].Equals("VerifyPin", StringComparison.OrdinalIgnoreCase))
                {
                    JsonObject record = RecordOf(parts[0]);
                    Recovery recovery = recoveries.Values.FirstOrDefault(entry => entry.Answered && string.Equals(entry.UserName, parts[0], StringComparison.OrdinalIgnoreCase));
                    if (record == null || recovery == null) return Program.Json(Failed("No recovery is under way for this user."));
                    if (Store.Text(record, "Pin") != parts[2])
                    {
                        JsonObject wrong = Failed("The PIN is not correct.");
                        wrong["pinSentTo"] = Store.Text(record, "PinSentTo");
                        return Program.Json(wrong);
                    }
                    recovery.ResetToken = Guid.NewGuid().ToString("N");
                    return Program.Json(new JsonObject { ["success"] = true, ["changePasswordRecoveryToken"] = recovery.ResetToken });
                }
                return Results.NotFound();
            });

            // The answer to the question: right, the PIN goes to the user; wrong, the question again.
            api.MapPost("SecuritySettings/PasswordRecovery/AnswerQuestion", async (HttpContext context) =>
            {
                JsonObject challenge = await Program.Body(context.Request) ?? new JsonObject();
                string token = Store.Text(challenge, "token") ?? "";
                if (!recoveries.TryGetValue(token, out Recovery recovery)) return Program.Json(Failed("The recovery has expired. Please begin again."));
                JsonObject record = RecordOf(recovery.UserName);
                if (!string.Equals(Store.Text(challenge, "answer")?.Trim(), Store.Text(record, "Answer"), StringComparison.OrdinalIgnoreCase))
                {
                    JsonObject again = Failed("The answer is not correct.");
                    again["token"] = token;
                    again["questionText"] = Store.Text(record, "Question");
                    return Program.Json(again);
                }
                recovery.Answered = true;
                return Program.Json(new JsonObject { ["success"] = true, ["token"] = token, ["pinSentTo"] = Store.Text(record, "PinSentTo") });
            });

            // The new password, for the token that a verified PIN gave; it must meet the password criteria.
            api.MapPost("SecuritySettings/PasswordRecovery/Reset", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request) ?? new JsonObject();
                string next = Store.Text(request, "NewPassword") ?? "";
                Recovery recovery = recoveries.Values.FirstOrDefault(entry => entry.ResetToken != null && entry.ResetToken == Store.Text(request, "RecoveryToken"));
                JsonObject criteria = store.All("passwordcriteria").FirstOrDefault();
                if (recovery == null) return Program.Json(Failed("The recovery has expired. Please begin again."));
                if (next.Length < Store.Number(criteria, "MinimumPasswordLength") || next.Length > Store.Number(criteria, "MaximumPasswordLength"))
                {
                    return Program.Json(Failed($"The password must be {Store.Number(criteria, "MinimumPasswordLength")} to {Store.Number(criteria, "MaximumPasswordLength")} characters long."));
                }
                JsonObject login = LoginOf(recovery.UserName);
                lock (store.Gate)
                {
                    login["Password"] = next;
                    login["PasswordExpired"] = false;
                }
                foreach (string token in recoveries.Where(pair => pair.Value == recovery).Select(pair => pair.Key).ToList())
                {
                    recoveries.TryRemove(token, out _);
                }
                return Program.Json(new JsonObject { ["success"] = true, ["failureReason"] = null });
            });
        }
    }
}
