/*
 * Per-department Skyroom service details: a user name, a password and a service URL as strings,
 * plus a service id, linked to the department through DepartmentId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Skyroom
{
    [Table("DepartmentSkyroom", Schema = "Skyroom")]
    public class DepartmentSkyroom:BaseModel
    {
        public int DepartmentSkyroomId { get; set; }
        public string UserName { get; set; }

        public string Password { get; set; }

        public string ServiceUrl { get; set; }

        public int DepartmentId { get; set; }

        public int ServiceId { get; set; }
    }
}
