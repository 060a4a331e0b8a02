/*
 * Base entity giving every derived record a creation time and an optional update time.
 */
using System;

namespace Model;

public class BaseModel
{
    public DateTime CreateDateTime { get; set; }

    public DateTime? UpdateDateTime { get; set; }
}
