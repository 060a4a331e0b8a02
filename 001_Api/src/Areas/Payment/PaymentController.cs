/*
 * Exposes payment endpoints: report and detail lookups gated by a branch permission, and two
 * checkout flows. The Mellat flow records a payment row in the WaitingBankConfirmed state and asks
 * the bank gateway for a reference id. That request is either plain or split across settlement
 * accounts when the ActiveCumulativeDynamicPay definition is "true". The bank later posts to the
 * anonymous PaymentResult action, whose helper MellatReturn verifies and inquires, then settles or
 * reverses the sale and redirects the browser. The SIPA flow builds a provider request from cached
 * Saman or Parsian definitions, records the payment through CreatePayment and returns the
 * provider's token, which SIPAPaymentResult later resolves to write the final status. Gateway
 * credentials and switches are read from cached definitions on every call, and the payment id
 * returned by IPaymentService doubles as the bank order id for every later update.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Api.Base;
using Api.Base.Filter;
using Api.Hosting.ResultFilter;
using Framework.Base;
using Framework.Cache;
using Framework.CommonException;
using Framework.Enums;
using Framework.Helper;
using Framework.Log;
using Framework.SIPA.SIPAProvider;
using Framework.SIPA.SIPAProvider.Request;
using Framework.SIPA.SIPAProvider.Response;
using MellatService;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Service.Payment.Payment;
using Service.Payment.Payment.Dto;
using Service.Payment.Payment.Request;
using Service.Payment.Payment.Response;

namespace Api.Areas.Payment;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class PaymentController : BaseApi
{
    #region Constructor

    /// <summary>
    /// Creates and updates the payment rows that every flow below reads back by id.
    /// </summary>
    private readonly IPaymentService _paymentService;
    /// <summary>
    /// Client for the bank's SOAP-style operations (pay, dynamic pay, verify, inquiry, settle,
    /// reversal); every call is awaited synchronously with .Result.
    /// </summary>
    private IPaymentGateway _mellatService;
    private ICacheManager _cacheManager;

    /// <summary>
    /// The cache manager is only stored here; definitions are read through GetCacheDefinition.
    /// </summary>
    public PaymentController(IPaymentService paymentService, IPaymentGateway mellatService, ICacheManager cacheManager)
    {
        _paymentService = paymentService;
        _mellatService = mellatService;
        _cacheManager = cacheManager;
    }

    #endregion

    #region Action

    [HttpPost("FetchPaymentReport")]
    public IActionResult FetchPaymentReport([FromBody] CollectionHelper request)
    {
        // Requires the PaymentReport operation on the caller's branch; otherwise the request gets
        // the base class's access-denied result.
        if (HasAccess(this.BaseRequest.BranchId, EEntityType.Default, (int)EOperation.PaymentReport))
        {
            // The client's CollectionHelper is passed through unchanged, alongside the request
            // context in BaseRequest.
            var result = _paymentService.GetPaymentReport(new GetPaymentReportRequest(BaseRequest)
            {
                CollectionHelper = request
            });
            return BaseResult(result);
        }
        return AccessDenyResult();
    }

    [HttpGet("GetPaymentInfo")]
    public IActionResult GetPaymentInfo(int PaymentId)
    {
        // Uses the same PaymentReport permission as the report listing, so anyone who can list
        // payments can also open one.
        if (HasAccess(this.BaseRequest.BranchId, EEntityType.Default, (int)EOperation.PaymentReport))
        {
            var result = _paymentService.GetPaymentInfo(new GetPaymentInfoRequest(BaseRequest,PaymentId));
            return BaseResult(result);
        }
        return AccessDenyResult();
    }

    /// <summary>
    /// Adds a TLS validation callback that returns true only when the policy errors are None, so
    /// certificates with errors are still rejected despite the method's name. Each call adds one
    /// more delegate to the process-wide callback.
    /// </summary>
    private static void BypassCertificateError()
    {
        ServicePointManager.ServerCertificateValidationCallback +=
          delegate(object sender1, X509Certificate certificate,
            X509Chain chain, SslPolicyErrors sslPolicyErrors)
          {
              return sslPolicyErrors == SslPolicyErrors.None;
          };
    }

    [HttpPost("Mellat")]
    public IActionResult Mellat([FromBody] FactorViewModel model)
    {
        // Each of the four gateway definitions is checked before any payment row exists, so a
        // missing or empty value returns InvalidDefinition without writing anything.
        var MellatTerminalId = GetCacheDefinition(DefinitionConstant.MellatTerminalId);
        if (string.IsNullOrEmpty(MellatTerminalId))
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.InvalidDefinition));
        }
        var MellatUsername = GetCacheDefinition(DefinitionConstant.MellatUsername);
        if (string.IsNullOrEmpty(MellatUsername))
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.InvalidDefinition));
        }

        var MellatPassword = GetCacheDefinition(DefinitionConstant.MellatPassword);
        if (string.IsNullOrEmpty(MellatPassword))
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.InvalidDefinition));
        }
        var depositNumberDefinition = GetCacheDefinition(DefinitionConstant.MellatDepositId);
        if (string.IsNullOrEmpty(depositNumberDefinition))
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.InvalidDefinition));
        }

        string referenceId = "";
        // A non-numeric terminal id throws here, outside the try block below, so the exception is
        // not turned into a MellatPaymentError result.
        long terminalId = long.Parse(MellatTerminalId);
        var url = Request.Headers["Origin"] + "/api/PaymentResult/" + model.PresentedLessonId + "/" + model.TakeCourseId;
        // Price must format as a whole number for long.Parse, and the stored and sent amount is
        // ten times it: a price of 1500 becomes 1500 * 10 = 15000.
        long amount = long.Parse(model.Price.ToString()) * 10;
        // The new payment id becomes the bank order id, which MellatReturn later reads back as
        // SaleOrderId to find this row.
        int orderId = _paymentService.CreatePayment(new CreatePaymentRequest(BaseRequest, new PaymentViewModel()
        {
            Amount =(float)amount,
            UserId = BaseRequest.CurrentUser.UserId,
            PaymentProvider = EPaymentProvider.Mellat,
            TerminalId = Convert.ToInt32(terminalId),
            TakeCourseId = model.TakeCourseId,
            PaymentStatus = EPaymentStatus.WaitingBankConfirmed,
            DepositNumber = depositNumberDefinition
            
        })).PaymentId;
        try
        {
            // When no positive id comes back, the gateway is never called and execution falls
            // through to the success result with an empty RefId.
            if (orderId > 0)
            {
                // This switch is read after the row is created, so a missing value returns
                // InvalidDefinition and leaves that row in WaitingBankConfirmed.
                string activeCumulativeDynamicPayDefinition =
                    GetCacheDefinition(DefinitionConstant.
                        ActiveCumulativeDynamicPay);
                if (string.IsNullOrEmpty(activeCumulativeDynamicPayDefinition))
                {
                    return BaseResult(
                        GenerateMessageResponse(
                            EBaseMessageStatusCode.InvalidDefinition));
                }

                string res = "";
                BypassCertificateError();
                // Only a value that lower-cases to "true" selects dynamic pay; any other non-empty
                // value uses the plain pay request.
                if (activeCumulativeDynamicPayDefinition.ToLower() == "true")
                {
                    // The terminal id is narrowed to int here; a value beyond int range throws
                    // OverflowException, which the catch below turns into MellatPaymentError.
                    var CumulativeDynamicPay =
                        _paymentService.GetCumulativeDynamicPays(
                            new GetCumulativeDynamicPayRequest(BaseRequest)
                            {
                                TerminalId = int.Parse(terminalId.ToString())
                            });
                    var additionalDatas="";
                    // With no settlement entries, additionalData stays empty and the dynamic
                    // request carries no split.
                    if (CumulativeDynamicPay.ViewModel.Any())
                        {
                            foreach (var item in CumulativeDynamicPay
                                         .ViewModel)
                            {
                                // Each entry adds "SettleIdCode,share,0;", where share = amount *
                                // PercentagOfCompany / 100f. For example, amount 150000 with 30
                                // percent gives 150000 * 30 / 100 = 45000, so the entry is
                                // "<code>,45000,0;".
                                additionalDatas += item.SettleIdCode + "," +
                                                   (amount *
                                                    item
                                                        .PercentagOfCompany /
                                                    100f) + ",0;";
                            }

                            // Drops the trailing ';' left by the last entry, so the entries are
                            // separated only between each other.
                            additionalDatas =
                                additionalDatas.Remove(
                                    additionalDatas
                                        .Length - 1);
                        }
                    // Blocking on .Result wraps a failed call in an exception that the catch below
                    // maps to MellatPaymentError.
                    res = _mellatService.bpDynamicPayRequestAsync(new bpDynamicPayRequest()
                    {
                        Body = new bpDynamicPayRequestBody()
                        {
                            terminalId = terminalId,
                            userName = MellatUsername,
                            userPassword = MellatPassword,
                            orderId = orderId,
                            amount = amount,
                            localDate = DateTime.Now.ToString("yyyyMMdd"),
                            localTime = DateTime.Now.ToString("HHmmss"),
                            callBackUrl = url,
                            additionalData = additionalDatas,
                        }
                    }).Result.Body.@return;
                }
                else
                {

                    var response = _mellatService.bpPayRequestAsync(new bpPayRequest()
                    {
                        Body = new bpPayRequestBody()
                        {
                            terminalId = terminalId,
                            userName = MellatUsername,
                            userPassword = MellatPassword,
                            orderId = orderId,
                            amount = amount,
                            localDate = DateTime.Now.ToString("yyyyMMdd"),
                            localTime =   DateTime.Now.ToString("HHmmss"),
                            callBackUrl = url
                        }
                    }).Result;
                    res = response.Body.@return;
                }
                // A null reply from either pay call yields MellatPaymentError; the payment row
                // keeps its WaitingBankConfirmed status.
                if (res != null)

                {
                    // The reply is comma-separated, with the bank's code first; for example
                    // "0,ABC123" means accepted with reference id "ABC123".
                    var resSplit = res.Split(',');

                    // On acceptance the second part must exist, or resSplit[1] throws and the
                    // catch returns MellatPaymentError.
                    if (resSplit[0].ToString() == "0")
                    {
                        // A numeric string parses to that enum value even if no member is named
                        // for it, so the row is stored with status -100.
                        Enum.TryParse("-100",out
                            EPaymentStatus paymentStatus);
                        _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                        {
                            Id = orderId,
                            SaleRefrenceId = 0.ToString(),
                            ReferenceNumber = resSplit[1],
                            PaymentStatus = paymentStatus
                            
                        }));
                        // Kept for the success result at the end, which hands it to the client for
                        // the redirect to the bank.
                        referenceId = resSplit[1];
                    }
                    else
                    {
                        // A numeric error code parses to the matching EPaymentStatus value; a
                        // non-numeric code leaves it at the default of 0.
                        Enum.TryParse(resSplit[0].ToString(),out
                            EPaymentStatus paymentStatus);
                        _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                        {
                            Id = orderId,
                            SaleRefrenceId = 0.ToString(),
                            PaymentStatus = paymentStatus
                        }));
                      // The bank's code is returned to the client along with TransactionError, so
                      // the caller can show the specific failure.
                      return BaseResult(new PaymentResultResponse()
                        {
                            MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.TransactionError),
                            PaymentStatus = paymentStatus
                        });
                    }
                }
                else
                {
                    return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.MellatPaymentError));
                }
            }
        }
        catch (Exception ex)
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.MellatPaymentError));
        }


        // The client is expected to post RefId to the bank's start-pay page; the bank then calls
        // back the URL built above.
        return BaseResult(new CreatePaymentResponse()
        {
            MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess),
            Url = "https://bpm.shaparak.ir/pgwchannel/startpay.mellat",
            RefId = referenceId,
        });
    }

    /// <summary>
    /// Reads the form the bank posted to the callback and drives verify, then inquiry, then settle
    /// or reversal, updating the payment row at each outcome. It returns the status and sale
    /// reference for PaymentResult to redirect with. Any early return leaves SaleRefrenceId unset.
    /// </summary>
    private PaymentResultResponse MellatReturn()
    {
        PaymentResultResponse response = new PaymentResultResponse();

        // All three missing-credential cases report InvalidTerminalId and log through Rabbit with
        // a fresh DefaultHttpContext, not the current request's context.
        var MellatTerminalId = GetCacheDefinition(DefinitionConstant
            .MellatTerminalId);
        if (string.IsNullOrEmpty(MellatTerminalId))
        {
            Exception ex = new Exception("MellatTerminalId is null");
            Rabbit.CreateErrorLog(null,
                ex, new DefaultHttpContext());
            response.PaymentStatus = EPaymentStatus.InvalidTerminalId;
            return response;
        }

        var MellatUsername = GetCacheDefinition(DefinitionConstant
            .MellatUsername);
        if (string.IsNullOrEmpty(MellatUsername))
        {
            Exception ex = new Exception("MellatUsername is null");
            Rabbit.CreateErrorLog(null,
                ex, new DefaultHttpContext());
            response.PaymentStatus = EPaymentStatus.InvalidTerminalId;
            return response;
        }

        var MellatPassword = GetCacheDefinition(DefinitionConstant
            .MellatPassword);
        if (string.IsNullOrEmpty(MellatPassword))
        {
            Exception ex = new Exception("MellatPassword is null");
            Rabbit.CreateErrorLog(null,
                ex, new DefaultHttpContext());
            response.PaymentStatus = EPaymentStatus.InvalidTerminalId;
            return response;
        }

        // Unknown is the fallback for every path that gets no usable gateway code, including
        // exceptions.
        EPaymentStatus status = EPaymentStatus.Unknown;
        // Unlike the Mellat action, a non-numeric terminal id here throws out of this method,
        // because it runs before any try block.
        long terminalId = long.Parse(MellatTerminalId);
        BypassCertificateError();
        // A missing SaleReferenceId means the bank did not complete the sale; ResCode then carries
        // the bank's reason.
        if (string.IsNullOrEmpty(Request.Form["SaleReferenceId"]))
        {
            if (!string.IsNullOrEmpty(Request.Form["ResCode"]))
            {
                // The bank's numeric result code is stored as the status as-is; the row is updated
                // only when SaleOrderId parses as an int.
                Enum.TryParse(Request.Form["ResCode"].ToString(), out EPaymentStatus paymentStatus);
                response.PaymentStatus = paymentStatus;
                if (int.TryParse(Request.Form["SaleOrderId"].ToString(), out int failedOrderId))
                {
                    _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                    {
                        Id = failedOrderId,
                        PaymentStatus = paymentStatus
                    }));
                }
            }
            else
            {
                // With neither a sale reference nor a result code, nothing is updated and Unknown
                // is returned.
                response.PaymentStatus = status;
            }
        }

        else
        {
            try
            {
                {
                    // These default to zero so that the final SaleRefrenceId assignment has a
                    // value even on paths that fail before parsing.
                    Int64 saleOrderId = 0;
                    Int64 saleReferenceId = 0;
                    string refId = null;
                    try
                    {
                        var SaleOrderId = Request.Form["SaleOrderId"];
                        if (string.IsNullOrEmpty(SaleOrderId))
                        {
                            response.PaymentStatus = EPaymentStatus.ParameterError;
                            return response;
                        }
                        // Non-numeric values make Convert.ToInt64 throw; the inner catch turns
                        // that into Unknown rather than ParameterError.
                        saleOrderId = Convert.ToInt64(SaleOrderId);

                        var SaleReferenceId = Request.Form["SaleReferenceId"];
                        if (string.IsNullOrEmpty(SaleReferenceId))
                        {
                            response.PaymentStatus = EPaymentStatus.ParameterError;
                            return response;

                        }
                        saleReferenceId = Convert.ToInt64(SaleReferenceId);
                        // Set early so the redirect carries the bank's sale reference even if
                        // verification later fails.
                        response.SaleRefrenceId = saleReferenceId.ToString();

                        // RefId is the reference id returned by the pay request and is stored as
                        // ReferenceNumber on every update below.
                        refId = Request.Form["RefId"];
                        if (string.IsNullOrEmpty(refId))
                        {
                            response.PaymentStatus = EPaymentStatus.ParameterError;
                            return response;
                        }
                    }
                    catch (Exception e)
                    {
                        response.PaymentStatus = status;
                        return response;
                    }

                    // Verify must come first; only a "0" reply leads to inquiry and settlement.
                    // The order id is sent both as orderId and saleOrderId.
                    var resVe = _mellatService.bpVerifyRequestAsync(new bpVerifyRequest()
                    {
                        Body = new bpVerifyRequestBody()
                        {
                            terminalId = terminalId,
                            userName = MellatUsername,
                            userPassword = MellatPassword,
                            orderId = saleOrderId,
                            saleOrderId = saleOrderId,
                            saleReferenceId = saleReferenceId
                        }
                    }).Result.Body.@return;
                    // An empty verify reply changes nothing in the database and reports Unknown.
                    if (!string.IsNullOrEmpty(resVe))
                    {
                        if (resVe == "0")
                        {
                            // Inquiry confirms the verified sale before money is settled; a
                            // non-zero reply triggers reversal instead.
                            var resIn = _mellatService.bpInquiryRequestAsync(new bpInquiryRequest()
                            {
                                Body = new bpInquiryRequestBody()
                                {
                                    terminalId = terminalId,
                                    userName = MellatUsername,
                                    userPassword = MellatPassword,
                                    orderId = saleOrderId,
                                    saleOrderId = saleOrderId,
                                    saleReferenceId = saleReferenceId
                                }
                            }).Result.Body.@return;
                            // Only when both verify and inquiry return "0" is the payment marked
                            // with the parsed verify code and settled.
                            if (resIn == "0")
                            {
                                var id = Convert.ToInt64(saleOrderId);
                                // Parsing "0" gives the enum value 0, which is the status recorded
                                // for a settled payment.
                                Enum.TryParse(resVe, out status);
                                // Convert.ToInt32 throws OverflowException for an order id beyond
                                // int range; the outer catch logs it and returns the current
                                // status.
                                _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                                {
                                    Id = Convert.ToInt32(id),
                                    SaleRefrenceId = saleReferenceId.ToString(),
                                    ReferenceNumber = refId,
                                    PaymentStatus = status
                                }));
                                response.SaleRefrenceId = saleReferenceId.ToString();
                                response.PaymentStatus = status;
                                // The settle reply's result object is only converted to a string
                                // and is never inspected, so a failed settlement does not change
                                // the stored status.
                                var resSe = _mellatService.bpSettleRequestAsync(new bpSettleRequest()
                                {
                                    Body = new bpSettleRequestBody()
                                    {
                                        terminalId = terminalId,
                                        userName = MellatUsername,
                                        userPassword = MellatPassword,
                                        orderId = saleOrderId,
                                        saleOrderId = saleOrderId,
                                        saleReferenceId = saleReferenceId
                                    }
                                }).Result.ToString();
                            }
                            else
                            {
                                // Reversal runs before the update, and its reply is not inspected;
                                // the stored status is the inquiry's code.
                                var resRe = _mellatService.bpReversalRequestAsync(new bpReversalRequest()
                                {
                                    Body = new bpReversalRequestBody()
                                    {
                                        terminalId = terminalId,
                                        userName = MellatUsername,
                                        userPassword = MellatPassword,
                                        orderId = saleOrderId,
                                        saleOrderId = saleOrderId,
                                        saleReferenceId = saleReferenceId
                                    }
                                }).Result.ToString();
                                var id = Convert.ToInt64(saleOrderId);
                                // Parsing the inquiry reply, such as "43", gives that numeric enum
                                // value even if no member is named for it.
                                Enum.TryParse(resIn, out status);
                                _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                                {
                                    Id = Convert.ToInt32(id),
                                    SaleRefrenceId = saleReferenceId.ToString(),
                                    ReferenceNumber = refId,
                                    PaymentStatus = status
                                }));
                                response.PaymentStatus = status;
                            }
                        }
                        else
                        {
                            // A non-zero verify code skips inquiry, settle and reversal and is
                            // recorded as the payment status.
                            var id = Convert.ToInt64(saleOrderId);
                            Enum.TryParse(resVe, out status);
                            _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
                            {
                                Id = Convert.ToInt32(id),
                                SaleRefrenceId = saleReferenceId.ToString(),
                                ReferenceNumber = refId,
                                PaymentStatus = status
                            }));
                            response.PaymentStatus = status;
                        }
                    }
                    else
                    {
                        response.PaymentStatus = status;
                    }

                    // Runs on every path that reaches a gateway reply, so the redirect always
                    // carries the posted sale reference.
                    response.SaleRefrenceId = saleReferenceId.ToString();
                    return response;
                }
            }
            catch (Exception e)
            {
                // status still holds any code parsed before the exception, so it reports Unknown
                // only if the failure came before parsing.
                response.PaymentStatus = status;
                Rabbit.CreateErrorLog(null,
                    e, new DefaultHttpContext());
            }
        }

        return response;
    }

    static int orderId;

    [Anonymous]
    [HttpPost("/api/PaymentResult/{presentedLessonId}/{takeCourseId}")]
    public IActionResult PaymentResult(int presentedLessonId, int takeCourseId)
    {
        // Anonymous because the caller is the bank's browser redirect, not a signed-in API client;
        // the absolute route bypasses the controller's route prefix.
        var returnResult = MellatReturn();

        // Early returns in MellatReturn leave the reference empty, so "0" stands in to keep the
        // redirect path segment count fixed.
        if (string.IsNullOrEmpty(returnResult.SaleRefrenceId))
        {
            returnResult.SaleRefrenceId = "0";
        }

        // For example, lesson 5, course 9, reference 12345 and status 0 redirect to
        // /PaymentResult/5/9/12345/0; the status is sent as its number.
        return Redirect($"/PaymentResult/{presentedLessonId}/{takeCourseId}/{returnResult.SaleRefrenceId}/{(int)returnResult.PaymentStatus}");
    }

    [HttpPost("PayRequest")]
    public IActionResult PayRequest([FromBody] FactorViewModel model)
    {

        // Missing definitions become empty strings here, so the SIPA service and the CreatePayment
        // call receive "" rather than null.
        var tokenSercive = GetCacheDefinition(DefinitionConstant.SIPATokenServiceBaseUrl) ?? "";
        SIPASendInformationRequest request = new SIPASendInformationRequest();

        // Only the Saman and Paesian providers fill in terminal details; for any other provider,
        // TerminalId and the deposit id keep whatever defaults the request type gives them.
        if (model.PaymentProvider == EPaymentProvider.Saman)
        {
            request.TerminalId = this.GetCacheDefinition(DefinitionConstant.SamanTerminalId) ?? "";
            request.SamanDepositId = this.GetCacheDefinition(DefinitionConstant.SamanDepositId) ?? "";
            request.SamanShebaAccountNumber = this.GetCacheDefinition(DefinitionConstant.SamanShebaAccountNumber) ?? "";
        }

        if (model.PaymentProvider == EPaymentProvider.Paesian)
        {
            request.TerminalId = this.GetCacheDefinition(DefinitionConstant.ParsianTerminalId) ?? "";
            request.ParsianPinCode = this.GetCacheDefinition(DefinitionConstant.ParsianPinCode) ?? "";
            request.ParsianGovernmentId = this.GetCacheDefinition(DefinitionConstant.ParsianGovernmentId) ?? "";
        }


        request.UserId = this.BaseRequest.CurrentUser.UserId;
        // Same ten-fold conversion as the Mellat flow: a price of 1500 becomes 15000, and a price
        // with a fractional part throws.
        request.Price = long.Parse(model.Price.ToString()) * 10;
        request.PaymentProvider = model.PaymentProvider;
        request.BranchId = this.BaseRequest.BranchId;
        request.TakeCourseId = model.TakeCourseId;
        request.PresentedLessonId = model.PresentedLessonId;
        // The row is created before the provider is contacted, and its id travels in the request
        // so SIPAPaymentResult can find it again. The deposit number always comes from
        // SamanDepositId.
        request.PaymentId = this.CreatePayment(model.PaymentProvider, model.Price, request.TerminalId, model.TakeCourseId, request.SamanDepositId);
        // This points to /SIPAPaymentResult at the caller's origin, not to this controller's own
        // /api/Payment/SIPAPaymentResult route.
        request.CallBackUrl = Request.Headers["Origin"] + "/SIPAPaymentResult";
        SIPAProviderService service = new SIPAProviderService(tokenSercive);

        SIPASendInformationResponse response = service.SendInformation(request);

        // Only the token and gateway URL are copied from the provider's reply, and the message is
        // always DefaultSuccess regardless of what the provider returned.
        return BaseResult(new SIPASendInformationResponse()
        {
            Token = response.Token,
            ConnectToIPGUrl = response.ConnectToIPGUrl,
            MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess),
        });
    }


    /// <summary>
    /// Shared row creation for the SIPA flow; it mirrors the Mellat action's inline creation,
    /// including the ten-fold amount and the WaitingBankConfirmed status.
    /// </summary>
    private int CreatePayment(EPaymentProvider paymentProvider,float price,string terminalId,int  takeCourseId,string depositNumber)
    {
        long amount = long.Parse(price.ToString()) * 10;

        // Convert.ToInt32 throws on an empty or non-numeric terminal id, so a missing terminal
        // definition fails the request before the provider is contacted.
        int paymentId = _paymentService.CreatePayment(new CreatePaymentRequest(BaseRequest, new PaymentViewModel()
        {
            Amount = (float)amount,
            UserId = BaseRequest.CurrentUser.UserId,
            PaymentProvider = paymentProvider,
            TerminalId = Convert.ToInt32(terminalId),
            TakeCourseId = takeCourseId,
            PaymentStatus = EPaymentStatus.WaitingBankConfirmed,
            DepositNumber = depositNumber


        })).PaymentId;
        return paymentId;
    }

    [HttpPost("SIPAPaymentResult")]
    public IActionResult SIPAPaymentResult([FromBody] SIPAResponseViewModel data)
    {
        var tokenSercive = GetCacheDefinition(DefinitionConstant.SIPATokenServiceBaseUrl) ?? "";
        SIPAProviderService service = new SIPAProviderService(tokenSercive);
        // The token issued by PayRequest is exchanged for the stored request data, including
        // PaymentId and the provider's status.
        SIPASendInformationRequest request = service.GetPaymentInformation(data.SIPAToken);

        // A null result, such as for an unknown token, returns RequestNotFound without updating
        // anything.
        if (request != null)
        {

            // PaymentProviderStatus.Value throws if the provider gave no status; otherwise its
            // number is cast directly to EPaymentStatus.
            _paymentService.Update(new UpdatePaymentRequest(BaseRequest, new PaymentViewModel()
            {
                Id = request.PaymentId,
                PaymentStatus = (EPaymentStatus)request.PaymentProviderStatus.Value,
                SaleRefrenceId = request.SaleRefrenceId ?? "0"
            }));

            // Lesson and course ids are echoed back so the client can return to the purchase; a
            // missing sale reference is reported as "0", matching what was stored.
            return BaseResult(new SIPAPaymentResponse()
            {
                TakeCourseId = request.TakeCourseId,
                PresentedLessonId = request.PresentedLessonId,
                StatusType = request.PaymentProviderStatus.ToString(),
                ReferenceId = request.SaleRefrenceId ?? "0",
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess),
            });
        }
        else
        {

            return BaseResult(new SIPAPaymentResponse()
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.RequestNotFound)
            });
        }
    }




    #endregion
}
