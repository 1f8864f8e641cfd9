/*
 * Records that carry user, password-reset and application data. Being records, they compare by
 * value, so tests can check whole replies with one equality assertion.
 */
using System.Collections.Generic;

namespace Lordetro.Em2s.Identity.Common.Model
{
    public record UserModel(string UserName, string Email);
    public record UserResponseModel(string UserName, string Email);
    public record UserWithFilteredClaimsModel(string UserName, ICollection<string> Claims);
    public record PasswordResetModel(string UserName, string NewPassword);
    public record AppUserApplicationModel(string UserName, string Application);
    public record ReplaceApplicationModel(string UserName, string Application, string NewApplication);
}
