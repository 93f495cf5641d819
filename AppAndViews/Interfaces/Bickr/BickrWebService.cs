using System.CodeDom.Compiler;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Ixrorio.AppAndViews.Interfaces.Bickr
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadToHiveCompletedEventHandler(object sender, UploadToHiveCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RationaleUploadCompletedEventHandler(object sender, RationaleUploadCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void EmailFromHiveCompletedEventHandler(object sender, EmailFromHiveCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RationaleDownloadCompletedEventHandler(object sender, RationaleDownloadCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CreateRationaleWidgetCompletedEventHandler(object sender, CreateRationaleWidgetCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RationaleCouponDownloadCompletedEventHandler(object sender, RationaleCouponDownloadCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DeleteRationaleCouponCompletedEventHandler(object sender, DeleteRationaleCouponCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRationaleWidgetCountCompletedEventHandler(object sender, GetRationaleWidgetCountCompletedEventArgs e);
}
