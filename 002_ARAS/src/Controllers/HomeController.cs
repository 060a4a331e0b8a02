/*
 * Answers GET requests at the site root by passing the fixed text Aras to BaseResult.
 */
using Microsoft.AspNetCore.Mvc;


namespace ARAS.Controllers
{
    public class HomeController : BaseApi
    {
        [HttpGet]
        [Route("/")]
        public IActionResult Index()
        {
            return BaseResult("Aras");
        }

     
    }
}
