/*
 * Redeclares GetType with EditorBrowsable Never, so code editors hide it on this interface type.
 */
using System;
using System.ComponentModel;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IHideObjectMembers
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        Type GetType();
    }
}
