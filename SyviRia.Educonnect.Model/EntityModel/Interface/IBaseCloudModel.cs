/*
 * Base contract for the *Notif entity interfaces: a string Id, nullable CreatedAt and UpdatedAt,
 * and a Deleted flag.
 */
using SyviRia.Lib.Xamarin.Model.Interface;
using System;
using Xamarin.Forms;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IBaseCloudModel : IRMSModelBase, IRMSModel
    {
        string Id { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        Boolean Deleted { get; set; }
    }
}
