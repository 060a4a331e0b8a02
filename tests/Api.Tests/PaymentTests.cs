/*
 * Tests of the Api's payment flow for taking an offering, the lesson's course that a learner pays
 * for. Mellat goes through PaymentGatewayClient, and SIPA goes through a SipaTokenService on a
 * free local port that the Api is pointed at. Each test creates an offering with a price and a new
 * Student, asks the Api for a payment, and reads the Payment.Payment row to check its status and
 * sale reference. The tests replay the bank's answer or mark the payment paid on the gateway side,
 * and check that SuccessTakeCourse enrolls the payer only once the payment is paid and covers the
 * price. The last test checks that the report and a payment's info are shown only to the payer.
 */
using System.Net;
using System.Net.Sockets;
using Dapper;
using Framework.Enums;
using MellatService;
using SipaTokenStandIn;
using static Api.Tests.Catalogue;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>
/// Paying for an offering through Mellat (the stand-in gateway client) and SIPA (the token service stand-in on a free
/// port), the payment report and a payment's info, through the Api.
/// </summary>
[Collection(ApiCollection.Name)]
public class PaymentTests(ApiFixture api)
{
    /// <summary>
    /// Each call creates a new Student, so every test, and every second payer in a test, has its
    /// own single payment row.
    /// </summary>
    private (int UserId, HttpClient Client) Payer() => User(api, "Student");

    /// <summary>
    /// Asks the Api to complete taking the offering with a sale reference, and returns the Api's
    /// status code.
    /// </summary>
    private static async Task<int> SuccessTakeCourse(HttpClient payer, int takeCourseId, string saleRefrenceId) =>
        Status(await Post(payer, "/api/TakeCourse/SuccessTakeCourse", new { takeCourseId, saleRefrenceId }));

    /// <summary>
    /// QuerySingle expects exactly one payment for the user, so each payer makes only one payment
    /// request.
    /// </summary>
    private (int PaymentId, int? Status, string SaleRefrenceId) Payment(int userId)
    {
        using var connection = api.Open();
        return connection.QuerySingle<(int, int?, string)>("SELECT PaymentId, PaymentStatus, SaleRefrenceId FROM Payment.Payment WHERE UserId = @userId", new { userId });
    }

    /// <summary>What the bank posts to the result page; answers where the page sends the user.</summary>
    private async Task<string> GatewayAnswer(int presentedLessonId, int takeCourseId, params (string, string)[] form)
    {
        // Posts as anonymous form data to the result page with the lesson and offering in the
        // path, in the way the tests replay the bank's answer. The page must answer with a
        // redirect, and its Location is returned.
        var response = await api.Anonymous().PostAsync($"/api/PaymentResult/{presentedLessonId}/{takeCourseId}",
            new FormUrlEncodedContent(form.Select(a => new KeyValuePair<string, string>(a.Item1, a.Item2))));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return response.Headers.Location!.ToString();
    }

    [Fact]
    public async Task Mellat_payment_is_requested_its_answer_written_and_the_offering_taken_once_paid()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var takeCourseId = TakeCourse(api, presentedLessonId, price: 100);
        var (userId, payer) = Payer();

        // The price 100 matches the offering, and provider 1 selects Mellat. The refId returned is
        // what the bank's answer must carry back.
        var request = await Post(payer, "/api/Payment/Mellat", new { takeCourseId, presentedLessonId, price = 100, paymentProvider = 1 });
        Assert.Equal((int)EBaseMessageStatusCode.DefaultSuccess, Status(request));
        var refId = request.GetProperty("refId").GetString();
        var (paymentId, status, _) = Payment(userId);
        // Before any answer from the bank, the test expects the payment's status to be -100.
        Assert.Equal(-100, status);
        // The row must store 1000 as the amount for a price of 100, the refId, deposit number 1
        // and a link to the offering.
        using (var connection = api.Open())
            Assert.Equal((1000f, refId, "1", takeCourseId), connection.QuerySingle<(float, string, string, int)>(
                "SELECT p.Amount, p.ReferenceNumber, p.DepositNumber, t.TakeCourseId FROM Payment.Payment p JOIN Payment.TakeCourcePayment t ON t.PaymentId = p.PaymentId WHERE p.PaymentId = @paymentId", new { paymentId }));

        // The answer sends RefId, result code 0, the payment id as the sale order and sale
        // reference 555. The same form is posted again after the payment is marked paid.
        var answer = new[] { ("RefId", refId), ("ResCode", "0"), ("SaleOrderId", paymentId.ToString()), ("SaleReferenceId", "555") };
        // While the gateway does not report the payment paid, the redirect path ends with sale
        // reference 555 and status 43, and 43 is written to the row. Taking the offering is
        // refused.
        Assert.Equal($"/PaymentResult/{presentedLessonId}/{takeCourseId}/555/43", await GatewayAnswer(presentedLessonId, takeCourseId, answer));
        Assert.Equal(43, Payment(userId).Status);
        Assert.Equal((int)EBaseMessageStatusCode.TransactionError, await SuccessTakeCourse(payer, takeCourseId, "555"));
        Assert.False(Enrolled(api, userId, takeCourseId));

        // Marks the payment paid on the gateway client. Replaying the same answer must then give
        // status 0, store 555 as the sale reference and let SuccessTakeCourse enroll the payer.
        PaymentGatewayClient.SetPaid(paymentId);
        Assert.Equal($"/PaymentResult/{presentedLessonId}/{takeCourseId}/555/0", await GatewayAnswer(presentedLessonId, takeCourseId, answer));
        Assert.Equal((0, "555"), (Payment(userId).Status, Payment(userId).SaleRefrenceId));
        Assert.Equal((int)EBaseMessageStatusCode.Success, await SuccessTakeCourse(payer, takeCourseId, "555"));
        Assert.True(Enrolled(api, userId, takeCourseId));
    }

    [Fact]
    public async Task A_failed_forged_or_short_payment_does_not_take_the_offering()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var takeCourseId = TakeCourse(api, presentedLessonId, price: 100);
        var (userId, payer) = Payer();
        await Post(payer, "/api/Payment/Mellat", new { takeCourseId, presentedLessonId, price = 100, paymentProvider = 1 });
        var paymentId = Payment(userId).PaymentId.ToString();

        // A failing result code of 17 is written as the status.
        await GatewayAnswer(presentedLessonId, takeCourseId, ("ResCode", "17"), ("SaleOrderId", paymentId));
        Assert.Equal(17, Payment(userId).Status);
        // A later answer with code 0, but without RefId or SaleReferenceId, must leave the status
        // at 17, and taking the offering with reference 0 is refused.
        await GatewayAnswer(presentedLessonId, takeCourseId, ("ResCode", "0"), ("SaleOrderId", paymentId));
        Assert.Equal(17, Payment(userId).Status);
        Assert.Equal((int)EBaseMessageStatusCode.TransactionError, await SuccessTakeCourse(payer, takeCourseId, "0"));
        Assert.False(Enrolled(api, userId, takeCourseId));

        // A payment of less than the offering's price, though paid, does not take it.
        var (cheapId, cheap) = Payer();
        // A second payer asks to pay 1 for the offering priced 100.
        var refId = (await Post(cheap, "/api/Payment/Mellat", new { takeCourseId, presentedLessonId, price = 1, paymentProvider = 1 })).GetProperty("refId").GetString();
        PaymentGatewayClient.SetPaid(Payment(cheapId).PaymentId);
        // The cheap payment is marked paid and answered correctly, so its status becomes 0, yet
        // taking the offering with its reference 556 must still be refused.
        await GatewayAnswer(presentedLessonId, takeCourseId, ("RefId", refId), ("ResCode", "0"), ("SaleOrderId", Payment(cheapId).PaymentId.ToString()), ("SaleReferenceId", "556"));
        Assert.Equal(0, Payment(cheapId).Status);
        Assert.Equal((int)EBaseMessageStatusCode.TransactionError, await SuccessTakeCourse(cheap, takeCourseId, "556"));
    }

    [Fact]
    public async Task SIPA_payment_is_registered_its_result_written_and_the_offering_taken_once_paid()
    {
        // Gets a free loopback port the same way ClassroomServers does, and releases it for the
        // token service.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        using var sipa = new SipaTokenService(port);
        // Points the Api at the local token service through its SIPATokenServiceBaseUrl setting.
        MembershipServers.SetSettings(api, ("SIPATokenServiceBaseUrl", $"http://127.0.0.1:{port}"));
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var takeCourseId = TakeCourse(api, presentedLessonId, price: 50);
        var (userId, payer) = Payer();

        // Provider 4 selects SIPA. The request returns a token, and the payment row starts with
        // status -2.
        var token = (await Post(payer, "/api/Payment/PayRequest", new { takeCourseId, presentedLessonId, price = 50, paymentProvider = 4 })).GetProperty("token").GetString();
        Assert.Equal(-2, Payment(userId).Status);
        var unpaid = await Post(payer, "/api/Payment/SIPAPaymentResult", new { sipaToken = token });
        // Before the token is paid, the result reports status type -100 with the offering's id,
        // the row's status becomes -100, and its reference id cannot take the offering.
        Assert.Equal(("-100", takeCourseId), (unpaid.GetProperty("statusType").GetString(), unpaid.GetProperty("takeCourseId").GetInt32()));
        Assert.Equal(-100, Payment(userId).Status);
        Assert.Equal((int)EBaseMessageStatusCode.TransactionError, await SuccessTakeCourse(payer, takeCourseId, unpaid.GetProperty("referenceId").GetString()));

        // Once the token is marked paid, the result's status type is 0 and the row stores status 0
        // with the result's reference id, which then enrolls the payer.
        SipaTokenService.SetPaid(token);
        var paid = await Post(payer, "/api/Payment/SIPAPaymentResult", new { sipaToken = token });
        Assert.Equal("0", paid.GetProperty("statusType").GetString());
        Assert.Equal((0, paid.GetProperty("referenceId").GetString()), (Payment(userId).Status, Payment(userId).SaleRefrenceId));
        Assert.Equal((int)EBaseMessageStatusCode.Success, await SuccessTakeCourse(payer, takeCourseId, paid.GetProperty("referenceId").GetString()));
        Assert.True(Enrolled(api, userId, takeCourseId));
        // A token the service has never issued must give RequestNotFound.
        Assert.Equal((int)EBaseMessageStatusCode.RequestNotFound, Status(await Post(payer, "/api/Payment/SIPAPaymentResult", new { sipaToken = "unknown" })));
    }

    [Fact]
    public async Task The_payment_report_and_a_payments_info_are_the_users_own()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var takeCourseId = TakeCourse(api, presentedLessonId, price: 100);
        var (userId, payer) = Payer();
        await Post(payer, "/api/Payment/Mellat", new { takeCourseId, presentedLessonId, price = 100, paymentProvider = 1 });
        var paymentId = Payment(userId).PaymentId;

        // The first page of the payer's report must hold exactly the one offering paid for.
        var report = await Post(payer, "/api/Payment/FetchPaymentReport", new { pageNumber = 1, pageSize = 10 });
        Assert.Equal(takeCourseId, Assert.Single(report.GetProperty("items").EnumerateArray()).GetProperty("takeCourseId").GetInt32());
        var info = await ApiFixture.GetJson(payer, "/api/Payment/GetPaymentInfo?PaymentId=" + paymentId);
        Assert.Equal(presentedLessonId, info.GetProperty("paymentInfo").GetProperty("presentedLessonId").GetInt32());
        // A different new user asking for the same payment id must get RecordNotFound.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await ApiFixture.GetJson(Payer().Client, "/api/Payment/GetPaymentInfo?PaymentId=" + paymentId)));
    }
}
