/*
 * Base controller; BaseResult wraps any object in a 200 OK response.
 */
using Microsoft.AspNetCore.Mvc;

namespace ARAS.Controllers
{
    public class BaseApi : ControllerBase
    {
        protected IActionResult BaseResult(object result)
        {
            return Ok(result);
        }
    }
}
