/*
 * The request, response and completed-event classes of the upload service's SOAP operations
 * (BickrAPI.cs): each operation sends <Op> and receives <Op>Response in the "BickrAPI" XML
 * namespace.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ixrorio.AppAndViews.Interfaces.Bickr
{
    [XmlType(Namespace = "BickrAPI")]
    public class CreateRationaleWidget
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class CreateRationaleWidgetResponse
    {
    }

    public class CreateRationaleWidgetCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal CreateRationaleWidgetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class DeleteRationaleCoupon
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class DeleteRationaleCouponResponse
    {
    }

    public class DeleteRationaleCouponCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal DeleteRationaleCouponCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class EmailFromHive
    {
        public string uploadedBy;
        public string message;
        public string linkMessage;
        public string emailAddress;
        public string senderName;
        public string link;
        public string hiveLink;
        public string recipients;
    }

    [XmlType(Namespace = "BickrAPI")]
    public class EmailFromHiveResponse
    {
        public string EmailFromHiveResult;
    }

    public class EmailFromHiveCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal EmailFromHiveCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class GetRationaleWidgetCount
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class GetRationaleWidgetCountResponse
    {
    }

    public class GetRationaleWidgetCountCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetRationaleWidgetCountCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleCouponDownload
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleCouponDownloadResponse
    {
    }

    public class RationaleCouponDownloadCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal RationaleCouponDownloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleDownload
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleDownloadResponse
    {
    }

    public class RationaleDownloadCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal RationaleDownloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleUpload
    {
    }

    [XmlType(Namespace = "BickrAPI")]
    public class RationaleUploadResponse
    {
    }

    public class RationaleUploadCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal RationaleUploadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [XmlType(Namespace = "BickrAPI")]
    public class UploadToHive
    {
        public string fileName;
        public string base64Data;
        public string uploadedBy;
        public bool isPrivate;
        public string password;
    }

    [XmlType(Namespace = "BickrAPI")]
    public class UploadToHiveResponse
    {
        public string UploadToHiveResult;
    }

    public class UploadToHiveCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal UploadToHiveCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
