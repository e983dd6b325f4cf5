/*
 * Holds the fields of a license record read from or written to JSON through data contract
 * serialization, with each JSON key mapped to an internal string field.
 */
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

namespace CalriBex
{
    [DataContract]
    internal class License
    {
        /// <summary>
        /// Only this key is required, so deserializing JSON without "license" fails.
        /// </summary>
        [DataMember(Name = "license", IsRequired = true)]
        internal string license = string.Empty;
        /// <summary>
        /// The JSON key "item_name" maps to the field intem_name, so renaming the field leaves the
        /// wire format unchanged.
        /// </summary>
        [DataMember(Name = "item_name", IsRequired = false)]
        internal string intem_name = string.Empty;
        [DataMember(Name = "expires", IsRequired = false)]
        internal string expires = string.Empty;
        [DataMember(Name = "payment_id", IsRequired = false)]
        internal string payment_id = string.Empty;
        [DataMember(Name = "customer_name", IsRequired = false)]
        internal string customer_name = string.Empty;
        [DataMember(Name = "customer_email", IsRequired = false)]
        internal string customer_email = string.Empty;
        [DataMember(Name = "success", IsRequired = false)]
        internal string success = string.Empty;
        [DataMember(Name = "error", IsRequired = false)]
        internal string error = string.Empty;
        /// <summary>
        /// Counts such as limits and activations are kept as strings, so callers must parse them
        /// before doing arithmetic.
        /// </summary>
        [DataMember(Name = "license_limit", IsRequired = false)]
        internal string license_limit = string.Empty;
        [DataMember(Name = "site_count", IsRequired = false)]
        internal string site_count = string.Empty;
        [DataMember(Name = "activations_left", IsRequired = false)]
        internal string activations_left = string.Empty;
    }
}
