/*
 * Holds one user record as read from or written to JSON, with each property mapped to a SCIM
 * attribute name through Newtonsoft.Json attributes. It also defines field-by-field equality and a
 * matching hash code over all eleven properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Users
{
  public class User
  {
    [JsonProperty("schemas")]
    public List<string> Schemas { get; set; }
    [JsonProperty("userName")]
    public string UserName { get; set; }
    [JsonProperty("id")]
    public string Id { get; set; }
    [JsonProperty("meta")]
    public Meta Meta { get; set; }
    [JsonProperty("name")]
    public Name Name { get; set; }
    [JsonProperty("displayName")]
    public string DisplayName { get; set; }
    [JsonProperty("active")]
    public bool Active { get; set; }
    [JsonProperty("emails")]
    public List<Email> Emails { get; set; }
    [JsonProperty("roles")]
    public List<string> Roles { get; set; }
    [JsonProperty("groups")]
    public List<Group> Groups { get; set; }
    [JsonProperty("urn:scim:schemas:extension:enterprise:1.0")]
    public UrnScimSchemasExtensionEnterprise10 UrnScimSchemasExtensionEnterprise10 { get; set; }

    /// <summary>
    /// Returns true at once when base equality (reference identity for object) holds, otherwise
    /// compares every property in turn. The list properties go through object.Equals, which for
    /// List&lt;T&gt; is reference identity, so two users with equal but separate lists differ.
    /// other must not be null.
    /// </summary>
    protected bool Equals(User other)
    {
      if (base.Equals(other))
        return true;
      return Equals(Schemas, other.Schemas) && string.Equals(UserName, other.UserName) && string.Equals(Id, other.Id) && Equals(Meta, other.Meta) && Equals(Name, other.Name) && string.Equals(DisplayName, other.DisplayName) && Active == other.Active && Equals(Emails, other.Emails) && Equals(Roles, other.Roles) && Equals(Groups, other.Groups) && Equals(UrnScimSchemasExtensionEnterprise10, other.UrnScimSchemasExtensionEnterprise10);
    }

    /// <summary>
    /// Folds each property into the hash by multiplying by 397 and XOR-ing the next value, with
    /// null counting as 0. unchecked lets the products wrap in 32 bits. For example, with only
    /// Active true, the value is 1 after the Active step and is then multiplied by 397 four more
    /// times.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        var hashCode = (Schemas != null ? Schemas.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (UserName != null ? UserName.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Id != null ? Id.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Meta != null ? Meta.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (DisplayName != null ? DisplayName.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ Active.GetHashCode();
        hashCode = (hashCode * 397) ^ (Emails != null ? Emails.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Roles != null ? Roles.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Groups != null ? Groups.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (UrnScimSchemasExtensionEnterprise10 != null ? UrnScimSchemasExtensionEnterprise10.GetHashCode() : 0);
        return hashCode;
      }
    }
  }
}
