/*
 * Checks that enum members carry a DescriptionAttribute whose text comes from a resource class by
 * key, and that an unknown key gives back the key itself.
 */
using System.ComponentModel;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Service;
using Caldabex.LMS.Common.Resource.Web;
using Xunit;

public class LocalizedDescriptionTests
{
    /// <summary>
    /// Finds the public field named by the enum value and reads its DescriptionAttribute; a member
    /// without one makes the null-forgiving cast throw.
    /// </summary>
    private static string DescriptionOf(Enum value) =>
        ((DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString())!, typeof(DescriptionAttribute))!).Description;

    [Fact]
    public void EnumMemberYieldsTheTextOfItsResourceKey()
    {
        Assert.Equal(WebResource.Confirmation, DescriptionOf(AnnouncementType.Confirmation));
        Assert.Equal(ServiceResource.PaymentCanceled, DescriptionOf(PaymentStatus.PaymentCanceled));
        // Shows the description is not just the member name repeated.
        Assert.NotEqual("PaymentCanceled", ServiceResource.PaymentCanceled);
    }

    [Fact]
    public void MissingKeyYieldsTheKeyItself()
    {
        Assert.Equal("NoSuchKey", new LocalizedDescriptionAttribute("NoSuchKey", typeof(WebResource)).Description);
    }
}
