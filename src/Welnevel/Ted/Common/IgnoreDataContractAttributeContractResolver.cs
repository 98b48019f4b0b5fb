using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Welnevel.Ted.Common
{
    /// <summary>
    /// Reads and writes a type's public members as if it carried no [DataContract], so members
    /// without [DataMember] are not skipped.
    /// </summary>
    public class IgnoreDataContractAttributeContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, MemberSerialization.OptOut);
        }
    }
}
