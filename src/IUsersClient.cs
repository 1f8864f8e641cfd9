using Microsoft.Extensions.DependencyInjection;
using Lordetro.Em2s.Identity.Common.Model;
using Refit;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Threading.Tasks;

namespace Lordetro.Em2s.Identity.HttpClients
{
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.0.3.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IUsersClient
    {
        [Get("/api/Users/GetAll")]
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserResponseModel>> GetAllAsync(System.Threading.CancellationToken cancellationToken = default);

        [Get("/api/Users/Get")]
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserWithFilteredClaimsModel>> GetAsync(string applicationClaim = null, [Query(CollectionFormat.Multi)] System.Collections.Generic.IEnumerable<string> claims = null, System.Threading.CancellationToken cancellationToken = default);

        [Post("/api/Users/Post")]
        System.Threading.Tasks.Task<UserResponseModel> PostAsync(UserModel user, System.Threading.CancellationToken cancellationToken = default);

        [Put("/api/Users/Put")]
        System.Threading.Tasks.Task<UserResponseModel> PutAsync(UserModel user, System.Threading.CancellationToken cancellationToken = default);

        [Delete("/api/Users/Delete")]
        System.Threading.Tasks.Task<string> DeleteAsync(string userName = null, System.Threading.CancellationToken cancellationToken = default);

        [Get("/api/Users/GetUserFromLdap")]
        System.Threading.Tasks.Task<UserResponseModel> GetUserFromLdapAsync(string userName, System.Threading.CancellationToken cancellationToken = default);

        [Get("/api/Users/GetUser")]
        System.Threading.Tasks.Task<UserResponseModel> GetUserAsync(string userName, System.Threading.CancellationToken cancellationToken = default);

        [Post("/api/Users/ResetPassword")]
        System.Threading.Tasks.Task<string> ResetPasswordAsync(PasswordResetModel resetPwdReq, System.Threading.CancellationToken cancellationToken = default);

        [Get("/api/Users/GetApplications")]
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetApplicationsAsync(string userName, System.Threading.CancellationToken cancellationToken = default);

        [Post("/api/Users/AddToApplication")]
        System.Threading.Tasks.Task<string> AddToApplicationAsync(AppUserApplicationModel userApplication, System.Threading.CancellationToken cancellationToken = default);

        [Put("/api/Users/UpdateApplication")]
        System.Threading.Tasks.Task<string> UpdateApplicationAsync(ReplaceApplicationModel replaceApplication, System.Threading.CancellationToken cancellationToken = default);

        [Delete("/api/Users/DeleteApplication")]
        System.Threading.Tasks.Task<string> DeleteApplicationAsync(AppUserApplicationModel userApplication, System.Threading.CancellationToken cancellationToken = default);
    }
}
